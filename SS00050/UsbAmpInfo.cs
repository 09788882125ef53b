using CalvaVik.SetupSystem.SS00052;

namespace CalvaVik.SetupSystem.SS00050
{
	/// <summary>
	/// UsbAmpEnumeratorが列挙するサーボアンプ情報
	/// </summary>
	public class UsbAmpInfo
	{
		/// <summary>
		/// 軸番
		/// </summary>
		public byte Axis;
		/// <summary>
		/// アンプモデル名	
		/// </summary>
		public string AmpModel;
		/// <summary>
		/// モータモデル名
		/// </summary>
		public string MotorModel;
		/// <summary>
		/// USB Serial番号
		/// </summary>
		public string SerialNumber;
		/// <summary>
		/// USB Device情報
		/// </summary>
		public DeviceInfo DeviceInfo;
	}

	/// <summary>
	/// UsbAmpEnumerator内部の情報
	/// </summary>
	public class UsbInternalAxisInfo
	{
		/// <summary>
		/// USBデバイスパス
		/// </summary>
		public string DevicePath{ get; set; }

		/// <summary>
		/// 軸番
		/// </summary>
		public byte AxisNumber { get; set; }

		/// <summary>
		/// アンプモデル
		/// </summary>
		public string AmpModel { get; set; }

		/// <summary>
		/// モータモデル
		/// </summary>
		public string MotorModel { get; set; }
	}
}
