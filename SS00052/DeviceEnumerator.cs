/*
 * Collects the device paths of every device interface of one interface class through the SetupAPI,
 * and can keep that list current while devices come and go. Collect clears the list and asks for
 * the class's device set. It then walks the set's interfaces by index until enumeration fails,
 * reading each path with a two-call detail query. The same GUID is handed to a
 * DeviceChangeListener, whose events, when DynamicUpdate is on, add or drop entries and raise
 * Added and Removed. All reads and writes of the list share its SyncRoot lock, and readers get
 * copies.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections;

namespace CalvaVik.SetupSystem.SS00052
{
    public class DeviceEnumerator : IEnumerable<DeviceInfo>
    {
        // 定数
        internal const uint DIGCF_DEFAULT         = 0x00000001;  // only valid with DIGCF_DEVICEINTERFACE
        internal const uint DIGCF_PRESENT         = 0x00000002;
        internal const uint DIGCF_ALLCLASSES      = 0x00000004;
        internal const uint DIGCF_PROFILE         = 0x00000008;
        internal const uint DIGCF_DEVICEINTERFACE = 0x00000010;

        internal const uint SPDRP_DEVICEDESC                = 0x00000000; // DeviceDesc (R/W)
        internal const uint SPDRP_HARDWAREID                = 0x00000001; // HardwareID (R/W)
        internal const uint SPDRP_COMPATIBLEIDS             = 0x00000002; // CompatibleIDs (R/W)
        internal const uint SPDRP_UNUSED0                   = 0x00000003; // unused
        internal const uint SPDRP_SERVICE                   = 0x00000004; // Service (R/W)
        internal const uint SPDRP_UNUSED1                   = 0x00000005; // unused
        internal const uint SPDRP_UNUSED2                   = 0x00000006; // unused
        internal const uint SPDRP_CLASS                     = 0x00000007; // Class (R--tied to ClassGUID)
        internal const uint SPDRP_CLASSGUID                 = 0x00000008; // ClassGUID (R/W)
        internal const uint SPDRP_DRIVER                    = 0x00000009; // Driver (R/W)
        internal const uint SPDRP_CONFIGFLAGS               = 0x0000000A; // ConfigFlags (R/W)
        internal const uint SPDRP_MFG                       = 0x0000000B; // Mfg (R/W)
        internal const uint SPDRP_FRIENDLYNAME              = 0x0000000C; // FriendlyName (R/W)
        internal const uint SPDRP_LOCATION_INFORMATION      = 0x0000000D; // LocationInformation (R/W)
        internal const uint SPDRP_PHYSICAL_DEVICE_OBJECT_NAME = 0x0000000E; // PhysicalDeviceObjectName (R)
        internal const uint SPDRP_CAPABILITIES              = 0x0000000F; // Capabilities (R)
        internal const uint SPDRP_UI_NUMBER                 = 0x00000010; // UiNumber (R)
        internal const uint SPDRP_UPPERFILTERS              = 0x00000011; // UpperFilters (R/W)
        internal const uint SPDRP_LOWERFILTERS              = 0x00000012; // LowerFilters (R/W)
        internal const uint SPDRP_BUSTYPEGUID               = 0x00000013; // Bus ClassGUID (R)
        internal const uint SPDRP_LEGACYBUSTYPE             = 0x00000014; // Legacy Bus Type (R)
        internal const uint SPDRP_BUSNUMBER                 = 0x00000015; // Bus Number (R)
        internal const uint SPDRP_ENUMERATOR_NAME           = 0x00000016; // Enumerator Name (R)
        internal const uint SPDRP_SECURITY                  = 0x00000017; // Security (R/W), binary form
        internal const uint SPDRP_SECURITY_SDS              = 0x00000018; // Security (W), SDS form
        internal const uint SPDRP_DEVTYPE                   = 0x00000019; // Device Type (R/W)
        internal const uint SPDRP_EXCLUSIVE                 = 0x0000001A; // Device is exclusive-access (R/W)
        internal const uint SPDRP_CHARACTERISTICS           = 0x0000001B; // Device Characteristics (R/W)
        internal const uint SPDRP_ADDRESS                   = 0x0000001C; // Device Address (R)
        internal const uint SPDRP_UI_NUMBER_DESC_FORMAT     = 0x0000001D; // UiNumberDescFormat (R/W)
        internal const uint SPDRP_DEVICE_POWER_DATA         = 0x0000001E; // Device Power Data (R)
        internal const uint SPDRP_REMOVAL_POLICY            = 0x0000001F; // Removal Policy (R)
        internal const uint SPDRP_REMOVAL_POLICY_HW_DEFAULT = 0x00000020; // Hardware Removal Policy (R)
        internal const uint SPDRP_REMOVAL_POLICY_OVERRIDE   = 0x00000021; // Removal Policy Override (RW)
        internal const uint SPDRP_INSTALL_STATE             = 0x00000022; // Device Install State (R)
        internal const uint SPDRP_LOCATION_PATHS            = 0x00000023; // Device Location Paths (R)
        internal const uint SPDRP_BASE_CONTAINERID          = 0x00000024; // Base ContainerID (R)

        // 構造体
        internal struct SP_DEVINFO_DATA
        {
            /// <summary>
            /// cbSize must hold Marshal.SizeOf of this struct before a SetupAPI call fills it;
            /// getDeviceInterfaceDetai sets it.
            /// </summary>
            public int cbSize;
            public System.Guid ClassGuid;
            public uint DevInst;
            public System.IntPtr Reserved;
        };
        internal struct SP_DEVICE_INTERFACE_DATA
        {
            /// <summary>
            /// enumDeviceInterfaces sets cbSize before each call.
            /// </summary>
            public int cbSize;
            public System.Guid InterfaceClassGuid;
            public uint Flags;
            public System.IntPtr Reserved;
        }
        /// <summary>
        /// Both detail layouts serve only Marshal.SizeOf and Marshal.OffsetOf, and
        /// getDeviceInterfaceDetai picks one by pointer size. On Windows, CharSet.Auto marshals one
        /// two-byte character, so Pack = 1 makes this struct 6 bytes; the 64-bit version's default
        /// packing rounds 4 + 2 up to 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        internal struct SP_DEVICE_INTERFACE_DETAIL_DATA_W32
        {
            public int cbSize;
            /// <summary>
            /// DevicePath begins at offset 4 in both layouts; the real path continues past the one
            /// declared character into the rest of the buffer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=1)]
            public string DevicePath;
        }
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct SP_DEVICE_INTERFACE_DETAIL_DATA_W64
        {
            public int cbSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
            public string DevicePath;
        }


        // API呼び出し
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern IntPtr SetupDiGetClassDevs(IntPtr ClassGuid, String Enumerator, IntPtr hwndParent, uint Flags);
        /// <summary>
        /// Overload used by Collect; Collect treats an IntPtr.Zero result as failure and releases a
        /// valid set with SetupDiDestroyDeviceInfoList.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern IntPtr SetupDiGetClassDevs(ref System.Guid ClassGuid, String Enumerator, IntPtr hwndParent, uint Flags);

        [DllImport("setupapi.dll", SetLastError = true)]
        internal static extern int SetupDiDestroyDeviceInfoList(System.IntPtr DeviceInfoSet);

        [DllImport("setupapi.dll", SetLastError = true)]
        internal static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, uint MemberIndex, ref DeviceEnumerator.SP_DEVINFO_DATA DeviceInfoData);
        [DllImport("setupapi.dll", SetLastError = true)]
        internal static extern bool SetupDiEnumDeviceInterfaces(System.IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, ref System.Guid InterfaceClassGuid, uint MemberIndex, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData);
        /// <summary>
        /// Overload taking IntPtr.Zero for DeviceInfoData, used by enumDeviceInterfaces so
        /// interfaces are enumerated across every device in the set rather than for one device.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        internal static extern bool SetupDiEnumDeviceInterfaces(System.IntPtr DeviceInfoSet, System.IntPtr DeviceInfoData, ref System.Guid InterfaceClassGuid, uint MemberIndex, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData);

        /// <summary>
        /// The IntPtr overload lets the size query pass no buffer and no device data; the ref
        /// SP_DEVINFO_DATA overload is used for the real call.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr DeviceInfoSet, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData, IntPtr DeviceInterfaceDetailData, int DeviceInterfaceDetailDataSize, ref int RequiredSize, System.IntPtr DeviceInfoData);
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr DeviceInfoSet, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData, IntPtr DeviceInterfaceDetailData, int DeviceInterfaceDetailDataSize, ref int RequiredSize, ref SP_DEVINFO_DATA DeviceInfoData);

        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern bool SetupDiGetClassDescription(ref System.Guid ClassGuid, System.Text.StringBuilder ClassDescription, int ClassDescriptionSize, ref int RequiredSize);
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern bool SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, uint Property, ref int PropertyRegDataType, byte[] PropertyBuffer, int PropertyBufferSize, ref int RequiredSize);


        // デバイスリスト
        private List<DeviceInfo> mDeviceList = new List<DeviceInfo>();

        // 列挙対象クラスGUID
        private System.Guid mEnumDeviceGuid = System.Guid.Empty;

        // デバイス変化通知
        private DeviceChangeListener mDeviceChangeListener;


        /// <summary>
        /// デバイス列挙、デバイス変化通知オブジェクトを生成する
        /// </summary>
        public DeviceEnumerator()
        {
            // The listener's window is created on the thread running this constructor, so that
            // thread must dispatch window messages for DynamicUpdate notifications to arrive.
            this.mDeviceChangeListener = new DeviceChangeListener();
        }

        /// <summary>
        /// 列挙デバイス数
        /// </summary>
        public int Count
        {
            get { return this.mDeviceList.Count; }
        }

        /// <summary>
        /// 指定した位置のデバイス情報
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public DeviceInfo this[int i]
        {
            get
            {
                // Throws ArgumentOutOfRangeException outside 0 to Count - 1; ToArray gives a
                // snapshot that later edits do not change.
                return this.mDeviceList[i];
            }
        }

        /// <summary>
        /// Tracks whether onArrival and onRemoved are attached to the listener.
        /// </summary>
        private bool mDynamicUpdate = false;
        /// <summary>
        /// 現在列挙済デバイスリストをリアルタイムで更新するか？
        /// 
        /// デバイスを取り外し、もしくは追加するとデバイスリストから自動的に
        /// 該当デバイスが削除／追加される。
        /// </summary>
        public bool DynamicUpdate
        {
            get
            {
                return this.mDynamicUpdate;
            }
            set
            {
                // Only a real change touches the subscriptions, so setting true twice does not
                // attach the handlers twice.
                if( this.mDynamicUpdate != value )
                {
                    if (value)
                    {
                        // Attaching handlers registers with the system only once a GUID is known,
                        // so turning this on before the first Collect defers registration until
                        // Collect sets DeviceInterfaceGUID.
                        this.mDeviceChangeListener.Arrival += this.onArrival;
                        this.mDeviceChangeListener.Removed += this.onRemoved;
                    }
                    else
                    {
                        // Removing both handlers leaves the listener with none, so it unregisters.
                        this.mDeviceChangeListener.Arrival -= this.onArrival;
                        this.mDeviceChangeListener.Removed -= this.onRemoved;
                    }
                }
                this.mDynamicUpdate = value;
            }
        }

        public bool Collect(System.Guid ifClassGUID)
        {
            // The lock is held for the whole collection, so onArrival, onRemoved, ToArray and
            // enumeration wait until the list is rebuilt.
            lock (((ICollection)this.mDeviceList).SyncRoot)
            {
                // The list is cleared before any call that can fail, so a false return leaves it
                // empty.
                this.mDeviceList.Clear();
                this.mEnumDeviceGuid = ifClassGUID;
                // Handing the GUID to the listener makes it register for this class if
                // DynamicUpdate has attached handlers; otherwise the GUID is kept for later.
                this.mDeviceChangeListener.DeviceInterfaceGUID = ifClassGUID;

                uint flags = DeviceEnumerator.SPDRP_EXCLUSIVE;
                IntPtr handleDevSet;
                // setupapi.dll の無い環境 (Mono on Linux) ではデバイス集合を取れないので、取得失敗と同じに扱う
                try { handleDevSet = SetupDiGetClassDevs(ref this.mEnumDeviceGuid, null, System.IntPtr.Zero, flags); }
                catch (DllNotFoundException) { return false; }
                if (handleDevSet == System.IntPtr.Zero)
                    return false; //error

                // Null marks the end of enumeration; the loop condition tests it after each pass.
                DeviceEnumerator.SP_DEVICE_INTERFACE_DATA? devIfData = null;
                uint index = 0;
                do
                {
                    // インターフェイス取得まで繰り返し
                    devIfData = enumDeviceInterfaces(handleDevSet, this.mEnumDeviceGuid, index);
                    // An interface whose detail query fails is skipped, but enumeration goes on
                    // with the next index.
                    if (devIfData.HasValue)
                    {
                        string devicePath;
                        DeviceEnumerator.SP_DEVINFO_DATA devInfo;
                        if (getDeviceInterfaceDetai(handleDevSet, devIfData.Value, out devicePath, out devInfo))
                        {
                            this.mDeviceList.Add(
                                new DeviceInfo()
                                {
                                    DevicePath = devicePath,
                                });
                        }
                    }
                    // Example: for a class with three interfaces, indexes 0, 1 and 2 succeed and
                    // index 3 returns null, so the loop ends with at most three entries.
                    index++;
                } while (devIfData != null);

                // Releases the device information set after the last index has been tried.
                SetupDiDestroyDeviceInfoList(handleDevSet);
            }
            // True means the set was obtained, even if no interface was found and the list is
            // empty.
            return true;
        }
        public bool Refresh()
        {
            // Repeats Collect with the last GUID it was given, which is Guid.Empty before any
            // Collect.
            return this.Collect(this.mEnumDeviceGuid);
        }


        /// <summary>
        /// Copies under the lock, so the returned array does not change when onArrival or onRemoved
        /// edit the list later.
        /// </summary>
        public DeviceInfo[] ToArray()
        {
            DeviceInfo[] arr;
            lock (((ICollection)this.mDeviceList).SyncRoot)
            {
                arr = this.mDeviceList.ToArray();
            }
            return arr;
        }

        /// <summary>
        /// Raised from onArrival and onRemoved on a thread-pool thread while the list lock is held,
        /// so other list users wait until the handlers return.
        /// </summary>
        public event EventHandler<DeviceListChangeedArgs> Added;
        public event EventHandler<DeviceListChangeedArgs> Removed;

        /// <summary>
        /// An iterator: the lock and copy run at the first MoveNext, not when GetEnumerator is
        /// called, and the loop then walks the copy without the lock.
        /// </summary>
        public IEnumerator<DeviceInfo> GetEnumerator()
        {
            List<DeviceInfo> cpy;

            lock (((ICollection)this.mDeviceList).SyncRoot)
            {
                cpy = new List<DeviceInfo>(this.mDeviceList);
            }

            foreach (DeviceInfo info in cpy)
            {
                yield return info;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// デバイス追加通知時処理
        /// </summary>
        private void onArrival(System.Object sender, DeviceChangeEventArgs evtArg)
        {
            // Called on a thread-pool thread, so the list stays locked while it is searched and
            // extended.
            lock (((ICollection)this.mDeviceList).SyncRoot)
            {
                bool found = false;
                foreach (DeviceInfo elem in this.mDeviceList)
                {
                    // Paths are compared ordinally without case, so an arrival for a path already
                    // listed in other case adds nothing and raises no Added.
                    if (elem.DevicePath.Equals(evtArg.DevicePath, StringComparison.OrdinalIgnoreCase))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    DeviceInfo addDev = new DeviceInfo()
                                        {
                                            DevicePath = evtArg.DevicePath,
                                        };

                    this.mDeviceList.Add(addDev);
                    if (this.Added != null)
                    {
                        this.Added(this, new DeviceListChangeedArgs()
                                         {
                                             DeviceInfo = addDev,
                                         });
                    }
                }
            }
        }
        /// <summary>
        /// デバイス削除通知時処理
        /// </summary>
        private void onRemoved(Object sender, DeviceChangeEventArgs evtArg)
        {
            lock (((ICollection)this.mDeviceList).SyncRoot)
            {
                // Only the first matching entry is removed.
                foreach (DeviceInfo elem in this.mDeviceList)
                {
                    if (elem.DevicePath.Equals(evtArg.DevicePath, StringComparison.OrdinalIgnoreCase))
                    {
                        // Removing inside the foreach works because the loop breaks right after,
                        // before the enumerator moves on.
                        this.mDeviceList.Remove(elem);

                        if (this.Removed != null)
                        {
                            this.Removed(this, new DeviceListChangeedArgs()
                            {
                                DeviceInfo = elem,
                            });
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// デバイスインターフェイスを取得
        /// </summary>
        /// <param name="DeviceInfoSet">列挙デバイスのハンドル</param>
        /// <param name="InterfaceClassGuid">デバイスインターフェイス情報取得対象クラスGUID</param>
        /// <param name="MemberIndex">デバイスインターフェイスインスタンスのインデクス</param>
        /// <returns></returns>
        private static SP_DEVICE_INTERFACE_DATA? enumDeviceInterfaces(IntPtr DeviceInfoSet, System.Guid InterfaceClassGuid, uint MemberIndex)
        {
            DeviceEnumerator.SP_DEVICE_INTERFACE_DATA devIfData = new DeviceEnumerator.SP_DEVICE_INTERFACE_DATA();
            // SetupAPI needs cbSize set to the struct's marshaled size before the call.
            devIfData.cbSize = Marshal.SizeOf(devIfData);

            // A false return ends Collect's loop, both past the last interface and on any other
            // failure; the error code is not read.
            bool ret = DeviceEnumerator.SetupDiEnumDeviceInterfaces(DeviceInfoSet, System.IntPtr.Zero, ref InterfaceClassGuid, MemberIndex, ref devIfData);
        
            if (ret)
            {
                return devIfData;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// デバイスインターフェイスの詳細情報
        /// </summary>
        /// <param name="handleDevSet"></param>
        /// <param name="devIfData"></param>
        /// <param name="devicePath"></param>
        /// <param name="devInfo"></param>
        /// <returns></returns>
        private static bool getDeviceInterfaceDetai(IntPtr handleDevSet, SP_DEVICE_INTERFACE_DATA devIfData
                                              ,out String devicePath
                                              ,out DeviceEnumerator.SP_DEVINFO_DATA devInfo)
        {
            // devInfo is filled by the second detail call; Collect does not use it.
            devInfo = new DeviceEnumerator.SP_DEVINFO_DATA();
            devInfo.cbSize = Marshal.SizeOf(devInfo);

            bool ret;

            IntPtr devDetailDataBuffer = System.IntPtr.Zero;
            Type detailClassType;
            // Picks the detail layout matching the process's pointer size, since cbSize must equal
            // that layout's size.
            if (System.IntPtr.Size == 4)
            {
                detailClassType = typeof(SP_DEVICE_INTERFACE_DETAIL_DATA_W32);
            }
            else
            {
                detailClassType = typeof(SP_DEVICE_INTERFACE_DETAIL_DATA_W64);
            }
            try
            {
                // Get buffer size
                int bufferSize = 0;
                // Size query with no buffer; only the required size written to bufferSize is used,
                // and the return value is ignored.
                SetupDiGetDeviceInterfaceDetail(handleDevSet, ref devIfData, IntPtr.Zero, 0, ref bufferSize, IntPtr.Zero);

                // Alloc Memory
                devDetailDataBuffer = Marshal.AllocHGlobal(bufferSize);

                int cbSize = Marshal.SizeOf(detailClassType);
                // cbSize holds the fixed struct size, not bufferSize; on a 64-bit process it is 8
                // even when a long path makes bufferSize much larger.
                Marshal.WriteInt32(devDetailDataBuffer, Marshal.OffsetOf(detailClassType, "cbSize").ToInt32(), cbSize);

                // Second call fills the buffer with cbSize followed by the path, and fills
                // devInfo.
                ret = SetupDiGetDeviceInterfaceDetail(handleDevSet, ref devIfData, devDetailDataBuffer, bufferSize, ref bufferSize, ref devInfo);
                if (ret)
                {
                    // The path starts at the DevicePath offset inside the buffer and is read up to
                    // its terminating null.
                    IntPtr pStrDevicePath = new IntPtr(devDetailDataBuffer.ToInt64() + Marshal.OffsetOf(detailClassType, "DevicePath").ToInt64());
                    devicePath = Marshal.PtrToStringAuto(pStrDevicePath);
                }
                else
                {
                    devicePath = null;
                }
            }
            finally
            {
                // The finally frees the buffer whether the calls succeed, fail or throw.
                if( devDetailDataBuffer != System.IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(devDetailDataBuffer);
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// デバイスペース列挙結果の変化通知のイベント引数
    /// </summary>
    public class DeviceListChangeedArgs : System.EventArgs
    {
        public DeviceListChangeedArgs()
        {
        }

        /// <summary>
        /// The entry added to the list, or for Removed the object that was taken out.
        /// </summary>
        public DeviceInfo DeviceInfo;
    }
}
