/*
 * Wraps an opened WinUSB interface as a device object that caches its device descriptor, current
 * alternate setting, interface descriptor and pipe list, and exposes one chosen read pipe and one
 * chosen write pipe for transfers. Open calls the base open and then fills the descriptor and pipe
 * caches. LoadInfo also reads the language table and the manufacturer, product and serial strings.
 * Each loader queries only what is still null, so repeated calls reuse earlier results until Close
 * clears every cached field. Callers pick pipes with SetReadEndpoint or SetWriteEndpoint first,
 * because the timeout, read, write and cancel calls throw InvalidOperationException without them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalvaVik.SetupSystem.SS00052
{
    public class WinUsbDevice : WinUsb
    {
        /// <summary>
        /// Zero timeout value for the pipe timeout setters.
        /// </summary>
        public const ulong InfiniteTimeout = 0;
        /// <summary>
        /// Returned by PrimaryLanguage when the device lists no language IDs, and restored as the
        /// selection by Close.
        /// </summary>
        public const ushort InvalidLangID = 0;
        /// <summary>
        /// High bit of a pipe ID: set means an IN endpoint (device to host), clear means OUT, e.g.
        /// 0x81 is IN endpoint 1.
        /// </summary>
        private const byte PipeDirectionMask = 128;
        private const byte PipeDirectionIn = 128;

        private enum PipeDirection
        {
            In = 0,
            Out
        }

        /// <summary>
        /// Caches filled lazily by loadDescriptor and loadPipeInfo; null means not yet queried, so
        /// Close resets them to force a fresh query.
        /// </summary>
        private WinUsb.USB_DEVICE_DESCRIPTOR? mDeviceDesc;
        private byte? mAlternateSettinNo;
        private USB_INTERFACE_DESCRIPTOR? mInterfaceDesc;
        private List<WINUSB_PIPE_INFORMATION> mInterfacePipes;
        private WINUSB_PIPE_INFORMATION? mWritePipe;
        private WINUSB_PIPE_INFORMATION? mReadPipe;
        /// <summary>
        /// Set only by LoadInfo after the descriptors load; the language and string properties
        /// throw until it is true.
        /// </summary>
        private bool mIsLoaded;
        /// <summary>
        /// Language IDs in the order the device lists them; the first is treated as primary and is
        /// selected by default.
        /// </summary>
        private List<ushort> mSupportedLangIDs;
        private ushort mSelectedLangID;
        private string mManufacture;
        private string mProduct;
        private string mSerialNumber;

        /// <summary>
        /// Throws MemberAccessException when the instance is unusable or the descriptor has not
        /// been loaded yet, which Open normally does.
        /// </summary>
        public USB_DEVICE_DESCRIPTOR DeviceDescriptor
        {
            get
            {
                var usable = this.isInstanceUsable();
                if ((!usable) || (this.mDeviceDesc == null))
                    throw new System.MemberAccessException();

                return this.mDeviceDesc.Value;
            }
        }

        public USB_INTERFACE_DESCRIPTOR InterfaceDescriptor
        {
            get
            {
                var usable = this.isInstanceUsable();
                if ((!usable) || (this.mInterfaceDesc == null))
                    throw new System.MemberAccessException();

                return this.mInterfaceDesc.Value;
            }
        }

        public bool IsLoaded
        {
            get
            {
                return mIsLoaded;
            }
        }

        /// <summary>
        /// Needs the language list, which only LoadInfo fills; an empty list yields InvalidLangID
        /// rather than throwing.
        /// </summary>
        public ushort PrimaryLanguage
        {
            get
            {
                var usable = this.isInstanceUsable();
                if ((!usable) || (this.mSupportedLangIDs == null))
                    throw new System.MemberAccessException();

                if (this.mSupportedLangIDs.Count == 0)
                    return InvalidLangID;

                return this.mSupportedLangIDs[0];
            }
        }

        public ushort SelectedLanguage
        {
            get
            {
                var usable = this.isInstanceUsable();
                if ((!usable) || (!this.mIsLoaded))
                    throw new System.MemberAccessException();

                return this.mSelectedLangID;
            }
            // Accepts only IDs in the device's list, and re-reads the three standard strings only
            // when the value actually changes, so setting the current language sends no string
            // requests.
            set
            {
                var usable = this.isInstanceUsable();
                if ((!usable) || (!this.mIsLoaded))
                    throw new System.MemberAccessException();

                if (!this.IsSupportedLanguage(value))
                    throw new System.ArgumentOutOfRangeException();

                if (this.mSelectedLangID != value)
                {
                    this.mSelectedLangID = value;
                    this.loadStandardStrings();
                }
            }
        }

        /// <summary>
        /// The string properties return whatever the last string load produced, which is null when
        /// the device has no such string (index 0) or the fetch failed.
        /// </summary>
        public string Manufacture
        {
            get
            {
                bool usable = this.isInstanceUsable();
                if ((!usable) || (!this.mIsLoaded))
                    throw new System.MemberAccessException();

                return this.mManufacture;
            }
        }

        public string Product
        {
            get
            {
                bool usable = this.isInstanceUsable();
                if ((!usable) || (!this.mIsLoaded))
                    throw new System.MemberAccessException();

                return this.mProduct;
            }
        }

        public string SerialNumber
        {
            get
            {
                bool usable = this.isInstanceUsable();
                if ((!usable) || (!this.mIsLoaded))
                    throw new System.MemberAccessException();

                return this.mSerialNumber;
            }
        }

        /// <summary>
        /// Returns false and drops any previous selection when no pipe matches, since the field is
        /// overwritten with the null result.
        /// </summary>
        public bool SetWriteEndpoint(int epNo, PipeType pipeType)
        {
            mWritePipe = this.pickPipe(epNo, pipeType, PipeDirection.Out);
            return this.mWritePipe != null;
        }

        public bool SetReadEndpoint(int epNo, PipeType pipeType)
        {
            mReadPipe = this.pickPipe(epNo, pipeType, PipeDirection.In);
            return this.mReadPipe != null;
        }

        /// <summary>
        /// Throws InvalidOperationException until a Set...Endpoint call has found a pipe.
        /// </summary>
        public WINUSB_PIPE_INFORMATION GetWritePipeInfo()
        {
            if (this.mWritePipe == null)
                throw new System.InvalidOperationException();

            return this.mWritePipe.Value;
        }

        public WINUSB_PIPE_INFORMATION GetReadPipeInfo()
        {
            if (this.mReadPipe == null)
                throw new System.InvalidOperationException();

            return this.mReadPipe.Value;
        }

        /// <summary>
        /// Applies the timeout as a pipe policy on the selected pipe; returns the policy call's
        /// result, or false if the instance is unusable.
        /// </summary>
        public bool SetWriteTimeout(UInt32 timeout)
        {
            if (this.mWritePipe == null)
                throw new System.InvalidOperationException();

            return this.setPipeTimeout(this.mWritePipe.Value.PipeId, timeout);
        }

        public bool SetReadTimeout(UInt32 timeout)
        {
            if (this.mReadPipe == null)
                throw new System.InvalidOperationException();

            return this.setPipeTimeout(this.mReadPipe.Value.PipeId, timeout);
        }

        /// <summary>
        /// Sends the whole array in one call; the written byte count is discarded, so only the
        /// success flag reaches the caller.
        /// </summary>
        public bool Write(byte[] data)
        {
            if (this.mWritePipe == null)
                throw new System.InvalidOperationException();

            UInt32 writtenBytes;
            return this.WritePipe(mWritePipe.Value.PipeId, data, (UInt32)data.Length, out writtenBytes, IntPtr.Zero);
        }

        /// <summary>
        /// Requests up to buffer.Length bytes; readBytes carries how many actually arrived.
        /// </summary>
        public bool Read(byte[] buffer, out UInt32 readBytes)
        {
            if (this.mReadPipe == null)
                throw new System.InvalidOperationException();

            return this.ReadPipe(mReadPipe.Value.PipeId, buffer, (UInt32)buffer.Length, out readBytes, IntPtr.Zero);
        }

        /// <summary>
        /// Aborts pending transfers on the selected write pipe; ReadCancel does the same for the
        /// read pipe.
        /// </summary>
        public bool WriteCancel()
        {
            if (this.mWritePipe == null)
                throw new System.InvalidOperationException();

            return this.AbortPipe(mWritePipe.Value.PipeId);
        }

        public bool ReadCancel()
        {
            if (this.mReadPipe == null)
                throw new System.InvalidOperationException();

            return this.AbortPipe(mReadPipe.Value.PipeId);
        }

        /// <summary>
        /// (Re)loads all the USB device relevant informaitons
        /// </summary>
        /// <returns>
        /// true: success || false: failed
        /// </returns>
        public bool LoadInfo()
        {
            // Cleared first so a failed reload leaves the object reporting not loaded, even if it
            // was loaded before.
            this.mIsLoaded = false;
            if (!this.isInstanceUsable())
                return false;

            if (!this.loadDescriptor())
                return false;

            // Set before the language and string steps, so the result depends only on the
            // descriptors; missing languages or strings still count as success.
            this.mIsLoaded = true;

            // loadSupportedLanguages returns true whenever the instance is usable, including when
            // the language descriptor cannot be read and the list is left empty.
            if (this.loadSupportedLanguages())
                this.loadStandardStrings();

            return this.mIsLoaded;
        }

        public bool IsSupportedLanguage(ushort langID)
        {
            if (!this.isInstanceUsable())
                return false;

            // Checks membership in the cached list that loadSupportedLanguages builds.
            return this.mSupportedLangIDs.Contains(langID);
        }

        public string GetStringDescriptor(byte index, ushort languageID)
        {
            if (!this.isInstanceUsable())
                return null;

            // Index 0 means the device has no string for that field, so it yields null without a
            // request.
            if (index == 0)
                return null;

            USB_STRING_DESCRIPTOR stringDesc;
            if (!this.GetDescriptor(index, languageID, out stringDesc))
                return null;

            // bLength counts the 2-byte header plus UTF-16 code units, e.g. bLength 12 gives (12 -
            // 2) / 2 = 5 characters.
            int stringLen = (stringDesc.bLength - 2) / 2;
            string result = new string(stringDesc.bString, 0, stringLen);
            return result;
        }

        public override bool Open(string devicePath)
        {
            var retVal = base.Open(devicePath);
            if (!retVal)
                return false;

            // The load results are ignored: Open succeeds whenever the base open does, and later
            // calls retry any cache that is still null.
            this.loadDescriptor();
            this.loadPipeInfo();

            return true;
        }

        public override void Close()
        {
            // Every cache is reset before the base close, so a later Open queries everything
            // afresh.
            this.mDeviceDesc = null;
            this.mAlternateSettinNo = null;
            this.mInterfaceDesc = null;
            this.mInterfacePipes = null;
            this.mReadPipe = null;
            this.mWritePipe = null;
            this.mIsLoaded = false;
            this.mSupportedLangIDs = null;
            this.mSelectedLangID = InvalidLangID;
            this.mManufacture = null;
            this.mProduct = null;
            this.mSerialNumber = null;

            base.Close();
        }

        private WINUSB_PIPE_INFORMATION? pickPipe(int epNo, PipeType pipeType, PipeDirection pipeDir)
        {
            if (!this.isInstanceUsable())
                return null;

            // Builds the pipe list on first use, so endpoint selection works even if Open's
            // attempt failed.
            if (!this.loadPipeInfo())
                return null;

            WINUSB_PIPE_INFORMATION? resultPipe = null;
            // Returns the first pipe matching type, direction and endpoint number, or null when
            // none does.
            foreach (var pipe in this.mInterfacePipes)
            {
                if (pipe.PipeType != pipeType)
                    continue;

                PipeDirection tmpPipeDir;
                if ((pipe.PipeId & PipeDirectionMask) == PipeDirectionIn)
                    tmpPipeDir = PipeDirection.In;
                else
                    tmpPipeDir = PipeDirection.Out;

                if (tmpPipeDir != pipeDir)
                    continue;

                // Strips the direction bit to get the endpoint number, e.g. PipeId 0x81 gives 1
                // and 0x02 gives 2, for comparison with epNo.
                var endpointIndex = pipe.PipeId & ~PipeDirectionIn;
                if (endpointIndex != epNo)
                    continue;

                resultPipe = pipe;
                break;
            }

            return resultPipe;
        }

        /// <summary>
        /// Queries the device descriptor, the current alternate setting, then that setting's
        /// interface descriptor, in that order because the last query needs the setting number;
        /// each step is skipped if already cached, and a failure stops the chain with later fields
        /// left null.
        /// </summary>
        private bool loadDescriptor()
        {
            if (!this.isInstanceUsable())
                return false;

            if (this.mDeviceDesc == null)
            {
                WinUsb.USB_DEVICE_DESCRIPTOR deviceDesc;
                if (!this.GetDescriptor(out deviceDesc))
                    return false;

                this.mDeviceDesc = deviceDesc;
            }

            if (this.mAlternateSettinNo == null)
            {
                byte curAlterSettingNo;
                var retVal = this.GetCurrentAlternateSetting(out curAlterSettingNo);
                if (!retVal)
                    return false;

                this.mAlternateSettinNo = curAlterSettingNo;
            }

            if (this.mInterfaceDesc == null)
            {
                USB_INTERFACE_DESCRIPTOR interfaceDesc;
                var retVal = this.QueryInterfaceSettings(this.mAlternateSettinNo.Value, out interfaceDesc);
                if (!retVal)
                    return false;

                this.mInterfaceDesc = interfaceDesc;
            }

            return true;
        }

        private bool loadPipeInfo()
        {
            if (!this.isInstanceUsable())
                return false;

            var retVal = this.loadDescriptor();
            if (!retVal)
                return false;

            // The list is built once; pipes whose query fails are skipped, so it may hold fewer
            // entries than bNumEndpoints and later calls do not retry them.
            if (this.mInterfacePipes == null)
            {
                this.mInterfacePipes = new List<WINUSB_PIPE_INFORMATION>();
                var numEndpoints = this.mInterfaceDesc.Value.bNumEndpoints;
                var alternateSettingNo = this.mAlternateSettinNo.Value;

                for (int epIndex = 0; epIndex < numEndpoints; epIndex++)
                {
                    WINUSB_PIPE_INFORMATION pipeInfo;
                    if (this.QueryPipe(alternateSettingNo, (byte)epIndex, out pipeInfo))
                    {
                        this.mInterfacePipes.Add(pipeInfo);
                    }
                }
            }

            return true;
        }

        private bool loadSupportedLanguages()
        {
            if (!this.isInstanceUsable())
                return false;

            if (this.mSupportedLangIDs == null)
            {
                USB_STRING_DESCRIPTOR_LANG langIdDesc;
                if (this.GetDescriptor(out langIdDesc))
                {
                    // The language descriptor is a 2-byte header followed by 2-byte IDs, e.g.
                    // bLength 4 gives one ID.
                    int langIdNum = (langIdDesc.bLength - 2) / 2;
                    this.mSupportedLangIDs = new List<ushort>(langIdNum);
                    for (int i = 0; i < langIdNum; i++)
                    {
                        this.mSupportedLangIDs.Add(langIdDesc.wLangID[i]);
                    }

                    // The first listed ID becomes the selected language; with an empty table the
                    // selection becomes 0, which equals InvalidLangID.
                    if (this.mSupportedLangIDs.Count == 0)
                        this.mSelectedLangID = 0;
                    else
                        this.mSelectedLangID = this.mSupportedLangIDs[0];
                }
                else
                {
                    // An unreadable language table is cached as an empty list, so it is not
                    // retried until Close, and mSelectedLangID keeps its current value.
                    this.mSupportedLangIDs = new List<ushort>();
                }
            }

            return true;
        }

        private bool loadStandardStrings()
        {
            if (!this.isInstanceUsable())
                return false;

            // Uses the string indices from the cached device descriptor, so loadDescriptor must
            // have succeeded first, as LoadInfo and the loaded check in the SelectedLanguage
            // setter ensure.
            this.mManufacture = this.GetStringDescriptor(this.mDeviceDesc.Value.iManufacturer, this.mSelectedLangID);
            this.mProduct = this.GetStringDescriptor(this.mDeviceDesc.Value.iProduct, this.mSelectedLangID);
            this.mSerialNumber = this.GetStringDescriptor(this.mDeviceDesc.Value.iSerialNumber, this.mSelectedLangID);
            return false;
        }

        private bool setPipeTimeout(byte pipeId, UInt32 timeout)
        {
            if (!this.isInstanceUsable())
                return false;

            return this.SetPipePolicy(pipeId, PipePolicyType.PIPE_TRANSFER_TIMEOUT, timeout);
        }
    }
}
