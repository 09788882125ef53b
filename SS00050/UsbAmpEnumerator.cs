/*
 * Builds a list of the servo amplifier axes reachable through USB devices of one interface class.
 * Collect enumerates the devices, and loadAmpInfo opens each with bulk endpoints and attaches a
 * temporary UsbThread. It then asks for the connected axis list and asks each valid axis for its
 * amp and motor model. With DynamicUpdate on, device arrival and removal events add or drop that
 * device's entries and raise Added or Removed. Collect, ToArray and both event handlers hold the
 * list's SyncRoot lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using CalvaVik.SetupSystem.SS00052;
using CalvaVik.SetupSystem.SS00051;

namespace CalvaVik.SetupSystem.SS00050
{
	/// <summary>
	/// USBのサーボアンプを列挙します
	/// </summary>
	public class UsbAmpEnumerator : IEnumerable<UsbAmpInfo>
	{
		#region Constants
		private const byte USBAMP_PENDING_AXIS = 0;
		/// <summary>
		/// Only axis numbers in this range are queried; any other value in the device's reply,
		/// including 0, is dropped.
		/// </summary>
		private const byte USBAMP_ENABLE_AXIS_MIN = 1;
		private const byte USBAMP_ENABLE_AXIS_MAX = 15;

		private const ushort LANGCODE_ENGLISH_USA = 0x0409;
		private const ushort LANGCODE_ENGLISH_UK	=	0x0809;
		private const ushort LANGCODE_JAPANESE = 0x0411;
		#endregion

		private List<UsbAmpInfo> mAmpList = new List<UsbAmpInfo>();

		private Guid mEnumDeviceGuid = Guid.Empty;
		private int mInEndpoint;
		private int mOutEndpoint;

		private DeviceEnumerator mDeviceEnumerator = new DeviceEnumerator();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UsbAmpEnumerator()
		{

		}

		/// <summary>
		/// アイテム数を取得します
		/// </summary>
		public int Count
		{
			get { return mAmpList.Count; }
		}

		/// <summary>
		/// 動的更新フラグ
		/// </summary>
		public bool DynamicUpdate
		{
			get { return mDeviceEnumerator.DynamicUpdate; }
			// Handlers are attached or detached only when the value changes, so setting true twice
			// does not subscribe twice. Removal with a new delegate instance works because
			// delegates compare by target and method.
			set
			{
				if( mDeviceEnumerator.DynamicUpdate != value ) {
					if( value == true ) {
						mDeviceEnumerator.Added += new EventHandler<DeviceListChangeedArgs>(onAdded);
						mDeviceEnumerator.Removed += new EventHandler<DeviceListChangeedArgs>(onRemoved);
					}
					else {
						mDeviceEnumerator.Added -= new EventHandler<DeviceListChangeedArgs>(onAdded);
						mDeviceEnumerator.Removed -= new EventHandler<DeviceListChangeedArgs>(onRemoved);
					}
				}
				mDeviceEnumerator.DynamicUpdate = value;
			}
		}

		/// <summary>
		/// サーボアンプが追加されたイベント
		/// </summary>
		public event EventHandler<UsbAmpListChangeedArgs> Added;

		/// <summary>
		/// サーボアンプが削除されたイベント
		/// </summary>
		public event EventHandler<UsbAmpListChangeedArgs> Removed;

		/// <summary>
		/// サーボアンプリストを収集する
		/// </summary>
		/// <param name="ifClassGUID">デバイスインタフェースクラスのGUID</param>
		/// <param name="epIn">入力エンドポイント</param>
		/// <param name="epOut">出力エンドポイント</param>
		/// <returns>処理結果</returns>
		public bool Collect(Guid ifClassGUID, int epIn, int epOut)
		{
			// The list is cleared first, so a failed device enumeration leaves it empty, and a
			// device that fails to load is skipped without failing Collect. The arguments are kept
			// for Refresh and for devices added later.
			lock (((ICollection)mAmpList).SyncRoot)
			{
				this.mAmpList.Clear();

				// メンバ変数退避（再表示に使う）
				mEnumDeviceGuid = ifClassGUID;
				mInEndpoint = epIn;
				mOutEndpoint = epOut;

				if (!mDeviceEnumerator.Collect(this.mEnumDeviceGuid))
				{
					return false;
				}

				DeviceInfo[] usbDevInfoArray = this.mDeviceEnumerator.ToArray();
				foreach (DeviceInfo devInfo in usbDevInfoArray)
				{
					List<UsbAmpInfo> ampList = loadAmpInfo(devInfo);
					if (ampList != null)
					{
						mAmpList.AddRange(ampList);
					}
				}
			}
			return (true);
		}
		/// <summary>
		/// サーボアンプリストを更新する
		/// </summary>
		/// <returns>処理結果</returns>
		public bool Refresh()
		{
			return(this.Collect(mEnumDeviceGuid, mInEndpoint, mOutEndpoint));
		}
		/// <summary>
		/// 配列をへの変換
		/// </summary>
		/// <returns>配列</returns>
		public UsbAmpInfo[] ToArray()
		{
			UsbAmpInfo[] usbAmpInfos;

			lock (((ICollection)mAmpList).SyncRoot)
			{
				usbAmpInfos = mAmpList.ToArray();
			}

			return usbAmpInfos;
		}

		/// <summary>
		/// Returns null if the device cannot be opened, configured, read or queried for axes.
		/// Otherwise it returns a list, possibly empty, of the axes that answered with a non-empty
		/// amp model. Both the device and the thread are disposed on every exit.
		/// </summary>
		private List<UsbAmpInfo> loadAmpInfo(DeviceInfo devInfo)
		{
			using (WinUsbDevice usbDevice = new WinUsbDevice())
			{
        using(UsbThread listCommThread = new UsbThread())
        {
				  if (!usbDevice.Open(devInfo.DevicePath)) return null;

				  if (!usbDevice.SetReadEndpoint(mInEndpoint, WinUsb.PipeType.Bulk))
				  {
					  return null;
				  }
				  if (!usbDevice.SetWriteEndpoint(mOutEndpoint, WinUsb.PipeType.Bulk))
				  {
					  return null;
				  }

				  if (!usbDevice.LoadInfo()) return null;

				  try
				  {
					  // Prefers the UI culture's language for the device's strings, then US
					  // English if supported; otherwise the selection is left unchanged, and
					  // exceptions here are ignored.
					  UInt16 systemCultureCode = (UInt16)System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;
					  if (usbDevice.IsSupportedLanguage(systemCultureCode))
					  {
						  usbDevice.SelectedLanguage = systemCultureCode;
					  }
					  else if (usbDevice.IsSupportedLanguage(LANGCODE_ENGLISH_USA))
					  {
						  usbDevice.SelectedLanguage = LANGCODE_ENGLISH_USA;
					  }
				  }
				  catch (Exception)
				  {	//	現場USBドライバーバグ対応
				  }

				  if (!listCommThread.Attach(usbDevice))
				  {
					  return null;
				  }

				  // The axis list query is addressed to axis 0.
				  RequestProcess axisListReq = new RequestProcess(0);
				  axisListReq.SendService.Add(CalvaVik.SetupSystem.SS00051.Services.GetAxisService.CreateSendServiceString());

				  axisListReq.ConnectProcess = false;
				  axisListReq.IsReturnCheck = true;

				  listCommThread.EntryRoughRequest(axisListReq);

				  if(axisListReq.Result != CommunicationResult.Success)
				  {
					  listCommThread.Detach();
					  return null;
				  }

				  List<byte> connectedAxis = CalvaVik.SetupSystem.SS00051.Services.GetAxisService.GetAxis(axisListReq.RecvService[0]);
				  if (null == connectedAxis || connectedAxis.Count <= 0)
				  {
					  listCommThread.Detach();
					  return null;
				  }

				  // ﾌｧｰﾑｳｪｱの初期化で内部エリアの軸データが0となるｳｨﾝﾄﾞｳｽ版が存在
				  var validAxisList = from axis in connectedAxis
										  where( axis >= USBAMP_ENABLE_AXIS_MIN && axis <= USBAMP_ENABLE_AXIS_MAX)
										  select axis;
              
				  // For example, a reply of {0, 3, 3, 16, 5} leaves axes 3 and 5, each queried
				  // once.
				  IEnumerable<byte> availableAxisList = validAxisList.Distinct();
				  List<UsbAmpInfo> usbAmpInfoList = new List<UsbAmpInfo>();

  				foreach ( byte axis in availableAxisList )
  				{
            // Both model queries go in one request, so RecvService[0] holds the amp reply and
            // RecvService[1] the motor reply. An axis is skipped if the request fails or the amp
            // model is empty.
            RequestProcess ampListReq = new RequestProcess(axis);
            ampListReq.SendService.Add(CalvaVik.SetupSystem.SS00051.Services.GetAmpModelService.CreateSendServiceString());
            ampListReq.SendService.Add(CalvaVik.SetupSystem.SS00051.Services.GetMotorModelService.CreateSendServiceString());
            ampListReq.ConnectProcess = false;
            ampListReq.IsReturnCheck = true;

            listCommThread.EntryRoughRequest(ampListReq);

            if (ampListReq.Result == CommunicationResult.Success)
            {
              string ampModel = CalvaVik.SetupSystem.SS00051.Services.GetAmpModelService.GetAmpModelName(ampListReq.RecvService[0]);
              string motorModel = CalvaVik.SetupSystem.SS00051.Services.GetMotorModelService.GetMotorModelName(ampListReq.RecvService[1]);

              if (!string.IsNullOrEmpty(ampModel))
              {
                UsbAmpInfo usbAmpInfo = new UsbAmpInfo();
                usbAmpInfo.Axis = axis;
                usbAmpInfo.AmpModel = ampModel;
                usbAmpInfo.MotorModel = motorModel;

                usbAmpInfo.SerialNumber = usbDevice.SerialNumber;
                usbAmpInfo.DeviceInfo = devInfo;

                usbAmpInfoList.Add(usbAmpInfo);
              }
            }
          }

          listCommThread.Detach();
          return usbAmpInfoList;
				}
			}
		}

		private void onAdded(object sender, DeviceListChangeedArgs evtArg)
		{
			lock (((ICollection)mAmpList).SyncRoot)
			{
				// A device already listed, compared by path ignoring case, is not loaded again.
				// Loading runs inside the lock, so ToArray and Collect wait on the device I/O.
				bool exists = mAmpList.Any(ampInfo => ampInfo.DeviceInfo.DevicePath.Equals(evtArg.DeviceInfo.DevicePath, StringComparison.OrdinalIgnoreCase));
		
				if (!exists)
				{
					List<UsbAmpInfo> ampList = loadAmpInfo(evtArg.DeviceInfo);
					if (ampList != null)
					{
						mAmpList.AddRange(ampList);
						// Added is raised for any non-null result, even an empty list, while the
						// lock is still held.
						if (Added != null) Added(this, new UsbAmpListChangeedArgs(ampList));
					}
				}
			}
		}

		private void onRemoved(object sender, DeviceListChangeedArgs evtArg)
		{
			lock (((ICollection)mAmpList).SyncRoot)
			{
				// Matches are copied to a separate list first because mAmpList cannot change while
				// it is being enumerated; Removed carries exactly the entries taken out.
				List<UsbAmpInfo> usbAmpInfoList = mAmpList.Where(ampInfo => ampInfo.DeviceInfo.DevicePath.Equals(evtArg.DeviceInfo.DevicePath, StringComparison.OrdinalIgnoreCase)).ToList();

				if (0 < usbAmpInfoList.Count)
				{
					foreach(UsbAmpInfo ampInfo in usbAmpInfoList)
					{
						mAmpList.Remove(ampInfo);	
					}

					if (Removed != null) Removed(this, new UsbAmpListChangeedArgs(usbAmpInfoList));
				}
			}
		}

		#region IEnumerable<UsbAmpInfo> メンバ

		/// <summary>
		/// 反復子を取得する
		/// </summary>
		/// <returns>反復子</returns>
		public IEnumerator<UsbAmpInfo> GetEnumerator()
		{
			// Iterates the live list without the lock, whereas ToArray returns a copy taken under
			// it.
			foreach (UsbAmpInfo ampInfo in this.mAmpList)
			{
				yield return ampInfo;
			}
		}

		#endregion

		#region IEnumerable メンバ

		/// <summary>
		/// 反復子を取得する
		/// </summary>
		/// <returns>反復子</returns>
		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion
	}
}
