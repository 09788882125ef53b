namespace CalvaVik.SetupSystem.SS00050
{
	/// <summary>
	/// 軸＋アンプタイプ＋モータタイプのセット情報
	/// </summary>
	public class NetworkAmpInfo
	{
		/// <summary>
		/// 軸番
		/// </summary>
		public byte Axis { get; set; }

		/// <summary>
		/// アンプタイプ
		/// </summary>
		public string AmpModel { get; set; }

		/// <summary>
		/// モータタイプ
		/// </summary>
		public string MotorModel { get; set; }

		/// <summary>
		/// アンプのIPアドレス
		/// </summary>
		public string Connect { get; set; }

		/// <summary>
		/// ポート番号
		/// </summary>
		public int Port { get; set; }
	}

	/// <summary>
	/// NetworkAxisEnumeratorのアイテム部
	/// </summary>
	public class NetworkAxisInfo
	{
		/// <summary>
		/// アンプのIPアドレス
		/// </summary>
		public string Connect { get; set; }

		/// <summary>
		/// アンプのポート番号
		/// </summary>
		public int Port { get; set; }

		/// <summary>
		/// 軸番
		/// </summary>
		public byte AxisNumber { get; set; }

		/// <summary>
		/// アンプタイプ
		/// </summary>
		public string AmpModel { get; set; }

		/// <summary>
		/// モータタイプ
		/// </summary>
		public string MotorModel { get; set; }
	}
}
