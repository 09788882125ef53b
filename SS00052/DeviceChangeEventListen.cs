/*
 * Watches for arrivals and removals of device interfaces of one interface class and raises them as
 * events that carry the device path. The constructor creates a hidden native window. The window is
 * registered for device notifications once the class GUID is set and at least one Arrival or
 * Removed handler is attached. It is unregistered when the last handler is removed, or on Dispose.
 * WndProc turns each WM_DEVICECHANGE arrival or remove-complete message into a queued item, and
 * thread-pool workers drain the queue and call the matching handlers.
 */
using System;
using System.Runtime.InteropServices;

namespace CalvaVik.SetupSystem.SS00052
{
    /// <summary>
    /// UsbDeviceの変更通知を受け取るためのクラス
    /// </summary>
    public class DeviceChangeListener : System.Windows.Forms.NativeWindow, IDisposable
    {
        /// <summary>
        /// RegisterDeviceNotification is given DEVICE_NOTIFY_WINDOW_HANDLE, so notifications come
        /// as window messages to this object's window handle.
        /// </summary>
        const uint DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;
        const uint DEVICE_NOTIFY_SERVICE_HANDLE = 0x00000001;
        const uint DEVICE_NOTIFY_ALL_INTERFACE_CLASSES = 0x00000004;

        /// <summary>
        /// Both the registration filter and extractDevicePath use DBT_DEVTYP_DEVICEINTERFACE; only
        /// broadcasts whose header carries this type yield a device path.
        /// </summary>
        const uint DBT_DEVTYP_DEVICEINTERFACE = 0x00000005;
        const uint DBT_DEVTYP_HANDLE = 0x00000006;
        const uint DBT_DEVTYP_OEM = 0x00000000;
        const uint DBT_DEVTYP_PORT = 0x00000003;
        const uint DBT_DEVTYP_VOLUME = 0x00000002;

        const int WM_DEVICECHANGE = 0x0219;

        const int DBT_CONFIGCHANGECANCELED = 0x0019;
        const int DBT_CONFIGCHANGED = 0x0018;
        const int DBT_CUSTOMEVENT = 0x8006;
        /// <summary>
        /// onDeviceChange compares the message's WParam only with DBT_DEVICEARRIVAL and
        /// DBT_DEVICEREMOVECOMPLETE; any other event type is ignored.
        /// </summary>
        const int DBT_DEVICEARRIVAL = 0x8000;
        const int DBT_DEVICEQUERYREMOVE = 0x8001;
        const int DBT_DEVICEQUERYREMOVEFAILED = 0x8002;
        const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        const int DBT_DEVICEREMOVEPENDING = 0x8003;
        const int DBT_DEVICETYPESPECIFIC = 0x8005;
        const int DBT_DEVNODES_CHANGED = 0x0007;
        const int DBT_QUERYCHANGECONFIG = 0x0017;
        const int DBT_USERDEFINED = 0xFFFF;

        /// <summary>
        /// Layout of both the registration filter and the device-interface broadcast. The field
        /// order must stay as it is: extractDevicePath finds the name with Marshal.OffsetOf on
        /// dbcc_name, which is 28 bytes in (three uint fields plus a 16-byte Guid).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public uint dbcc_size;
            public uint dbcc_devicetype;
            public uint dbcc_reserved;
            public Guid dbcc_classguid;

