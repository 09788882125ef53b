/*
 * Carries one offset change for analog channels: whether all channels changed, which channel
 * changed, and the new offset value, all set through the public constructor.
 */
using CalvaVik.SetupSystem.SS06000;
using System;

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Parts
{
	/// <summary>
	/// Оffset値を変更した時のイベント引数クラス
	/// </summary>
	public class AnalogChChangingEventArgs : EventArgs
	{
		public bool AllChanged;
		public Channel ChangedCH;
		public decimal ChangedOffset;

		public AnalogChChangingEventArgs(bool allChanged, Channel ch, decimal offset)
		{
			AllChanged = allChanged;
			ChangedCH = ch;
			ChangedOffset = offset;
		}

		private AnalogChChangingEventArgs()
		{
		}
	}
}
