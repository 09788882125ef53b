/*
 * Carries which cursor moved and its new value to handlers of a cursor-move event; both properties
 * simply read or write their fields.
 */
using System;

namespace CalvaVik.SetupSystem.SS06000.Graph
{
	/// <summary>
	/// カーソル（上下左右）移動通知イベント
	/// </summary>
	public class CursorMovedEventArgs : EventArgs
	{
		/// <summary>移動するカーソル変数</summary>
		private TVCusors cur;
		/// <summary>移動後のカーソル値</summary>
		private decimal decNewPoint;

		/// <summary>移動するカーソル変数</summary>
		public TVCusors MoveCursor
		{
			get { return cur; }
			set { cur = value; }
		}
		/// <summary>移動後のカーソル値</summary>
		public decimal NewValue
		{
			get { return decNewPoint; }
			set { decNewPoint = value; }
		}
	}
}
