using System;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS00500
{
	/// <summary>
	/// 選択軸変更イベント引数（FunctionManager.AxisSelectChanged）
	/// </summary>
	public class AxisChangedEventArgs : EventArgs
	{
		/// <summary>
		/// 選択軸変更イベント引数
		/// </summary>
		/// <param name="oldAxis">変更前の選択軸</param>
		/// <param name="newAxis">変更後の選択軸（なしの場合 null）</param>
		public AxisChangedEventArgs(AxisManager oldAxis, AxisManager newAxis)
		{
			this.ChangedAxis = newAxis;
		}

		/// <summary>
		/// 変更後の選択軸
		/// </summary>
		public AxisManager ChangedAxis { get; private set; }
	}
}
