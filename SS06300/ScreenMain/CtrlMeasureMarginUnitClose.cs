/*
 * Shows a read-only value next to a legend label and caption, and Clone produces a copy carrying
 * the value text and docking.
 */
namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
	using System;
	using System.Windows.Forms;

	public partial class CtrlMeasureMarginUnitClose : UserControl, ICloneable
	{
		public CtrlMeasureMarginUnitClose()
		{
			InitializeComponent();
		}

		public string ValueText
		{
			get
			{
				return this.dDroopingValue.Text;
			}
			set
			{
				this.dDroopingValue.Text = value;
			}
		}

		public Label Legend
		{
			get
			{
				return this.dDroopingLegend;
			}
		}

		/// <summary>
		/// The copy gets its legend and layout from InitializeComponent; only Dock and the text are
		/// carried over.
		/// </summary>
		public object Clone()
		{
			return new CtrlMeasureMarginUnitClose()
			{
				Dock = this.Dock,
				ValueText = this.ValueText,
			};
		}
	}
}