            /// <summary>
            /// Declared with one element, but the name in a real broadcast is a null-terminated
            /// string that runs past the end of this struct, so it is read through a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] dbcc_name;
        }
        /// <summary>
        /// Leading fields common to every broadcast; extractDevicePath marshals only these at
        /// first, to learn the broadcast type.
        /// </summary>
        struct DEV_BROADCAST_HDR
        {
            public uint dbch_size;
            public uint dbch_devicetype;
            public uint dbch_reserved;
        }
        [DllImport("User32.dll", SetLastError = true)]
        static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, ref DEV_BROADCAST_DEVICEINTERFACE NotificationFilter, uint Flags);
        [DllImport("User32.dll", SetLastError = true)]
        static extern bool UnregisterDeviceNotification(IntPtr Handle);

        /// <summary>
        /// Signature of notifyArrival and notifyRemoved, stored in each queued NotifierItem so a
        /// worker calls the right one.
        /// </summary>
        private delegate void DeviceChangeNotifier(DeviceChangeEventArgs notifyInfo);

        /// <summary>
        /// One lock per handler field, taken on add and remove and when a notifier copies the field
        /// before invoking it.
        /// </summary>
        private System.Object mSyncArrivalEvent = new System.Object();
        private System.Object mSyncRemovedEvent = new System.Object();

        /// <summary>
        /// Filled by entryNotifier on the window thread and drained by processNotifier on pool
        /// threads; every access locks the queue itself.
        /// </summary>
        private System.Collections.Generic.Queue<NotifierItem>  mNotifierQueue = new System.Collections.Generic.Queue<NotifierItem>();

        /// <summary>
        /// 変化通知を受けるデバイスのインターフェイスのGUID
        /// </summary>
        private System.Guid mDeviceInterfaceGUID = System.Guid.Empty;
        /// <summary>
        /// 通知ハンドル（通知登録時に生成）
        /// </summary>
        private IntPtr mNotifierHandle = System.IntPtr.Zero;

        /// <summary>
        /// Backing delegates for Arrival and Removed; tryBeginListen and tryEndListen test whether
        /// both are null to decide if a registration is needed.
        /// </summary>
        private EventHandler<DeviceChangeEventArgs> mArrival;
        private EventHandler<DeviceChangeEventArgs> mRemoved;

        /// <summary>
        /// Set only by the public Dispose, after Dispose(true), and the finalizer path leaves it
        /// false. Once it is set, adding or removing a handler or setting DeviceInterfaceGUID
        /// throws ObjectDisposedException.
        /// </summary>
        private bool mDisposed = false;


        /// <summary>
        /// Creates the window on the calling thread, whose message loop then dispatches its
        /// messages; tryBeginListen registers nothing until this handle exists.
        /// </summary>
        public DeviceChangeListener()
        {
            // WM_DEVICECHANGEメッセージを受信するようにしておく
            CreateHandle(new System.Windows.Forms.CreateParams() { Caption = string.Empty });
        }
        /// <summary>
        /// Runs only when Dispose was not called, and releases the registration and handlers but
        /// not the window.
        /// </summary>
        ~DeviceChangeListener()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            this.mDisposed = true;
        }
        /// <summary>
        /// Unregisters device notification before destroying the window, so that no notification
        /// targets a handle that is gone. Handlers and the GUID are cleared, so nothing from before
        /// the Dispose call is raised or re-registered. The window is destroyed only by Dispose():
        /// the finalizer runs on its own thread, where the window cannot be destroyed.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            // The zero check lets a repeated call skip unregistering a handle that was already
            // released.
            if (mNotifierHandle != IntPtr.Zero)
            {
                UnregisterDeviceNotification(mNotifierHandle);
                mNotifierHandle = IntPtr.Zero;
            }

            this.mArrival = null;
            this.mRemoved = null;

            this.mDeviceInterfaceGUID = System.Guid.Empty;

            if (disposing)
            {
                this.DestroyHandle();
            }
        }

        /// <summary>
        /// 変化通知を受けるデバイスのインターフェイスのGUID
        /// </summary>
        public System.Guid DeviceInterfaceGUID
        {
            get { return this.mDeviceInterfaceGUID; }
            // Setting the GUID can start listening at once. For example, adding an Arrival handler
            // while no GUID is set registers nothing, and this later assignment performs the
            // registration.
            set 
            { 
                this.mDeviceInterfaceGUID = value;
                this.tryBeginListen();
            }
        }

        /// <summary>
        /// デバイス追加通知
        /// </summary>
        public event EventHandler<DeviceChangeEventArgs> Arrival
        {
            add
            {
                lock(this.mSyncArrivalEvent)
                {
                    this.mArrival += value;
                }
                // Registration is tried after every add, but it happens only if the window exists,
                // no registration is active and a GUID is set.
                this.tryBeginListen();
            }
            remove
            {
                lock(this.mSyncArrivalEvent)
                {
                    this.mArrival -= value;
                }
                // Unregistration happens only when this removal leaves both events without
                // handlers; removing one of two handlers keeps it.
                this.tryEndListen();
            }
        }
        /// <summary>
        /// デバイス削除通知
        /// </summary>
        public event EventHandler<DeviceChangeEventArgs> Removed
        {
            add
            {
                lock (this.mSyncRemovedEvent)
                {
                    this.mRemoved += value;
                }                
                this.tryBeginListen();
            }
            remove
            {
                lock (this.mSyncRemovedEvent)
                {
                    this.mRemoved -= value;
                }
                this.tryEndListen();
            }
        }

        /// <summary>
        /// デバイス通知登録を試みる
        /// 
        /// 条件
        ///    通知ハンドル生成済
        ///    かつ未登録
        ///    かつ変化受信イベントハンドラが生成されている
        ///    かつ通知対象GUIDが設定済
        /// </summary>
        private void tryBeginListen()
        {
            if (mDisposed)
            {
                throw new ObjectDisposedException(this.GetType().ToString());
            }

            // 通知ハンドルが生成されているか
            if (this.Handle == System.IntPtr.Zero)
            { return; }

            // 未登録か
            if (this.mNotifierHandle != System.IntPtr.Zero)
            { return; }

            // 変化通知が設定されているか
            if ((this.mArrival == null) && (this.mRemoved == null))
            { return; }

            // GUIDが設定されているか
            if (this.mDeviceInterfaceGUID == System.Guid.Empty)
            { return; }
            
            DEV_BROADCAST_DEVICEINTERFACE deviceInterface = new DEV_BROADCAST_DEVICEINTERFACE();
            // dbcc_size is the marshaled size of the whole struct, its one-character name
            // included; dbcc_classguid limits notifications to that interface class.
            deviceInterface.dbcc_size = (uint)Marshal.SizeOf(deviceInterface);
            deviceInterface.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
            deviceInterface.dbcc_classguid = this.mDeviceInterfaceGUID;
            // Gives the ByValArray field the single element its declaration marshals; the filter
            // needs no name.
            deviceInterface.dbcc_name = new char[1];

            // RegisterDeviceNotification returns IntPtr.Zero on failure, which leaves
            // mNotifierHandle zero, so a later tryBeginListen call tries again.
            this.mNotifierHandle = RegisterDeviceNotification(this.Handle, ref deviceInterface, DEVICE_NOTIFY_WINDOW_HANDLE);
        }
        /// <summary>
        /// デバイス通知登録解除を試みる
        /// 
        /// 条件
        ///    通知ハンドル生成済
        ///    かつ変化受信イベントハンドラが生成されていない
        /// </summary>
        private void tryEndListen()
        {
            if (mDisposed)
            {
                throw new ObjectDisposedException(this.GetType().ToString());
            }

            // 通知ハンドルが生成されているか
            if (this.mNotifierHandle == System.IntPtr.Zero) 
            { return; }

            // 変化通知が登録されているか
            if ((this.mArrival != null) || (this.mRemoved != null)) 
            { return; }

            UnregisterDeviceNotification(this.mNotifierHandle);
            this.mNotifierHandle = System.IntPtr.Zero;
        }

        /// <summary>
        /// OSからメッセージを受信してデバイス変化メッセージなら
        /// デバイスパス名を取得し、取得できたら
        /// 通知メソッドを呼び出す
        /// </summary>
        /// <param name="msg"></param>
        private void onDeviceChange(ref System.Windows.Forms.Message msg)
        {
            // WParam holds the event type and LParam points at the broadcast data; for any other
            // event type nothing is queued.
            if (msg.WParam.ToInt32() == DBT_DEVICEARRIVAL)
            {
                // A null path means the broadcast was not for a device interface, and no event is
                // raised.
                string devicePath = this.extractDevicePath(msg.LParam);
                if (devicePath != null)
                {
                    // The handler is not called here: the item is queued and run on a thread-pool
                    // thread, so handlers never run on the window's thread and WndProc does not
                    // wait for them.
                    DeviceChangeListener.DeviceChangeNotifier notifier = this.notifyArrival;
                    DeviceChangeEventArgs notifyInfo = new DeviceChangeEventArgs();
                    notifyInfo.DevicePath = devicePath;
                    this.entryNotifier(notifier, notifyInfo);
                }
            }
            else if (msg.WParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE)
            {
                string devicePath = this.extractDevicePath(msg.LParam);
                if (devicePath != null)
                {
                    DeviceChangeListener.DeviceChangeNotifier notifier = this.notifyRemoved;
                    DeviceChangeEventArgs notifyInfo = new DeviceChangeEventArgs();
                    notifyInfo.DevicePath = devicePath;
                    this.entryNotifier(notifier, notifyInfo);
                }
            }
        }
        private string extractDevicePath(System.IntPtr msgData)
        {
            // Only the header is marshaled first, since what follows it depends on
            // dbch_devicetype.
            DEV_BROADCAST_HDR hdr = (DEV_BROADCAST_HDR)Marshal.PtrToStructure(msgData, typeof(DEV_BROADCAST_HDR));

            string devicePath = null;
            if (hdr.dbch_devicetype == DBT_DEVTYP_DEVICEINTERFACE)
            {
                System.IntPtr nameOffset = System.Runtime.InteropServices.Marshal.OffsetOf(typeof(DEV_BROADCAST_DEVICEINTERFACE), "dbcc_name");
                // Adds the managed offset of dbcc_name to the message pointer; ToInt64 keeps the
                // sum right for both 32-bit and 64-bit pointers.
                IntPtr pStrName = new IntPtr(msgData.ToInt64() + nameOffset.ToInt64());
                // Reads characters up to the terminating null, as Unicode on Windows, matching
                // CharSet.Auto on the struct.
                devicePath = Marshal.PtrToStringAuto(pStrName);
            }
            return devicePath;
        }

        private void notifyArrival(DeviceChangeEventArgs notifyInfo)
        {
            if (notifyInfo != null)
            {
                EventHandler<DeviceChangeEventArgs> evt;
                // The delegate is copied under the lock and invoked outside it, so a long-running
                // handler does not block adds or removes on other threads, and the copy cannot
                // turn null between the check and the call.
                lock (mSyncArrivalEvent)
                {
                    evt = this.mArrival;
                }
                if (evt != null)
                {
                    evt(this, notifyInfo);
                }
            }
        }
        private void notifyRemoved(DeviceChangeEventArgs notifyInfo)
        {
            if (notifyInfo != null)
            {
                EventHandler<DeviceChangeEventArgs> evt;
                lock (mSyncRemovedEvent)
                {
                    evt = this.mRemoved;
                }
                if (evt != null)
                {
                    evt(this, notifyInfo);
                }
            }
        }
        /// <summary>
        /// Each call enqueues one item and also queues one worker. A worker that finds the queue
        /// already drained by another exits at once, and several workers can run together, so two
        /// items may be delivered on different threads at the same time.
        /// </summary>
        private void entryNotifier(DeviceChangeNotifier notifier, DeviceChangeEventArgs notifyInfo)
        {
            NotifierItem item = new NotifierItem();
            item.notifier = notifier;
            item.notifyInfo = notifyInfo;

            lock (this.mNotifierQueue)
            {
                this.mNotifierQueue.Enqueue(item);
            }
            System.Threading.ThreadPool.QueueUserWorkItem(this.processNotifier);
        }
        private void processNotifier(System.Object param)
        {
            while (true)
            {
                NotifierItem item;
                // The emptiness test and the dequeue share one lock, so two workers never take the
                // same item.
                lock (this.mNotifierQueue)
                {
                    if (this.mNotifierQueue.Count == 0)
                    {
                        break;
                    }
                    item = this.mNotifierQueue.Dequeue();
                }

                try
                {
                    // The handler runs outside the queue lock, so entryNotifier can keep enqueuing
                    // while it runs.
                    item.notifier(item.notifyInfo);
                }
                catch
                {
                    // Another worker is queued so that items still in the queue are delivered.
                    // The exception is not passed on to the thread pool, and only this worker's
                    // loop ends.
                    System.Threading.ThreadPool.QueueUserWorkItem(this.processNotifier);
                    break;
                }
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                // Only this message is inspected, and every message, this one included, still goes
                // to base.WndProc.
                case WM_DEVICECHANGE:
                    this.onDeviceChange(ref m);
                    break;

                default:
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// デバイス通知情報
        /// </summary>
        class NotifierItem
        {
            /// <summary>
            /// Pairs the notifier chosen in onDeviceChange with its argument until a worker
            /// dequeues it.
            /// </summary>
            public DeviceChangeNotifier notifier;
            public DeviceChangeEventArgs notifyInfo;
        }
    }

    /// <summary>
    /// デバイス変化通知のイベント引数
    /// </summary>
    public class DeviceChangeEventArgs : System.EventArgs
    {
        public DeviceChangeEventArgs() : base() { }

        /// <summary>
        /// Path read from the broadcast's dbcc_name; onDeviceChange sets it only when
        /// extractDevicePath returned non-null.
        /// </summary>
        public string DevicePath;
    }

}
