/*
 * Shows one analog trace channel in the display panel as a visibility box, the parameter name, a
 * colour button, range and offset spin boxes, an Auto button and two cursor-value labels.
 * Changed_Parameter rebuilds the row from the channel-select and channel-info tables, taking the
 * spin-box limits and decimals from the channel's data type. The loading flag keeps that rebuild
 * from firing the change handlers. User edits to visibility, range and offset are written straight
 * into the channel's info row and then raised as events that carry the channel. CH has to be set
 * and Changed_Parameter called before the row shows data, and Clone repeats those steps for a
 * print copy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06100.Ctrl
{
	/// <summary>
	/// アナログCH 表示情報（表示有無・パラメータ名・色・表示レンジ・オフセット・カーソル値）。
	/// CtrlDigitalDisp のアナログ版。レンジとオフセットはチャンネル情報テーブルに書き込む。
	/// </summary>
	[ToolboxItem(false)]
	internal class CtrlAnalogDisp : UserControl, ITraceMeasure, ICloneable
	{
		public event EventHandler<ChannelDisplaydArgs> Channel_VisibledChanged;
		public event EventHandler<ChannelDisplaydArgs> ChannelRange_ValueChanged;
		public event EventHandler<ChannelDisplaydArgs> ChannelOffset_ValueChanged;
		public event EventHandler<ChannelDisplaydArgs> AutoRange_CheckedChanged;
		public event EventHandler ChannelColorChanged;

		private readonly CheckBox chkEffective = new CheckBox();
		private readonly Label lblChannel = new Label();
		private readonly TextBox txtParameter = new TextBox();
		private readonly Button lblColor = new Button();
		private readonly NumericUpDown nudRange = new NumericUpDown();
		private readonly NumericUpDown nudOffset = new NumericUpDown();
		private readonly CheckBox chkAutoRange = new CheckBox();
		private readonly ExtDecimalHexaLabel lblValue1 = new ExtDecimalHexaLabel();
		private readonly ExtDecimalHexaLabel lblValue2 = new ExtDecimalHexaLabel();
		private readonly DSTraceInfo.ChannelSelectDataTable tblCHSel;
		/// <summary>
		/// Shared with the owner and with clones; the change handlers write into rows of the info
		/// table.
		/// </summary>
		private readonly DSTraceInfo.ChannelInfoDataTable tblCHInfo;
		private Channel channel;
		/// <summary>
		/// True while Changed_Parameter fills the controls, so the handlers neither write into the
		/// table nor raise events.
		/// </summary>
		private bool loading;

		internal CtrlAnalogDisp(DSTraceInfo.ChannelSelectDataTable chSelectTable, DSTraceInfo.ChannelInfoDataTable chInfoTable)
		{
			tblCHSel = chSelectTable;
			tblCHInfo = chInfoTable;
			this.Height = 48;
			chkEffective.SetBounds(2, 4, 16, 16);
			lblChannel.SetBounds(20, 4, 34, 16);
			txtParameter.SetBounds(56, 2, 150, 20);
			txtParameter.ReadOnly = true;
			lblColor.SetBounds(210, 2, 24, 20);
			nudRange.SetBounds(20, 26, 80, 20);
			nudOffset.SetBounds(104, 26, 80, 20);
			chkAutoRange.SetBounds(188, 26, 50, 20);
			chkAutoRange.Text = "Auto";
			chkAutoRange.Appearance = Appearance.Button;
			lblValue1.SetBounds(240, 4, 80, 16);
			lblValue2.SetBounds(240, 26, 80, 16);
			this.Controls.AddRange(new Control[] { chkEffective, lblChannel, txtParameter, lblColor, nudRange, nudOffset, chkAutoRange, lblValue1, lblValue2 });

			// Each handler below first updates the channel's info row, when one exists, and then
			// notifies listeners.
			chkEffective.CheckedChanged += (s, e) => {
				if (loading) { return; }
				var r = tblCHInfo.SelectChannelInfoRow(channel);
				if (r != null) { r.ChannelVisible = chkEffective.Checked; }
				if (Channel_VisibledChanged != null) { Channel_VisibledChanged(this, new ChannelDisplaydArgs(channel, chkEffective.Checked)); }
			};
			nudRange.ValueChanged += (s, e) => {
				if (loading) { return; }
				var r = tblCHInfo.SelectChannelInfoRow(channel);
				if (r != null) { r.Range = nudRange.Value; }
				if (ChannelRange_ValueChanged != null) { ChannelRange_ValueChanged(this, new ChannelDisplaydArgs(channel, ChannelDisplaydArgs.ValueType.Range, nudRange.Value)); }
			};
			nudOffset.ValueChanged += (s, e) => {
				if (loading) { return; }
				var r = tblCHInfo.SelectChannelInfoRow(channel);
				if (r != null) { r.Offset = nudOffset.Value; }
				if (ChannelOffset_ValueChanged != null) { ChannelOffset_ValueChanged(this, new ChannelDisplaydArgs(channel, ChannelDisplaydArgs.ValueType.Offset, nudOffset.Value)); }
			};
			chkAutoRange.CheckedChanged += (s, e) => {
				// Only the change to checked is reported; unchecking the Auto button raises
				// nothing.
				if (loading || !chkAutoRange.Checked) { return; }
				if (AutoRange_CheckedChanged != null) { AutoRange_CheckedChanged(this, new ChannelDisplaydArgs(channel)); }
			};
			lblColor.Click += (s, e) => {
				using (var dialog = new ColorDialog()) {
					dialog.AnyColor = true;
					dialog.Color = lblColor.BackColor;
					// Goes through ChannelColor, so ChannelColorChanged fires only if the colour
					// really changed.
					if (dialog.ShowDialog(this) == DialogResult.OK) { ChannelColor = dialog.Color; }
				}
			};
		}

		/// <summary>値欄の表示（None で値欄を隠す）</summary>
		internal ControlDispType CtrlType
		{
			set
			{
				lblValue1.Visible = (value != ControlDispType.None);
				lblValue2.Visible = (value != ControlDispType.None);
			}
		}

		/// <summary>チャンネル選択パラメータ表（選択パラメータのデータ長・小数点以下桁数を引く）</summary>
		internal DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable TBLExt400AddressList_ChannelSelPrm { get; set; }

		/// <summary>自動レンジが選ばれているか</summary>
		internal bool IsRangeAuto { get { return chkAutoRange.Checked; } }

		/// <summary>表示レンジ（範囲に収める）</summary>
		internal decimal Range
		{
			get { return nudRange.Value; }
			// Clamps to the current limits, so with limits of 0.01 to 327.67 a value of 500
			// becomes 327.67.
			set { nudRange.Value = Math.Max(nudRange.Minimum, Math.Min(nudRange.Maximum, value)); }
		}

		internal decimal OffsetMax { get { return nudOffset.Maximum; } }
		internal decimal OffsetMin { get { return nudOffset.Minimum; } }
		internal decimal OffsetValue
		{
			// Clamped to the offset spin box limits in the same way as Range.
			set { nudOffset.Value = Math.Max(nudOffset.Minimum, Math.Min(nudOffset.Maximum, value)); }
		}

		public Color ChannelColor
		{
			get { return lblColor.BackColor; }
			set
			{
				if (!lblColor.BackColor.Equals(value))
				{
					lblColor.BackColor = value;
					if (ChannelColorChanged != null) { ChannelColorChanged(this, EventArgs.Empty); }
				}
			}
		}

		public ExtDecimalHexaLabel.DecimalHexaType Value1DisplayType { set { lblValue1.DisplayType = value; } }
		public ExtDecimalHexaLabel.DecimalHexaType Value2DisplayType { set { lblValue2.DisplayType = value; } }

		/// <summary>マウスホイールでレンジを拡縮する（1 段で 2 倍 / 1/2）。</summary>
		public void RangeZoom(int zoomCount)
		{
			// A disabled row, which has no channel parameter, ignores the wheel, and a count of
			// zero changes nothing.
			if (!this.Enabled || zoomCount == 0) { return; }
			decimal next = nudRange.Value;
			// Each step doubles or halves the range: 10 with zoomCount 2 becomes 40, 10 with -1
			// becomes 5, and the Range setter then clamps the result.
			for (int i = 0; i < Math.Abs(zoomCount); i++) { next = zoomCount > 0 ? next * 2 : next / 2; }
			this.Range = next;
		}

		public object Clone()
		{
			// The copy shares both tables, takes the channel, colour and parameter table, and
			// rebuilds its controls from the tables; Print mode keeps its value labels visible.
			var analog = new CtrlAnalogDisp(tblCHSel, tblCHInfo);
			analog.Dock = this.Dock;
			analog.TBLExt400AddressList_ChannelSelPrm = this.TBLExt400AddressList_ChannelSelPrm;
			analog.CH = channel;
			analog.ChannelColor = this.ChannelColor;
			analog.Changed_Parameter();
			analog.CtrlType = ControlDispType.Print;
			return analog;
		}

		public Channel CH
		{
			get { return channel; }
			set
			{
				channel = value;
				lblChannel.Text = "CH" + channel.GetNo();
			}
		}

		public object Value1
		{
			get { return lblValue1.Text; }
			// Any numeric input is shown in decimal form, and null clears the label.
			set { lblValue1.Text = value == null ? string.Empty : Convert.ToDecimal(value).ToString(); }
		}

		public object Value2
		{
			get { return lblValue2.Text; }
			set { lblValue2.Text = value == null ? string.Empty : Convert.ToDecimal(value).ToString(); }
		}

		/// <summary>チャンネル選択・情報テーブルから表示を作り直す。</summary>
		internal void Changed_Parameter()
		{
			var rowChSel = tblCHSel.SelectChannelSelectRow(channel);
			// The row stays enabled only when a select row exists and its Value is not null.
			this.Enabled = rowChSel != null && !rowChSel.IsValueNull();
			loading = true;
			try
			{
				lblValue1.Text = lblValue2.Text = string.Empty;
				// A disabled row is cleared and keeps its old spin-box limits.
				if (!this.Enabled)
				{
					chkEffective.Checked = false;
					txtParameter.Text = string.Empty;
					return;
				}
				// データ型と小数点以下桁数：直接アドレス（FF）は行から、選択パラメータは選択パラメータ表から
				BytesLength type = BytesLength.Byte4_OnSign;
				int decimals = 0;
				if (rowChSel.Value == "FF")
				{
					type = BytesLengthExtensions.FromHex(rowChSel.DataType);
					decimals = rowChSel.PointUnderLen;
				}
				else if (TBLExt400AddressList_ChannelSelPrm != null)
				{
					// A selected parameter stores its ID as hex text, so "0A" matches ParamID 10.
					byte id = Convert.ToByte(rowChSel.Value, 16);
					var prm = TBLExt400AddressList_ChannelSelPrm.FirstOrDefault(r => r.ParamID == id);
					if (prm != null)
					{
						type = BytesLengthExtensions.FromLength((int)prm.DataLen, SS06000Util.IsChannelDataSigned(prm));
						decimals = prm.PointUnderLen;
					}
				}
				// With 2 decimals the scale is 100, so a type whose maximum is 32767 gives a range
				// of 0.01 to 327.67 and an offset of -327.67 to 327.67.
				decimal scale = (decimal)Math.Pow(10, decimals);
				decimal max = type.GetMaxValue() / scale;
				// Limits and decimals are set before Range and OffsetValue load, so the stored
				// values are clamped to the new limits. Changing a limit can also move a spin box
				// value, and the loading flag keeps that out of the table.
				nudRange.DecimalPlaces = nudOffset.DecimalPlaces = decimals;
				nudRange.Minimum = 1m / scale;
				nudRange.Maximum = max;
				nudOffset.Minimum = -max;
				nudOffset.Maximum = max;
				txtParameter.Text = rowChSel.IsNM_ValueNull() ? string.Empty : rowChSel.NM_Value;
				var rowChInfo = tblCHInfo.SelectChannelInfoRow(channel);
				// Without an info row, visibility, range and offset keep whatever the controls
				// held before.
				if (rowChInfo != null)
				{
					chkEffective.Checked = rowChInfo.ChannelVisible;
					this.Range = rowChInfo.Range;
					this.OffsetValue = rowChInfo.Offset;
				}
			}
			finally
			{
				// Cleared in finally, so an exception during loading does not leave every handler
				// suppressed.
				loading = false;
			}
		}
	}
}
