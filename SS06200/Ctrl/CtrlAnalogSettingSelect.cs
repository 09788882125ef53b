/*
 * Lets the user pick one channel parameter from a bound table in a drop-down, shows the chosen
 * row's unit and exposes the choice as a two-digit hex ChannelParam. The table is wrapped in a
 * DataView whose row filter hides rows with DataLen of 8 or more unless 8-byte parameters are
 * allowed. ChangeDataTable binds and filters the view, the IsPossible8Byte setter refilters it,
 * and each selection change updates the unit label and raises Channel_ParameterChanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using static CalvaVik.SetupSystem.SS00080.DSAmpInfo;
using CalvaVik.SetupSystem.SS06000;
using static CalvaVik.SetupSystem.SS06000.Data.DSTraceInfo;
using CalvaVik.SetupSystem.SS06000.Util;


namespace CalvaVik.SetupSystem.SS06200.Ctrl {
	[ToolboxItem(false)]
	public class CtrlAnalogSettingSelect : UserControl, IParameterSettings {
		#region 定数
		/// <summary>
		/// The empty filter shows every row, while the DataLen filter keeps only rows whose DataLen
		/// is below 8.
		/// </summary>
		private readonly String NORMAL_FILTER = "";
		private readonly String DATALEN_FILTER = "DataLen < 8";
		#endregion

		#region イベント

		private EventHandler ce;
		public event EventHandler Channel_ParameterChanged {
			add { this.ce += value; }
			remove { this.ce -= value; }
		}

		#endregion

		//変数
		private bool isPossible8byte;

		internal CtrlAnalogSettingSelect(CalvaVik.SetupSystem.SS00080.DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tbl400) {
			InitializeComponent();
			this.ChangeDataTable(tbl400);
		}

		public void ChangeDataTable(EXT_TBL_400_AddressList_ChannelSelPrmDataTable tbl) {
			DataView dv = new DataView(tbl);

			this.cmbParameter.ValueMember = tbl.ParamIDColumn.ColumnName;
			this.cmbParameter.DisplayMember = tbl.DisplayNameStringColumn.ColumnName;
			this.cmbParameter.DataSource = dv;

			// This runs after DataSource is set because SetFilter does nothing while no view is
			// bound.
			this.SetFilter();

			this.cmbParameter.Clear();
			// The first item that remains after filtering is selected, and an empty view keeps no
			// selection.
			if (this.cmbParameter.Items.Count > 0) {
				this.cmbParameter.SelectedIndex = 0;
			}
		}
		
		#region プロパティ

		bool IParameterSettings.IsPossible8Byte {
			set {
				this.isPossible8byte = value;
				this.SetFilter();
			}
		}

		ChannelParam IParameterSettings.Parameter {
			get {
				ChannelParam cp = new ChannelParam();
				cp.InitValues();

				cp.HasUnknown = this.cmbParameter.IsError;

				// An unknown or empty selection returns the InitValues defaults unchanged.
				if (cp.HasUnknown) {
					return cp;
				}
				if (this.cmbParameter.SelectedValue == null || this.cmbParameter.SelectedValue.ToString().Length < 1) {
					return cp;
				}

				// SelectedValue holds the byte ParamID, so 10 becomes "0A".
				cp.Value = ((byte)this.cmbParameter.SelectedValue).ToString("X2");

				return cp;
			}
			set {
				// "FF" selects the first item instead of looking up a ParamID.
				if (value.Value.Equals("FF")) {
					this.cmbParameter.SelectedIndex = 0;
					return;
				}
				// The value is parsed as hex, so "0A" selects ParamID 10.
				this.cmbParameter.SelectedValue = Convert.ToByte(value.Value, 16);
			}
		}

		#endregion

		private void cmbParameter_SelectedIndexChanged(object sender, EventArgs e) {
			if (this.cmbParameter.SelectedValue == null) {
				return;
			}

			DataView dv = (DataView)this.cmbParameter.DataSource;
			// The row is looked up in the underlying table, not the filtered view, and the first
			// match is taken.
			EXT_TBL_400_AddressList_ChannelSelPrmRow row400 = (EXT_TBL_400_AddressList_ChannelSelPrmRow)
				dv.Table.Select(((EXT_TBL_400_AddressList_ChannelSelPrmDataTable)dv.Table).ParamIDColumn.ColumnName +
					" = '" + ((byte)this.cmbParameter.SelectedValue) + "'")[0];
			this.lblUnit.Text = "[" + row400.Unit + "]"; ;
			// The event is raised only after the unit label shows the new row's unit.
			if (ce != null) {
				ce(this, new EventArgs());
			}
		}
		
		private void SetFilter() {
			if (this.cmbParameter.DataSource == null) {
				return;
			}
			if ( isPossible8byte ) {
				( ( DataView ) this.cmbParameter.DataSource ).RowFilter = this.NORMAL_FILTER;
			}
			else {
				( ( DataView ) this.cmbParameter.DataSource ).RowFilter = this.DATALEN_FILTER;
			}
		}

		#region コンポーネント デザイナで生成されたコード

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblUnit;
		private ExtUnknownDropDownList cmbParameter;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAnalogSettingSelect));
			this.lblUnit = new System.Windows.Forms.Label();
			this.cmbParameter = new ExtUnknownDropDownList();
			this.SuspendLayout();
			// 
			// lblUnit
			// 
			resources.ApplyResources(this.lblUnit, "lblUnit");
			this.lblUnit.ForeColor = System.Drawing.Color.Black;
			this.lblUnit.Name = "lblUnit";
			// 
			// cmbParameter
			// 
			resources.ApplyResources(this.cmbParameter, "cmbParameter");
			this.cmbParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbParameter.FormattingEnabled = true;
			this.cmbParameter.IsError = false;
			this.cmbParameter.Name = "cmbParameter";
			this.cmbParameter.SelectedIndexChanged += new System.EventHandler(this.cmbParameter_SelectedIndexChanged);
			// 
			// CtrlAnalogSettingSelect
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmbParameter);
			this.Controls.Add(this.lblUnit);
			this.Name = "CtrlAnalogSettingSelect";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
