namespace CalvaVik.SetupSystem.SS06000.Util
{
	/// <summary>
	/// Y軸波形表示時に利用するイベント引数クラス
	/// </summary>
	public class ChannelDisplaydArgs : System.EventArgs
	{
		/// <summary>属性値：アナログチャンネルのブルダウン値</summary>
		private Channel channel;

		/// <summary>属性値：Y軸波形表示のチャンネルボタン値</summary>
		private bool isVisibled;

		/// <summary>属性値：波形表示レンジ値(10進 xxxxx)</summary>
		private decimal decRange = 0;

		/// <summary>属性値：波形表示オフセット値(10進 -xxxxx～xxxxx)</summary>
		private decimal decOffset = 0;

		/// <summary>
		/// 波形表示イベントの引数引数
		/// </summary>
		/// <param name="ch">チャンネル No.</param>
		public ChannelDisplaydArgs(Channel ch) { channel = ch; }

		/// <summary>
		/// 波形表示イベントの引数引数
		/// </summary>
		/// <param name="ch">チャンネル No.</param>
		/// <param name="visibled">可視状態(true : 可視, false : 不可視)</param>
		public ChannelDisplaydArgs(Channel ch, bool visibled)
		{
			channel = ch;
			isVisibled = visibled;
		}

		/// <summary>
		/// 波形表示イベントの引数引数
		/// </summary>
		/// <param name="ch">チャンネル No.</param>
		/// <param name="type">波形表示レンジ・波形表示オフセット　切り替え</param>
		/// <param name="val">波形表示レンジ値・波形表示オフセット値</param>
		public ChannelDisplaydArgs(Channel ch, ValueType type, decimal val)
		{
			channel = ch;
			switch (type)
			{
				case ValueType.Range:
					decRange = val;
					break;
				case ValueType.Offset:
					decOffset = val;
					break;
			}
		}

		/// <summary>プロパティ：アナログチャンネルのブルダウン値</summary>
		public Channel CH
		{
			get { return channel; }
			set { channel = value; }
		}

		/// <summary>プロパティ：Y軸波形表示のチャンネルボタン値</summary>
		public bool IsVisibled
		{
			get { return isVisibled; }
			set { isVisibled = value; }
		}

		/// <summary>プロパティ：波形表示レンジ値(10進 xxxxx)</summary>
		public decimal Range
		{
			get { return decRange; }
			set { decRange = value; }
		}

		/// <summary>プロパティ：波形表示オフセット値(10進 -xxxxx～xxxxx)</summary>
		public decimal Offset
		{
			get { return decOffset; }
			set { decOffset = value; }
		}


		/// <summary>
		/// 波形表示イベント引数：Value種類
		/// </summary>
		public enum ValueType
		{
			/// <summary>　range　val</summary>
			Range = 0,

			/// <summary>　offset　val</summary>
			Offset,
		}
	}
}
