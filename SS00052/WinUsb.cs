/*
 * Wraps the Windows WinUSB API so that a USB device, opened by its device path, can be queried and
 * driven through managed calls. Open creates an overlapped file handle with CreateFile and passes
 * it to WinUsb_Initialize. It keeps the resulting interface handle, which every later wrapper
 * passes to the matching WinUsb_ function. Each wrapper checks isInstanceUsable, makes one native
 * call, copies Marshal.GetLastWin32Error into LastError straight afterwards and returns the native
 * success flag. Close, Dispose, the finalizer and a repeated Open all tear down through Release,
 * while associated interfaces become extra instances that own only their interface handle.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;


namespace CalvaVik.SetupSystem.SS00052
{
    /// <summary>
    /// Construction does not open anything; call Open before any other member, and Dispose when
    /// finished so both native handles are freed at once rather than by the finalizer.
    /// </summary>
    public class WinUsb : IDisposable
    {
        /// <summary>
        /// Set by Open and by the associated-interface constructor; Release always resets it to
        /// null, so it is null after Close, after a failed WinUsb_Initialize and after Dispose.
        /// </summary>
        private String mDevicePath;
        /// <summary>
        /// File handle from CreateFile; only instances set up through Open have one, while
        /// associated-interface instances leave it null. After a failed CreateFile it keeps the
        /// invalid handle until the next Release.
        /// </summary>
        protected SafeFileHandle mDeviceHandle;
        /// <summary>
        /// Win32 error captured right after the latest native call; wrappers that return early
        /// because the instance is not opened leave it unchanged.
        /// </summary>
        private Int32 mLastError;
        /// <summary>
        /// Set only by Dispose, after Release; from then on Open, Close and every wrapper throw
        /// ObjectDisposedException.
        /// </summary>
        private Boolean mDisposed;


        /// <summary>
        /// Win32 file constants and the CreateFile import used by OpenDevice; nested and protected
        /// so subclasses can open handles the same way.
        /// </summary>
        protected sealed class FileIO
        {
            public const Int32 FILE_ATTRIBUTE_NORMAL = 0x00000080;
            public const Int32 FILE_FLAG_OVERLAPPED = 0x40000000;
            public const Int32 FILE_SHARE_READ = 0x00000001;
            public const Int32 FILE_SHARE_WRITE = 0x00000002;
            public const UInt32 GENERIC_READ = 0x80000000;
            public const UInt32 GENERIC_WRITE = 0x40000000;
            public const Int32 INVALID_HANDLE_VALUE = -1;
            public const Int32 OPEN_EXISTING = 3;

            /// <summary>
            /// CharSet.Auto resolves to the Unicode CreateFileW on Windows, and returning
            /// SafeFileHandle lets the runtime release the handle if it is never disposed
            /// explicitly.
            /// </summary>
            [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
            unsafe public static
            extern SafeFileHandle CreateFile
            (
                String lpFileName,
                UInt32 dwDesiredAccess,
                Int32 dwShareMode,
                IntPtr lpSecurityAttributes,
                Int32 dwCreationDisposition,
                Int32 dwFlagsAndAttributes,
                IntPtr hTemplateFile
            );
        }

        /// <summary>
        /// Win32 error numbers to compare with LastError; for example, an overlapped ReadPipe that
        /// returns false with LastError equal to ERROR_IO_PENDING is still running and is completed
        /// through GetOverlappedResult.
        /// </summary>
        public sealed class ErrorCodes
        {
            public const Int32 ERROR_INVALID_HANDLE = 6;
            public const Int32 ERROR_NOT_ENOUGH_MEMORY = 8;
            public const Int32 ERROR_ALREADY_EXISTS = 183;
            public const Int32 ERROR_INVALID_PARAMETER = 87;
            public const Int32 ERROR_NO_MORE_ITEMS = 259;
            public const Int32 ERROR_BAD_DEVICE = 1200;
            public const Int32 ERROR_IO_PENDING = 997;
            public const Int32 ERROR_SEM_TIMEOUT = 121;
        }

        /// <summary>
        /// Starts at 1 and counts up, so UsbFullSpeed is 2 and UsbHighSpeed is 3.
        /// </summary>
        public enum DeviceSpeed : int
        {
            UsbLowSpeed = 1,
            UsbFullSpeed,
            UsbHighSpeed
        }

        /// <summary>
        /// Values follow the USB descriptor type codes, 1 for device through 6 for device
        /// qualifier; GetDescriptor casts the value to a byte and passes it unchanged as
        /// DescriptorType.
        /// </summary>
        public enum DescriptorType : byte
        {
            DeviceDescriptor = 1,
            ConfigurationDescriptor,
            StringDescriptor,
            InterfaceDescriptor,
            EndpointDescriptor,
            DeviceQualifierDescriptor,
        }

        /// <summary>
        /// Policy identifiers passed as PolicyType to GetPipePolicy and SetPipePolicy after a cast
        /// to uint.
        /// </summary>
        public enum PipePolicyType : uint
        {
            SHORT_PACKET_TERMINATE = 0x01,
            AUTO_CLEAR_STALL = 0x02,
            PIPE_TRANSFER_TIMEOUT = 0x03,
            IGNORE_SHORT_PACKETS = 0x04,
            ALLOW_PARTIAL_READS = 0x05,
            AUTO_FLUSH = 0x06,
            RAW_IO = 0x07,
            MAXIMUM_TRANSFER_SIZE = 0x08,
            RESET_PIPE_ON_RESUME = 0x09
        }

        /// <summary>
        /// Pack = 1 keeps the five fields at 1+1+2+2+2 = 8 bytes with no padding, the size of a USB
        /// setup packet; it is passed by value to WinUsb_ControlTransfer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct WINUSB_SETUP_PACKET
        {
            public byte RequestType;
            public byte Request;
            public UInt16 Value;
            public UInt16 Index;
            public UInt16 Length;
        }

        /// <summary>
        /// Transfer types as reported in WINUSB_PIPE_INFORMATION.PipeType by QueryPipe.
        /// </summary>
        public enum PipeType : int
        {
            Control = 0x00,
            Isochronous = 0x01,
            Bulk = 0x02,
            Interrupt = 0x03
        }

        public struct USB_CONFIGURATION_DESCRIPTOR
        {
            public byte bLength;
            public byte bDescriptorType;
            public UInt16 wTotalLength;
            public byte bNumInterfaces;
            public byte bConfigurationValue;
            public byte iConfiguration;
            public byte bmAttributes;
            public byte MaxPower;
        }

        /// <summary>
        /// Uses the default sequential layout; the widest field is 2 bytes and every UInt16 falls
        /// on an even offset, so Marshal.SizeOf gives 18, the length GetDescriptor requests for the
        /// device descriptor.
        /// </summary>
        public struct USB_DEVICE_DESCRIPTOR
        {
            public byte bLength;
            public byte bDescriptorType;
            public UInt16 bcdUSB;
            public byte bDeviceClass;
            public byte bDeviceSubClass;
            public byte bDeviceProtocol;
            public byte bMaxPacketSize0;
            public UInt16 idVendor;
            public UInt16 idProduct;
            public UInt16 bcdDevice;
            public byte iManufacturer;
            public byte iProduct;
            public byte iSerialNumber;
            public byte bNumConfigurations;
        }

        /// <summary>
        /// Filled by QueryInterfaceSettings; it has nine single-byte fields, so there is no
        /// padding.
        /// </summary>
        public struct USB_INTERFACE_DESCRIPTOR
        {
            public byte bLength;
            public byte bDescriptorType;
            public byte bInterfaceNumber;
            public byte bAlternateSetting;
            public byte bNumEndpoints;
            public byte bInterfaceClass;
            public byte bInterfaceSubClass;
            public byte bInterfaceProtocol;
            public byte iInterface;
        } 

        /// <summary>
        /// With the Unicode CharSet, the 255-element char array marshals as 510 bytes, so
        /// Marshal.SizeOf is 512; the device fills bLength, and the string holds (bLength - 2) / 2
        /// characters, so bLength 10 gives 4 characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public unsafe struct USB_STRING_DESCRIPTOR
        {
            public byte bLength;
            public byte bDescriptorType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
            public char[] bString;
        }

        /// <summary>
        /// Read from string descriptor index 0, which by the USB standard lists the supported
        /// language IDs; 2 + 255 * 2 = 512 bytes are offered and (bLength - 2) / 2 entries are
        /// valid, so bLength 4 means one language ID in wLangID[0].
        /// </summary>
        public struct USB_STRING_DESCRIPTOR_LANG
        {
            public byte bLength;
            public byte bDescriptorType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
            public UInt16[] wLangID;
        }

        /// <summary>
        /// Filled by QueryPipe; PipeId is the value that ReadPipe, WritePipe and the pipe-policy
        /// calls take as PipeID.
        /// </summary>
        public struct WINUSB_PIPE_INFORMATION
        {
            public PipeType PipeType;
            public byte PipeId;
            public UInt16 MaximumPacketSize;
            public byte Interval;
        }

        /// <summary>
        /// Mirrors the Win32 OVERLAPPED layout; with its pointer-sized fields it is 20 bytes in a
        /// 32-bit process and 32 in a 64-bit one, and a pointer to such a block is what the
        /// Overlapped arguments expect.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        unsafe public struct OVERLAPPED_OFS
        {
            public IntPtr Internal;
            public IntPtr InternalHigh;
            public UInt32 Offset;
            public UInt32 OffsetHigh;
            public IntPtr hEvent;
        }

        // winusb functions
        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_Initialize(SafeFileHandle DeviceHandle, ref IntPtr InterfaceHandle);
        /// <summary>
        /// Called only from Release, to give back the interface handle obtained from
        /// WinUsb_Initialize or WinUsb_GetAssociatedInterface.
        /// </summary>
        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_Free(IntPtr InterfaceHandle);

        /// <summary>
        /// The WinUsb_GetDescriptor overloads differ only in the Buffer type; the IntPtr form takes
        /// memory the caller allocated, while the ref forms let the marshaller copy the struct in
        /// and out.
        /// </summary>
        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_GetDescriptor(
            IntPtr InterfaceHandle,
            byte DescriptorType,
            byte Index,
            UInt16 LanguageID,
            IntPtr Buffer,
            UInt32 BufferLength,
            ref UInt32 LengthTransferred
        );

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_GetDescriptor(
            IntPtr InterfaceHandle,
            byte DescriptorType,
            byte Index,
            UInt16 LanguageID,
            ref USB_DEVICE_DESCRIPTOR Buffer,
            UInt32 BufferLength,
            ref UInt32 LengthTransferred
        );

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_GetDescriptor(
            IntPtr InterfaceHandle,
            byte DescriptorType,
            byte Index,
            UInt16 LanguageID,
            ref USB_STRING_DESCRIPTOR_LANG Buffer,
            UInt32 BufferLength,
            ref UInt32 LengthTransferred
        );

        [DllImport("winusb.dll", SetLastError = true)]
        unsafe protected static extern bool WinUsb_GetDescriptor(
            IntPtr InterfaceHandle,
            byte DescriptorType,
            byte Index,
            UInt16 LanguageID,
            ref USB_STRING_DESCRIPTOR Buffer,
            UInt32 BufferLength,
            ref UInt32 LengthTransferred
        );

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_GetCurrentAlternateSetting(
            IntPtr InterfaceHandle,
            ref byte AlternateSetting
        );


        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_SetCurrentAlternateSetting(
            IntPtr InterfaceHandle,
            byte AlternateSetting);

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_GetAssociatedInterface(
            IntPtr InterfaceHandle,
            byte AssociatedInterfaceIndex,
            ref IntPtr AssociatedInterfaceHandle);

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_QueryDeviceInformation(
            IntPtr InterfaceHandle,
            UInt32 InformationType,
            ref UInt32 BufferLength,
            ref byte Buffer);

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_QueryInterfaceSettings(
            IntPtr InterfaceHandle,
            byte AlternateInterfaceNumber,
            ref USB_INTERFACE_DESCRIPTOR UsbAltInterfaceDescriptor);

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_QueryPipe(
            IntPtr InterfaceHandle,
            byte AlternateInterfaceNumber,
            byte PipeIndex,
            ref WINUSB_PIPE_INFORMATION PipeInformation);

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_GetPipePolicy(
                IntPtr InterfaceHandle,
                byte PipeID,
                UInt32 PolicyType,
                ref UInt32 ValueLength,
                IntPtr Value);

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_SetPipePolicy(
                IntPtr InterfaceHandle,
                byte PipeID,
                UInt32 PolicyType,
                UInt32 ValueLength,
                IntPtr Value);

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_SetPipePolicy(
                IntPtr InterfaceHandle,
                byte PipeID,
                UInt32 PolicyType,
                UInt32 ValueLength,
                ref UInt32 Value);

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_SetPipePolicy(
                IntPtr InterfaceHandle,
                byte PipeID,
                UInt32 PolicyType,
                UInt32 ValueLength,
                ref byte Value);

        /// <summary>
        /// The Byte[] buffer is marshalled for the duration of the call and BufferLength is passed
        /// separately, so callers must keep BufferLength within the array's length.
        /// </summary>
        [DllImport("winusb.dll", SetLastError = true)]
        unsafe protected static extern bool WinUsb_ControlTransfer(
            IntPtr InterfaceHandle,
            WINUSB_SETUP_PACKET SetupPacket,
            Byte[] Buffer,
            UInt32 BufferLength,
            ref UInt32 LengthTransferred,
            IntPtr Overlapped);

        [DllImport("winusb.dll", SetLastError = true)]
        unsafe protected static extern bool WinUsb_ReadPipe(
            IntPtr InterfaceHandle,
            byte PipeID,
            Byte[] Buffer,
            UInt32 BufferLength,
            ref UInt32 LengthTransferred,
            IntPtr Overlapped);


        [DllImport("winusb.dll", SetLastError = true)]
        unsafe protected static extern bool WinUsb_WritePipe(
            IntPtr InterfaceHandle,
            byte PipeID,
            Byte[] Buffer,
            UInt32 BufferLength,
            ref UInt32 LengthTransferred,
            IntPtr Overlapped);

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_FlushPipe(
            IntPtr InterfaceHandle,
            byte PipeID);

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_AbortPipe(
            IntPtr InterfaceHandle,
            byte PipeID);

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_ResetPipe(
            IntPtr InterfaceHandle,
            byte PipeID);

        [DllImport("winusb.dll", SetLastError = true)]
        protected static extern bool WinUsb_GetOverlappedResult(
            IntPtr InterfaceHandle,
            IntPtr Overlapped,
            ref UInt32 NumberOfBytesTransferred,
            bool Wait);


        // variables.
        protected IntPtr mWinUsbHandle = IntPtr.Zero;

        /// <summary>
        /// Leaves both handles empty; IsOpened stays false until Open succeeds.
        /// </summary>
        public WinUsb()
        {
        }

        /// <summary>
        /// Used by GetAssociatedInterface; the instance owns only the given interface handle and
        /// has no file handle, so Release frees the interface handle and skips the file-handle
        /// step.
        /// </summary>
        protected WinUsb(IntPtr associatedIfHandle, String devicePath)
        {
            mWinUsbHandle = associatedIfHandle;
            mDevicePath = devicePath;
        }

        ~WinUsb()
        {
            // Passing false means only the WinUSB handle is freed from the finalizer; the
            // SafeFileHandle is a managed object that may already be finalized and releases
            // itself.
            Release(false);
        }

        public void Dispose()
        {
            // Release runs before mDisposed is set and never checks that flag, so a second Dispose
            // just repeats a teardown that finds nothing left to free.
            Release(true);
            GC.SuppressFinalize(this);
            mDisposed = true;
        }

        public Boolean IsOpened
        {
            get
            {
                // Reflects only the WinUSB interface handle, not mDeviceHandle, so an
                // associated-interface instance counts as opened.
                return (mWinUsbHandle != IntPtr.Zero);
            }
        }

        public Int32 LastError
        {
            get
            {
                return mLastError;
            }
        }

        public String DevicePath
        {
            get
            {
                return mDevicePath;
            }
        }

        public virtual Boolean Open(String devicePath)
        {
            if (mDisposed)
                throw new ObjectDisposedException(GetType().ToString());

            // Closes any previous device first, so calling Open twice does not leak handles; this
            // also nulls mDevicePath, which is why the new path is stored afterwards.
            Release(true);

            mDevicePath = devicePath;

            mDeviceHandle = OpenDevice(devicePath);
            // Read immediately, before another native call can overwrite the thread's last error;
            // on failure it holds the CreateFile error.
            mLastError = Marshal.GetLastWin32Error();
            // On this early return the invalid handle stays in mDeviceHandle and DevicePath keeps
            // the new path, until the next Release disposes the handle and clears the path.
            if (mDeviceHandle.IsInvalid)
                return false;

            Boolean success = true;

            try
            {
                // On success mWinUsbHandle receives the interface handle, which makes IsOpened
                // true.
                success = WinUsb_Initialize(mDeviceHandle, ref mWinUsbHandle);
                mLastError = Marshal.GetLastWin32Error();
            }
            catch (DllNotFoundException)
            {
                // Reached when winusb.dll cannot be loaded; LastError then still holds the value
                // recorded after CreateFile.
                success = false;
            }

            if (success == false)
            {
                // Disposes the file handle just opened and clears DevicePath, leaving the instance
                // in the same closed state as after Close.
                Release(true);
                return false;
            }

            return true;
        }

        public virtual void Close()
        {
            if (mDisposed)
                throw new ObjectDisposedException(GetType().ToString());

            // Unlike Dispose, this leaves the instance reusable, so Open may be called again
            // afterwards.
            Release(true);
        }


        public Boolean GetDescriptor(DescriptorType descriptorType, byte index, UInt16 languageID,
            IntPtr buffer, UInt32 bufferLength, out UInt32 lengthTransferred)
        {
            // The out value is zeroed before the usability check, so a false return from a closed
            // instance still leaves a defined length of 0.
            lengthTransferred = 0;

            if (!isInstanceUsable())
                return false;

            // The caller owns buffer and must keep bufferLength within its allocation; the number
            // of bytes actually written comes back in lengthTransferred.
            Boolean success = WinUsb_GetDescriptor(mWinUsbHandle, (byte)descriptorType, index,
                languageID, buffer, bufferLength, ref lengthTransferred);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        public Boolean GetDescriptor(out USB_DEVICE_DESCRIPTOR deviceDesc)
        {
            deviceDesc = new USB_DEVICE_DESCRIPTOR();

            if (!isInstanceUsable())
                return false;

            // Marshal.SizeOf of the struct is 18, so exactly one device descriptor is requested;
            // index and language are 0 because a device has a single device descriptor.
            UInt32 bufferLength = (UInt32)Marshal.SizeOf(deviceDesc);
            UInt32 lengthTransferred = 0;

            Boolean success = WinUsb_GetDescriptor(mWinUsbHandle, (byte)DescriptorType.DeviceDescriptor, 0, 0,
                ref deviceDesc, bufferLength, ref lengthTransferred);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        public Boolean GetDescriptor(out USB_STRING_DESCRIPTOR_LANG strLangDesc)
        {
            strLangDesc = new USB_STRING_DESCRIPTOR_LANG();

            if (!isInstanceUsable())
                return false;

            // Offers 512 bytes; index 0 with language 0 asks for the language ID table rather than
            // a text string.
            UInt32 bufferLength = (UInt32)Marshal.SizeOf(strLangDesc);
            UInt32 lengthTransferred = 0;

            Boolean success = WinUsb_GetDescriptor(mWinUsbHandle, (byte)DescriptorType.StringDescriptor, 0, 0,
                ref strLangDesc, bufferLength, ref lengthTransferred);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        unsafe public Boolean GetDescriptor(byte index, UInt16 languageID, out USB_STRING_DESCRIPTOR strLangDesc)
        {
            strLangDesc = new USB_STRING_DESCRIPTOR();

            if (!isInstanceUsable())
                return false;

            // Also offers 512 bytes; index is a string index such as iManufacturer or iProduct
            // from the device descriptor, and languageID is usually one of the IDs from the
            // language-table overload.
            UInt32 bufferLength = (UInt32)Marshal.SizeOf(strLangDesc);
            UInt32 lengthTransferred = 0;

            Boolean success = WinUsb_GetDescriptor(mWinUsbHandle, (byte)DescriptorType.StringDescriptor, index, 
                languageID, ref strLangDesc, bufferLength, ref lengthTransferred);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        public Boolean GetCurrentAlternateSetting(out byte AlternateSetting)
        {
            AlternateSetting = 0;

            if (!isInstanceUsable())
                return false;

            Boolean success = WinUsb_GetCurrentAlternateSetting(mWinUsbHandle, ref AlternateSetting);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        public Boolean SetCurrentAlternateSetting(byte AlternateSetting)
        {
            if (!isInstanceUsable())
                return false;

            Boolean success = WinUsb_SetCurrentAlternateSetting(mWinUsbHandle, AlternateSetting);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        public Boolean GetAssociatedInterface(byte AssociatedInterfaceIndex, out WinUsb AssociatedInterface)
        {
            AssociatedInterface = null;

            if (!isInstanceUsable())
                return false;

            IntPtr associatedIfHandle = IntPtr.Zero;

            Boolean success = WinUsb_GetAssociatedInterface(mWinUsbHandle, AssociatedInterfaceIndex, ref associatedIfHandle);
            mLastError = Marshal.GetLastWin32Error();

            if (success)
            {
                // The new instance shares this object's DevicePath but not its file handle;
                // dispose it separately to free its interface handle.
                AssociatedInterface = new WinUsb(associatedIfHandle, mDevicePath);
            }

            return success;
        }

        unsafe public Boolean QueryDeviceInformation(UInt32 InformationType, ref UInt32 BufferLength, out byte Buffer)
        {
            Buffer = 0;

            if (!isInstanceUsable())
                return false;

            // Buffer is a single byte passed by reference, so the native call has one byte of
            // storage; BufferLength goes in as the caller's value and comes back as the length
            // WinUSB reports.
            Boolean success = WinUsb_QueryDeviceInformation(mWinUsbHandle, InformationType, ref BufferLength, ref Buffer);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        unsafe public Boolean QueryInterfaceSettings(byte AlternateInterfaceNumber, out USB_INTERFACE_DESCRIPTOR UsbAltInterfaceDescriptor)
        {
            UsbAltInterfaceDescriptor = new USB_INTERFACE_DESCRIPTOR();

            if (!isInstanceUsable())
                return false;

            // The descriptor is passed by ref, so its zeroed initial value is what WinUSB
            // overwrites.
            Boolean success = WinUsb_QueryInterfaceSettings(mWinUsbHandle, AlternateInterfaceNumber, ref UsbAltInterfaceDescriptor);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        unsafe public Boolean QueryPipe(byte AlternateInterfaceNumber, byte PipeIndex, out WINUSB_PIPE_INFORMATION PipeInformation)
        {
            PipeInformation = new WINUSB_PIPE_INFORMATION();

            if (!isInstanceUsable())
                return false;

            // PipeIndex counts endpoints within the given alternate setting, from 0 up to that
            // setting's bNumEndpoints minus one as reported by QueryInterfaceSettings.
            Boolean success = WinUsb_QueryPipe(mWinUsbHandle, AlternateInterfaceNumber, PipeIndex, ref PipeInformation);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        unsafe public Boolean GetPipePolicy(byte PipeID, PipePolicyType PolicyType, ref UInt32 ValueLength, IntPtr Value)
        {
            if (!isInstanceUsable())
                return false;

            // ValueLength works both ways: pass the size of the memory at Value and read back the
            // number of bytes the policy value occupies.
            Boolean success = WinUsb_GetPipePolicy(mWinUsbHandle, PipeID, (uint)PolicyType, ref ValueLength, Value);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        unsafe public Boolean SetPipePolicy(byte PipeID, PipePolicyType PolicyType, UInt32 ValueLength, IntPtr Value)
        {
            if (!isInstanceUsable())
                return false;

            // Raw form for callers that marshal the value themselves; the two overloads below
            // compute the length automatically.
            Boolean success = WinUsb_SetPipePolicy(mWinUsbHandle, PipeID, (uint)PolicyType, ValueLength, Value);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        unsafe public Boolean SetPipePolicy(byte PipeID, PipePolicyType PolicyType, byte Value)
        {
            if (!isInstanceUsable())
                return false;

            // Marshal.SizeOf of a byte is 1, so one-byte flag policies are sent with length 1.
            uint valueLen = (uint)Marshal.SizeOf(Value);
            Boolean success = WinUsb_SetPipePolicy(mWinUsbHandle, PipeID, (uint)PolicyType, valueLen, ref Value);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        unsafe public Boolean SetPipePolicy(byte PipeID, PipePolicyType PolicyType, UInt32 Value)
        {
            if (!isInstanceUsable())
                return false;

            // Marshal.SizeOf of a UInt32 is 4; for example, PIPE_TRANSFER_TIMEOUT with Value 5000
            // sends a 4-byte timeout of 5000 milliseconds.
            uint valueLen = (uint)Marshal.SizeOf(Value);
            Boolean success = WinUsb_SetPipePolicy(mWinUsbHandle, PipeID, (uint)PolicyType, valueLen, ref Value);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        unsafe public Boolean ControlTransfer(WINUSB_SETUP_PACKET SetupPacket, Byte[] Buffer, UInt32 BufferLength,
            out UInt32 LengthTransferred, IntPtr Overlapped)
        {
            LengthTransferred = 0;

            if (!isInstanceUsable())
                return false;

            // Pass IntPtr.Zero for Overlapped to block until the transfer ends; with an OVERLAPPED
            // pointer, a false return with LastError equal to ERROR_IO_PENDING means the transfer
            // is still running.
            Boolean success = WinUsb_ControlTransfer(mWinUsbHandle, SetupPacket, Buffer, BufferLength,
                ref LengthTransferred, Overlapped);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        unsafe public Boolean ReadPipe(byte PipeID, Byte[] Buffer, UInt32 BufferLength,
            out UInt32 LengthTransferred, IntPtr Overlapped)
        {
            LengthTransferred = 0;

            if (!isInstanceUsable())
                return false;

            // LengthTransferred may be less than BufferLength, for example when the device ends
            // the transfer with a short packet.
            Boolean success = WinUsb_ReadPipe(mWinUsbHandle, PipeID, Buffer, BufferLength,
                ref LengthTransferred, Overlapped);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        unsafe public Boolean WritePipe(byte PipeID, Byte[] Buffer, UInt32 BufferLength,
            out UInt32 LengthTransferred, IntPtr Overlapped)
        {
            LengthTransferred = 0;

            if (!isInstanceUsable())
                return false;

            // For a synchronous call LengthTransferred holds the bytes written; an overlapped
            // write reports its count through GetOverlappedResult instead.
            Boolean success = WinUsb_WritePipe(mWinUsbHandle, PipeID, Buffer, BufferLength,
                ref LengthTransferred, Overlapped);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        public Boolean FlushPipe(byte PipeID)
        {
            if (!isInstanceUsable())
                return false;

            Boolean success = WinUsb_FlushPipe(mWinUsbHandle, PipeID);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        public Boolean AbortPipe(byte PipeID)
        {
            if (!isInstanceUsable())
                return false;

            // Cancels transfers pending on the pipe, for example to stop an overlapped read before
            // closing.
            Boolean success = WinUsb_AbortPipe(mWinUsbHandle, PipeID);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        public Boolean ResetPipe(byte PipeID)
        {
            if (!isInstanceUsable())
                return false;

            Boolean success = WinUsb_ResetPipe(mWinUsbHandle, PipeID);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        unsafe public Boolean GetOverlappedResult(IntPtr Overlapped, out UInt32 NumberOfBytesTransferred, Boolean Wait)
        {
            NumberOfBytesTransferred = 0;

            if (!isInstanceUsable())
                return false;

            // With Wait set to true the call blocks until the overlapped operation finishes; with
            // false it returns false at once if the operation is still pending.
            Boolean success = WinUsb_GetOverlappedResult(mWinUsbHandle, Overlapped, ref NumberOfBytesTransferred, Wait);
            mLastError = Marshal.GetLastWin32Error();

            return success;
        }

        protected SafeFileHandle OpenDevice(String devicePath)
        {
            // Read and write access with shared read and write lets other handles to the device
            // coexist; OPEN_EXISTING never creates anything, and FILE_FLAG_OVERLAPPED allows
            // asynchronous transfers through the Overlapped arguments.
            SafeFileHandle deviceHandle = FileIO.CreateFile(
                devicePath,
                FileIO.GENERIC_WRITE | FileIO.GENERIC_READ,
                FileIO.FILE_SHARE_READ | FileIO.FILE_SHARE_WRITE,
                IntPtr.Zero,
                FileIO.OPEN_EXISTING,
                FileIO.FILE_ATTRIBUTE_NORMAL | FileIO.FILE_FLAG_OVERLAPPED,
                IntPtr.Zero);

            // Failure is not checked here; the caller tests IsInvalid and reads the last error
            // straight after this returns, as Open does.
            return deviceHandle;
        }

        private void Release(Boolean disposing)
        {
            // Zeroing the handle after freeing it means a repeated Release frees nothing twice,
            // and it turns IsOpened false.
            if (mWinUsbHandle != IntPtr.Zero)
            {
                WinUsb_Free(mWinUsbHandle);
                mWinUsbHandle = IntPtr.Zero;
            }

            // Only on explicit disposal; during finalization the SafeFileHandle is left to its own
            // finalizer.
            if (disposing && mDeviceHandle != null)
            {
                mDeviceHandle.Dispose();
                mDeviceHandle = null;
            }

            // Cleared on every path, including finalization and failed Open attempts.
            mDevicePath = null;
        }

        protected virtual Boolean isInstanceUsable()
        {
            // A disposed instance raises an exception, while an instance that is only closed
            // yields false, so the wrappers return without making a native call.
            if (mDisposed)
                throw new ObjectDisposedException(GetType().ToString());

            return (IsOpened);
        }
    }
}
