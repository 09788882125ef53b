/*
 * A user control that shows one analog trace channel: its color, axis number and name, parameter
 * name, unit, and two measured values. Changed_Parameter reads the channel's trace setting and
 * chooses the data type, decimal places and display base for both value labels. The Value1 and
 * Value2 setters store each value and draw it only while the control and that value's flag are
 * enabled; the value flag setters and OnEnabledChanged redraw the stored values later. CH must be
 * set before Changed_Parameter, because the color lookup and the row lookup both use the channel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;
using static CalvaVik.SetupSystem.SS00080.DSAmpInfo;
using CalvaVik.SetupSystem.SS06000;
using static CalvaVik.SetupSystem.SS06000.Data.DSTraceInfo;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS00070;
using DataType = CalvaVik.SetupSystem.SS00020.DataType;

namespace CalvaVik.SetupSystem.SS06200.Ctrl {
	[ToolboxItem( false )]
	public class CtrlAnalogValue : UserControl, ITraceMeasure {
		
		/// <summary>
		/// Set only through ITraceMeasure.CH. Changed_Parameter indexes the color table and the
		/// select table with it.
		/// </summary>
		private CalvaVik.SetupSystem.SS06000.Channel channel;
		/// <summary>
		/// The last value passed to Value1, either null or a boxed decimal. It is kept while the
		/// label is blank.
		/// </summary>
		private Object objVal1;
		private Object objVal2;

		/// <summary>
		/// Both flags start true, so the control is enabled until one of them is cleared.
		/// </summary>
		private bool isChannelVisible = true;
		private bool isActiveVisible = true;
		private bool isValue1Enabled = true;
		private bool isValue2Enabled = true;

		#region コンストラクト
		internal CtrlAnalogValue() {
			InitializeComponent();
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// Enabled follows this flag only while IsActiveVisible is true; otherwise Enabled is left
		/// unchanged.
		/// </summary>
		internal bool IsChannelVisible {
			set {
				this.isChannelVisible = value;

				if (this.isActiveVisible == false) {
					return;
				}

				base.Enabled = this.isChannelVisible;
			}
		}
		/// <summary>
		/// Enabled follows this flag only while IsChannelVisible is true; otherwise Enabled is left
		/// unchanged.
		/// </summary>
		internal bool IsActiveVisible {
			set {
				this.isActiveVisible = value;
				
				if (this.isChannelVisible == false) {
					return;
				}
				
				base.Enabled = this.isActiveVisible;
			}
		}
		/// <summary>
		/// Disabling blanks the label but keeps objVal1, so enabling again redraws the stored
		/// value.
		/// </summary>
		internal bool IsValue1Enabled {
			set {
				this.isValue1Enabled = value;

				// While the whole control is disabled, only the flag is stored; OnEnabledChanged
				// applies it once the control is enabled again.
				if (base.Enabled == false) {
					return;
				}

				this.lblValue01.Enabled = this.isValue1Enabled;
				this.dhlValue01.Enabled = this.isValue1Enabled;

				if (this.isValue1Enabled == false) {
					this.dhlValue01.Text = String.Empty;
				}
				else {
					if (this.objVal1 == null) {
						this.dhlValue01.Text = String.Empty;
					}
					else {
						// The cast needs a boxed decimal. The label formats it using the DataType,
						// UnderLen and DisplayType set by Changed_Parameter.
						this.dhlValue01.Value = (Decimal)this.objVal1;
					}
				}
			}
		}
		/// <summary>
		/// Works like IsValue1Enabled, for the second label pair and objVal2.
		/// </summary>
		internal bool IsValue2Enabled {
			set {
				this.isValue2Enabled = value;

				if (base.Enabled == false) {
					return;
				}

				this.lblValue02.Enabled = this.isValue2Enabled;
				this.dhlValue02.Enabled = this.isValue2Enabled;

				if (this.isValue2Enabled == false) {
					this.dhlValue02.Text = String.Empty;
				}
				else {
					if (this.objVal2 == null) {
						this.dhlValue02.Text = String.Empty;
					}
					else {
						this.dhlValue02.Value = (Decimal)this.objVal2;
					}
				}
			}
		}

		#endregion


		#region プロパティ(ITraceMeasure)
		Channel ITraceMeasure.CH {
			get { return this.channel; }
			set {
				// Only the first call can change the label, because formatting uses up the
				// placeholder.
				this.channel = value;
				// The label text supplies the {0} placeholder, which is filled with the 1-based
				// channel number, e.g. channel 0 shows "1".
				this.lblScrollChannel.Text = String.Format(this.lblScrollChannel.Text, (int)value + 1);
			}
		}
		object ITraceMeasure.Value1 {
			get {
				// A blank label reads as null even when a value is stored, e.g. while the control
				// or the value is disabled.
				if (this.dhlValue01.Text.Length == 0) {
					return null;
				}
				// Whenever the label shows text, objVal1 was set as a non-null decimal.
				return (Decimal)this.objVal1;
			}
			set {
				// Stored even when hidden, so OnEnabledChanged or IsValue1Enabled can show it
				// later.
				this.objVal1 = value;

				// The value is not drawn here; OnEnabledChanged already blanked the label.
				if (base.Enabled == false) {
					return;
				}

				if (this.isValue1Enabled == false) {
					return;
				}

				if (this.objVal1 == null) {
					this.dhlValue01.Text = String.Empty;
				}
				else {
					this.dhlValue01.Value = (Decimal)this.objVal1;
				}
			}
		}
		object ITraceMeasure.Value2 {
			get {
				if (this.dhlValue02.Text.Length == 0) {
					return null;
				}
				return (Decimal)this.objVal2;
			}
			set {
				// Stored even when hidden, so OnEnabledChanged or IsValue2Enabled can show it
				// later.
				this.objVal2 = value;

				if (base.Enabled == false) {
					return;
				}

				if (this.isValue2Enabled == false) {
					return;
				}

				if (this.objVal2 == null) {
					this.dhlValue02.Text = String.Empty;
				}
				else {
					this.dhlValue02.Value = (Decimal)this.objVal2;
				}
			}
		}

		#endregion

		#region プロパティ(トレース測定中)
		/// <summary>
		/// Reports the base that Changed_Parameter chose, so callers can read the value in that
		/// base.
		/// </summary>
		public ExtDecimalHexaLabel.DecimalHexaType Value1DisplayType {
			get {
				return this.dhlValue01.DisplayType;
			}
		}
		public ExtDecimalHexaLabel.DecimalHexaType Value2DisplayType {
			get {
				return this.dhlValue02.DisplayType;
			}
		}
		#endregion

		#region イベントハンドラ
		/// <summary>
		/// Reloads the display from the channel's trace setting. With no row or no value, the
		/// fields are cleared and the control is disabled.
		/// </summary>
		internal void Changed_Parameter( SS06000.Data.DSTraceInfo.AxisInfoDataTable tblAxis, SS06000.Data.DSTraceInfo.ChannelSelectDataTable tblChannelSelect, ClsReferenceTables tables ) {
			// The color table is indexed by the channel's numeric value.
			this.lblColor.BackColor = ApplicationSettingsManager.Instance.AnalogColors[(int)this.channel];

			// A missing row or a null Value means no parameter is selected for this channel.
			ChannelSelectRow row = tblChannelSelect.SelectChannelSelectRow(this.channel);
			if (row == null || row.IsValueNull()) {
				this.Init_Contorl();
				base.Enabled = false;
				return;
			}

			// Set directly, regardless of IsChannelVisible and IsActiveVisible.
			base.Enabled = true;

			// The axis row is found from the select row's AxisNo.
			AxisInfoRow axisRow = tblAxis.SelectAxisInfoRow(row.AxisNo);
			this.txtAxisNo.Text = axisRow.AxisNo;
			this.txtAxisNM.Text = axisRow.AxisNM;
			// These are defaults; both branches below overwrite dataType and underLen.
			DataType dataType = DataType.Short;
			String unit = String.Empty;
			int underLen = 0;
			//FF選択時
			if (!row.Value.Equals("FF")) { //FF以外の時
				// The code is parsed as hex, so "1A" becomes 26.
				EXT_TBL_400_AddressList_ChannelSelPrmRow row400 = SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(
					tables.GetExtTBL400(axisRow.AxisNo),
					axisRow.AmpID,
					Convert.ToByte(row.Value, 16));
				bool isSigned = true;
				// Only code "02" is unsigned.
				if (row400.DataTypeCode.Equals("02")) {
					isSigned = false;
				}
				// The number of digits after the decimal point, applied to both labels below.
				underLen = row400.PointUnderLen;
				// Any length other than 1, 2 or 4 is treated as 8 bytes.
				switch (row400.DataLen) {
					// Example: a DataLen of 2 with code "02" becomes UShort, and one with code
					// "01" becomes Short.
					case 1://1byte
						if (isSigned) { dataType = DataType.SByte; } else { dataType = DataType.Byte; }
						break;
					case 2://2byte
						if (isSigned) { dataType = DataType.Short; } else { dataType = DataType.UShort; }
						break;
					case 4://4byte
						if (isSigned) { dataType = DataType.Int; } else { dataType = DataType.UInt; }
						break;
					default://8byte
						if (isSigned) { dataType = DataType.Long; } else { dataType = DataType.ULong; }
						break;
				}
				unit = row400.Unit;
				// Codes 01, 02, 80 and 81 display in decimal, and every other code in hex.
				if (row400.DataTypeCode.Equals("02") || row400.DataTypeCode.Equals("01")
					|| row400.DataTypeCode.Equals("80") || row400.DataTypeCode.Equals("81")) {
					this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
					this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
				}
				else {
					this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
					this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
				}
			}
			else {//FFの時
				// Decimal places come from the select row in this branch.
				underLen = row.PointUnderLen;
				// Code 8 maps to UDWORD. Code 7 and codes above 8 fall to UDDWORD.
				switch (Convert.ToByte(row.DataType, 16)) {
					case 0:
						dataType = DataType.SByte;
						break;
					case 1:
						dataType = DataType.Byte;
						break;
					case 2:
						dataType = DataType.Short;
						break;
					case 3:
						dataType = DataType.UShort;
						break;
					case 4:
						dataType = DataType.Int;
						break;
					case 5:
						dataType = DataType.UInt;
						break;
					case 6:
						dataType = DataType.Long;
						break;
					case 8:
						dataType = DataType.UInt;
						break;
					default:
						dataType = DataType.ULong;
						break;
				}
				// No unit is shown for this branch.
				unit = String.Empty;
				// Codes 6 and above display in hex, lower codes in decimal.
				if (Convert.ToByte(row.DataType, 16) >= 6) {
					this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
					this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
				}
				else {
					this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
					this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
				}
			}

			//設定されたデータ種別等を値表示用に適用
			this.dhlValue01.DataType = dataType;
			this.dhlValue01.UnderLen = underLen;
			this.dhlValue02.DataType = dataType;
			this.dhlValue02.UnderLen = underLen;

			//トレースパラメータの変更をコントロールに反映する。
			this.txtParameter.Text = row.NM_Value;
			this.lblUnit.Text = unit;
		}

		/// <summary>
		/// Only the texts are cleared; objVal1, objVal2 and the color stay as they are.
		/// </summary>
		private void Init_Contorl() {
			this.txtAxisNo.Text = String.Empty;
			this.txtAxisNM.Text = String.Empty;
			this.txtParameter.Text = String.Empty;
			this.lblUnit.Text = String.Empty;
			this.dhlValue01.Text = String.Empty;
			this.dhlValue02.Text = String.Empty;
		}
		#endregion

		/// <summary>
		/// Disabling blanks both values. Enabling replays both value flags, so the stored values
		/// reappear.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e) {
			base.OnEnabledChanged(e);

			// The stored values are kept, so enabling the control again can redraw them.
			if (base.Enabled == false) {
				this.dhlValue01.Text = String.Empty;
				this.dhlValue02.Text = String.Empty;
			}
			else {
				// Reassigning through the setters sets the labels' enabled state again and redraws
				// the stored values.
				this.IsValue1Enabled = this.isValue1Enabled;
				this.IsValue2Enabled = this.isValue2Enabled;

			}
		}

		#region コンポーネント デザイナで生成されたコード

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblScrollChannel;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.Label lblValue01;
		private System.Windows.Forms.Label lblValue02;
		private System.Windows.Forms.TextBox txtParameter;
		private System.Windows.Forms.TextBox txtAxisNo;
		private System.Windows.Forms.TextBox txtAxisNM;
		private ExtDecimalHexaLabel dhlValue01;
		private ExtDecimalHexaLabel dhlValue02;

		/// <summary>
		/// Only the components container is disposed here; the base class handles the child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each child's text and layout come from the resources. CH later fills in the placeholder
		/// in lblScrollChannel's text.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAnalogValue));
			this.lblScrollChannel = new System.Windows.Forms.Label();
			this.lblColor = new System.Windows.Forms.Label();
			this.lblUnit = new System.Windows.Forms.Label();
			this.lblValue01 = new System.Windows.Forms.Label();
			this.lblValue02 = new System.Windows.Forms.Label();
			this.txtParameter = new System.Windows.Forms.TextBox();
			this.txtAxisNo = new System.Windows.Forms.TextBox();
			this.txtAxisNM = new System.Windows.Forms.TextBox();
			this.dhlValue02 = new ExtDecimalHexaLabel();
			this.dhlValue01 = new ExtDecimalHexaLabel();
			this.SuspendLayout();
			// 
			// lblScrollChannel
			// 
			this.lblScrollChannel.AccessibleDescription = null;
			this.lblScrollChannel.AccessibleName = null;
			resources.ApplyResources(this.lblScrollChannel, "lblScrollChannel");
			this.lblScrollChannel.Font = null;
			this.lblScrollChannel.ForeColor = System.Drawing.Color.Black;
			this.lblScrollChannel.Name = "lblScrollChannel";
			// 
			// lblColor
			// 
			this.lblColor.AccessibleDescription = null;
			this.lblColor.AccessibleName = null;
			resources.ApplyResources(this.lblColor, "lblColor");
			this.lblColor.BackColor = System.Drawing.Color.Red;
			this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColor.Font = null;
			this.lblColor.Name = "lblColor";
			// 
			// lblUnit
			// 
			this.lblUnit.AccessibleDescription = null;
			this.lblUnit.AccessibleName = null;
			resources.ApplyResources(this.lblUnit, "lblUnit");
			this.lblUnit.Font = null;
			this.lblUnit.Name = "lblUnit";
			// 
			// lblValue01
			// 
			this.lblValue01.AccessibleDescription = null;
			this.lblValue01.AccessibleName = null;
			resources.ApplyResources(this.lblValue01, "lblValue01");
			this.lblValue01.Font = null;
			this.lblValue01.ForeColor = System.Drawing.Color.Black;
			this.lblValue01.Name = "lblValue01";
			// 
			// lblValue02
			// 
			this.lblValue02.AccessibleDescription = null;
			this.lblValue02.AccessibleName = null;
			resources.ApplyResources(this.lblValue02, "lblValue02");
			this.lblValue02.Font = null;
			this.lblValue02.ForeColor = System.Drawing.Color.Black;
			this.lblValue02.Name = "lblValue02";
			// 
			// txtParameter
			// 
			this.txtParameter.AccessibleDescription = null;
			this.txtParameter.AccessibleName = null;
			resources.ApplyResources(this.txtParameter, "txtParameter");
			this.txtParameter.BackColor = System.Drawing.SystemColors.Control;
			this.txtParameter.BackgroundImage = null;
			this.txtParameter.Font = null;
			this.txtParameter.Name = "txtParameter";
			// 
			// txtAxisNo
			// 
			this.txtAxisNo.AccessibleDescription = null;
			this.txtAxisNo.AccessibleName = null;
			resources.ApplyResources(this.txtAxisNo, "txtAxisNo");
			this.txtAxisNo.BackColor = System.Drawing.SystemColors.Control;
			this.txtAxisNo.BackgroundImage = null;
			this.txtAxisNo.Font = null;
			this.txtAxisNo.Name = "txtAxisNo";
			// 
			// txtAxisNM
			// 
			this.txtAxisNM.AccessibleDescription = null;
			this.txtAxisNM.AccessibleName = null;
			resources.ApplyResources(this.txtAxisNM, "txtAxisNM");
			this.txtAxisNM.BackColor = System.Drawing.SystemColors.Control;
			this.txtAxisNM.BackgroundImage = null;
			this.txtAxisNM.Font = null;
			this.txtAxisNM.Name = "txtAxisNM";
			// 
			// dhlValue02
			// 
			this.dhlValue02.AccessibleDescription = null;
			this.dhlValue02.AccessibleName = null;
			resources.ApplyResources(this.dhlValue02, "dhlValue02");
			this.dhlValue02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dhlValue02.ContextMessage = "{0}進表示";
			this.dhlValue02.DataType = DataType.Int;
			this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
			this.dhlValue02.Font = null;
			this.dhlValue02.IsError = false;
			this.dhlValue02.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.dhlValue02.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.dhlValue02.Name = "dhlValue02";
			this.dhlValue02.TextX = "";
			this.dhlValue02.UnderLen = 0;
			// 
			// dhlValue01
			// 
			this.dhlValue01.AccessibleDescription = null;
			this.dhlValue01.AccessibleName = null;
			resources.ApplyResources(this.dhlValue01, "dhlValue01");
			this.dhlValue01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dhlValue01.ContextMessage = "{0}進表示";
			this.dhlValue01.DataType = DataType.Int;
			this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
			this.dhlValue01.Font = null;
			this.dhlValue01.IsError = false;
			this.dhlValue01.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.dhlValue01.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.dhlValue01.Name = "dhlValue01";
			this.dhlValue01.TextX = "";
			this.dhlValue01.UnderLen = 0;
			// 
			// CtrlAnalogValue
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.dhlValue02);
			this.Controls.Add(this.dhlValue01);
			this.Controls.Add(this.txtAxisNM);
			this.Controls.Add(this.txtAxisNo);
			this.Controls.Add(this.lblUnit);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.lblValue02);
			this.Controls.Add(this.lblValue01);
			this.Controls.Add(this.lblScrollChannel);
			this.Controls.Add(this.txtParameter);
			this.Font = null;
			this.Name = "CtrlAnalogValue";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
