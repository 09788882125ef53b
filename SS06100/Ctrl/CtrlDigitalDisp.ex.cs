/*
 * Shows one digital trace channel: a check box that turns the channel's trace on or off, a colour
 * button, the parameter name and a value text box. Changed_Parameter loads the channel's state
 * from the shared ChannelSelect and ChannelInfo tables. The check box writes its state back into
 * the ChannelInfo row and raises Channel_VisibledChanged, and a colour picked in the dialog raises
 * ChannelColorChanged. Clone builds a copy over the same tables for printing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06100.Ctrl
{
	[ToolboxItem(false)]
	internal partial class CtrlDigitalDisp : UserControl, ITraceMeasure, ICloneable
	{
		//============================================================
		//------------------------------------------------------------
		internal CtrlDigitalDisp(
			DSTraceInfo.ChannelSelectDataTable chSelectTable, DSTraceInfo.ChannelInfoDataTable chInfoTable)
		{
			InitializeComponent();
			tblCHSel = chSelectTable;
			tblCHInfo = chInfoTable;
			// The check box handler is wired in InitializeComponent; only the colour button is
			// wired here.
			lblColor.Click += new EventHandler(lblColor_Click);
		}

		//============================================================
		//------------------------------------------------------------
		internal ControlDispType CtrlType
		{
			set
			{
				// Only ControlDispType.None hides the value title and text; any other type shows
				// them.
				lblValueTitle.Visible = (value != ControlDispType.None);
				txtValue.Visible = (value != ControlDispType.None);
			}
		}

		//============================================================
		//------------------------------------------------------------
		internal bool ChannelEffectived
		{
			get
			{
				return chkEffective.Checked;
			}
			set
			{
				// Changing Checked fires chkEffective_CheckedChanged, which updates the
				// ChannelInfo row and raises Channel_VisibledChanged.
				chkEffective.Checked = value;
			}
		}

		//============================================================
		//------------------------------------------------------------
		public event EventHandler<ChannelDisplaydArgs> Channel_VisibledChanged;
		public event EventHandler ChannelColorChanged;
		public Color ChannelColor
		{
			get
			{
				return lblColor.BackColor;
			}
			set
			{
				// The event is raised only when the colour really changes, so setting the same
				// colour is silent.
				if (!lblColor.BackColor.Equals(value))
				{
					lblColor.BackColor = value;
					if (ChannelColorChanged != null)
					{
						ChannelColorChanged(this, new EventArgs());
					}
				}
			}
		}

		//#############################################################
		//*************************************************************
		#region ICloneable メンバ

		public object Clone()
		{
			CtrlDigitalDisp digital = new CtrlDigitalDisp(tblCHSel, tblCHInfo);
			digital.Dock = this.Dock;
			// The channel must be set before Changed_Parameter, which looks up rows by it; the
			// effective flag is copied afterwards so it overrides the state Changed_Parameter read
			// from the table.
			digital.CH = channel;
			digital.ChannelColor = this.ChannelColor;
			digital.Changed_Parameter();
			digital.ChannelEffectived = this.ChannelEffectived;
			digital.CtrlType = ControlDispType.Print;
			return digital;
		}

		#endregion

		//#############################################################
		//*************************************************************
		#region ITraceMeasure メンバ

		public Channel CH 
		{
			get
			{
				return channel;
			}
			set
			{
				channel = value;
				// Channel numbers are offset: e.g. a channel value of 0x80 is shown as 1.
				lblChannel.Text = string.Format(lblChannel.Text, (int)channel - 0x7F);
			}
		}

		//============================================================
		//------------------------------------------------------------
		public object Value1
		{
			get
			{
				// Returns the displayed text string, not a decimal.
				return txtValue.Text;
			}
			set
			{
				if (value == null)
				{
					txtValue.Text = string.Empty;
					return;
				}
				txtValue.Text = ((decimal)value).ToString();
			}
		}

		//============================================================
		//------------------------------------------------------------
		public object Value2
		{
			get
			{
				// This control has a single value; the second slot always reads null and ignores
				// writes.
				return null;
			}
			set
			{
			}

		}
		#endregion

		//============================================================
		//------------------------------------------------------------
		internal void Changed_Parameter()
		{
			DSTraceInfo.ChannelSelectRow rowChSel = tblCHSel.SelectChannelSelectRow(channel);

			// A channel with no parameter code is disabled and its fields cleared; otherwise the
			// check box is loaded from the channel's ChannelInfo row.
			Enabled = !rowChSel.IsValueNull();

			if (rowChSel.IsValueNull())
			{
				chkEffective.Checked = false;
				txtParameter.Text = string.Empty;
				txtValue.Text = string.Empty;
			}
			else
			{
				DSTraceInfo.ChannelInfoRow rowChInfo = tblCHInfo.SelectChannelInfoRow(channel);
				chkEffective.Checked = rowChInfo.ChannelVisible;
				txtParameter.Text = rowChSel.NM_Value;
				// The value box is emptied in both branches, so any shown measurement is cleared
				// on a parameter change.
				txtValue.Text = string.Empty;
			}
		}

		//============================================================
		//------------------------------------------------------------
		private void chkEffective_CheckedChanged(object sender, EventArgs e)
		{
			DSTraceInfo.ChannelInfoRow r = tblCHInfo.SelectChannelInfoRow(channel);
			// Writes into the shared ChannelInfo table before notifying listeners, so handlers
			// already see the new state.
			r.ChannelVisible = chkEffective.Checked;
			if (Channel_VisibledChanged != null)
			{
				Channel_VisibledChanged(this, new ChannelDisplaydArgs(channel, chkEffective.Checked));
			}
		}

		//============================================================
		//------------------------------------------------------------
		private void lblColor_Click(object sender, EventArgs e)
		{
			Control ctl = (Control)sender;
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.AnyColor = true;
				dialog.Color = ctl.BackColor;
				// Only OK applies the colour, through ChannelColor so ChannelColorChanged is
				// raised if it differs.
				DialogResult result = dialog.ShowDialog(this);
				if (result == DialogResult.OK)
				{
					ChannelColor = dialog.Color;
				}
			}
		}

		//#############################################################
		//*************************************************************
		#region member variable

		Channel channel;

		DSTraceInfo.ChannelSelectDataTable tblCHSel;
		DSTraceInfo.ChannelInfoDataTable tblCHInfo;
		#endregion
	}
}
