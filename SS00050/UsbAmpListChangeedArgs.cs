using System;
using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS00050
{
	/// <summary>
	/// サーボアンプリンストの変更通知イベント引数
	/// </summary>
	public class UsbAmpListChangeedArgs : EventArgs
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="changedList">サーボアンプリンスト</param>
		public UsbAmpListChangeedArgs(List<UsbAmpInfo> changedList)
		{
			// Stores the caller's list itself, so later changes to it show through this property.
			UsbAmpList = changedList;
		}
		/// <summary>
		/// サーボアンプリンスト
		/// </summary>
		public List<UsbAmpInfo> UsbAmpList { get; private set; }

	}
}
