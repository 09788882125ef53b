/*
 * Lays out a borderless, white form holding a snapshot of one measurement (IDs, date, analyzer and
 * graph settings, two cursor readouts, graph image, comment) for printing, preview or clipboard
 * output. The constructor fills every control from a single SS06300ClsPrintInfo, and PrintControl
 * then returns pnlMain, resized, so callers render that panel rather than the form itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS06300.PrintManager
{
    internal partial class FrmPrint : Form
    {
        internal enum PrintType
        {
            Preview,
            Print,
            ClipBord
        }

        internal FrmPrint(SS06300ClsPrintInfo pinfo)
        {
            this.Size = Size.Empty;
            InitializeComponent();
            // The second assignment overrides whatever size InitializeComponent applied from
            // resources, keeping the host form itself zero-sized.
            this.Size = Size.Empty;

            // TCursorColors must hold at least two entries: index 0 colors cursor T1, index 1
            // cursor T2.
            this.lblT1Color.BackColor = ApplicationSettingsManager.Instance.TCursorColors[0];
            this.lblT2Color.BackColor = ApplicationSettingsManager.Instance.TCursorColors[1];

            this.Set_Controls(pinfo);
        }

        internal Control PrintControl(PrintType type)
        {
            // Every branch currently gives the same 748 x 1030 panel size.
            switch (type)
            {
                case PrintType.ClipBord:
                    this.pnlMain.Size = new System.Drawing.Size(748, 1030);
                    break;
                case PrintType.Preview:
                    this.pnlMain.Size = new System.Drawing.Size(748, 1030);
                    break;
                default:
                    this.pnlMain.Size = new System.Drawing.Size(748, 1030);
                    break;
            }
            return this.pnlMain;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.DesignMode)
            {
                return;
            }

            // Skipped at design time so the font adjustment only runs in the live application.
            this.ResetFontFamilyKnowns();
        }

        private void Set_Controls(SS06300ClsPrintInfo pinfo)
        {
            // 接続情報
            this.txtAmpID.Text = pinfo.AmpID;
            this.txtMotorID.Text = pinfo.MotorID;
            // "G" yields the current culture's short date plus long time.
            this.lblMeasureDate.Text = pinfo.MeasureDate.ToString("G");

            // システムアナライザ設定
            this.grpSysAnSettings.Controls.AddRange(pinfo.SysAnSettings);
            // 開ループパラメータモニター
            this.grpOpeLoopPrmMonitor.Controls.AddRange(pinfo.OpeLoopPrmMonitor);
            // グラフ設定
            this.grpGraphSettings.Controls.AddRange(pinfo.GraphSetting);

            // グラフ操作
            this.chkAxisTCursor.Checked = pinfo.AxisTCursor;
            this.hScrlT1.Maximum = pinfo.AxisT1Max;
            this.hScrlT1.Minimum = pinfo.AxisT1Min;
            // Value must lie within Minimum..Maximum, otherwise the setter throws, so the bounds
            // are set first.
            this.hScrlT1.Value = pinfo.AxisT1Val;
            this.txtT1Hz.Text = pinfo.T1Hz;
            this.txtT1Gain.Text = pinfo.T1Gain;
            this.txtT1Phase.Text = pinfo.T1Phase;
            this.hScrlT2.Maximum = pinfo.AxisT2Max;
            this.hScrlT2.Minimum = pinfo.AxisT2Min;
            this.hScrlT2.Value = pinfo.AxisT2Val;
            this.txtT2Hz.Text = pinfo.T2Hz;
            this.txtT2Gain.Text = pinfo.T2Gain;
            this.txtT2Phase.Text = pinfo.T2Phase;
            this.txtTorqueRatio.Text = pinfo.TorqueRatio.ToString();

            // グラフ
            this.picGraph.Image = pinfo.GraphBitmap;
            // コメント
            this.txtComment.Text = pinfo.Comment;

        }
    }
}
