namespace CalvaVik.SetupSystem.SS01000
{
	/// <summary>
	/// メニュー項目に結び付ける情報（データファイルメニューの各項目が開くファイル）
	/// </summary>
	/// <typeparam name="T">情報の型</typeparam>
	internal class MenuItemInfo<T>
	{
		public MenuItemInfo(T info)
		{
			this.Info = info;
		}

		/// <summary> 結び付けた情報 </summary>
		public T Info { get; private set; }
	}
}
