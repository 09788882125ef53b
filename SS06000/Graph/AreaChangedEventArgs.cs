/*
 * Carries a chart's visible area to event handlers: its X length, its Y extent above and below
 * zero, its X display position and the Y position of zero. Every value starts at 0, and each
 * property simply reads or writes its field with no checks.
 */
using System;

namespace CalvaVik.SetupSystem.SS06000.Graph
{
	/// <summary>
	/// 領域変更イベント
	/// </summary>
	public class AreaChangedEventArgs : EventArgs
	{
		/// <summary>波形時間，ｘ軸の長さ</summary>
		private decimal areaX = 0;
		/// <summary>波形出力値が正，ｙ軸の長さ</summary>
		private decimal areaYMax = 0;
		/// <summary>波形出力値が負，ｙ軸の長さ</summary>
		private decimal areaYMin = 0;
		/// <summary>波形時間，表示場所</summary>
		private decimal locationX = 0;
		/// <summary>波形出力値が0の位置</summary>
		private decimal locationY = 0;

		/// <summary>波形時間，ｘ軸の長さ</summary>
		public decimal AreaX
		{
			get { return areaX; }
			set { areaX = value; }
		}
		/// <summary>波形出力値が正，ｙ軸の長さ</summary>
		public decimal AreaYMax
		{
			get { return areaYMax; }
			set { areaYMax = value; }
		}
		/// <summary>波形出力値が負，ｙ軸の長さ</summary>
		public decimal AreaYMin
		{
			get { return areaYMin; }
			set { areaYMin = value; }
		}
		/// <summary>波形時間，表示場所</summary>
		public decimal LocationX
		{
			get { return locationX; }
			set { locationX = value; }
		}
		/// <summary>波形出力値が0の位置</summary>
		public decimal LocationY
		{
			get { return locationY; }
			set { locationY = value; }
		}
	}
}
