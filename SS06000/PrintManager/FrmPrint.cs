/*
 * Lays out a borderless print page from one ClsPrintInfo snapshot. The constructor builds the
 * designer controls, colours the four cursor swatches from application settings, then calls
 * Set_Controls once to copy every value into the controls. Set_Controls picks a Trace or non-Trace
 * layout, adds the channel display controls supplied by the caller, and finally shrinks the analog
 * and digital group boxes to fit those controls using GetSizeHeight. PrintControl exposes the
 * panel that holds all of this content.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06000.PrintManager
{
    internal partial class FrmPrint : Form
    {
        /// <summary>
        /// pnlMain holds txtComment, label7 and panel2, and panel2 holds every other control, so
        /// this one control carries the whole printable page.
        /// </summary>
        internal Control PrintControl { get { return pnlMain; } }

        #region Constructor
        internal FrmPrint(ClsPrintInfo pinfo)
        {
            this.Size = Size.Empty;
            this.InitializeComponent();

            // Size is cleared again because ApplyResources for the form inside InitializeComponent
            // can assign a size from resources.
            this.Size = Size.Empty;

            // 各カーソルの色情報を表示
            lblT1Color.BackColor = ApplicationSettingsManager.Instance.TCursorColors[0];
            lblT2Color.BackColor = ApplicationSettingsManager.Instance.TCursorColors[1];
            lblV1Color.BackColor = ApplicationSettingsManager.Instance.VCursorColors[0];
            lblV2Color.BackColor = ApplicationSettingsManager.Instance.VCursorColors[1];

            // With automatic columns off, binding at the DataSource assignment below shows only
            // the three designer columns.
            dgvAxisInfo.AutoGenerateColumns = false;

            this.Set_Controls(pinfo);
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if(this.DesignMode == false){
                //フォント再チェックと再描画
                this.ResetFontFamilyKnowns();
            }
        }

        #region Local Method - Private
        private void Set_Controls(ClsPrintInfo pinfo)
        {
            #region グラフ外情報
            // Trace mode makes grpTrace taller (59 rather than 31) so the sampling-cycle panel
            // fits, shows amp and motor IDs instead of the axis grid, and uses a shorter panel2
            // (730 rather than 770).
            if (pinfo.ExtDrivingType == DrivingType.Trace)
            {
                this.lblTitle.Text = SystemConstant.GetModuleName(SystemConstant.Module_Type.OPERATION_TRACE);
                this.grpTrace.Size = new Size(297, 59);

                this.pnlSamplingCycle.Visible = true;
                this.lblSamplingCycle.Text = pinfo.ExtSamplingCycle.ToString();
                this.lblSamplingCycle_Standard.Text = pinfo.ExtSamplingCycle_Standrad.ToString();
                // The displayed actual cycle is the product of the two values; for example, 4 and
                // 250 give "1000".
                this.lblSamplingCycle_Actually.Text = (pinfo.ExtSamplingCycle * pinfo.ExtSamplingCycle_Standrad).ToString();

                this.lblTriggerCH.Text = pinfo.ExtTriggerCH;

                this.dgvAxisInfo.Visible = false;

                this.grpAmpMotorInfo.Visible = true;
                this.txtAmpID.Text = pinfo.ExtAmpID;
                this.txtMotorID.Text = pinfo.ExtMotorID;

                this.panel2.Size = new Size(748, 730);
            }
            else
            {
                this.lblTitle.Text = SystemConstant.GetModuleName(SystemConstant.Module_Type.OPERATION_SCROLL);
                this.grpTrace.Size = new Size(297, 31);

                this.pnlSamplingCycle.Visible = false;
                this.lblSamplingCycle.Text = pinfo.ExtSamplingCycle.ToString();


                this.dgvAxisInfo.Visible = true;
                // Each designer column is bound by name to the matching column of ExtAxisInfo, so
                // the grid shows those three fields from its rows.
                this.dgvAxisInfo.Columns[this.colAxisNo.Name].DataPropertyName = pinfo.ExtAxisInfo.AxisNoColumn.ColumnName;
                this.dgvAxisInfo.Columns[this.colAxisNm.Name].DataPropertyName = pinfo.ExtAxisInfo.AxisNMColumn.ColumnName;
                this.dgvAxisInfo.Columns[this.colType.Name].DataPropertyName = pinfo.ExtAxisInfo.ExTypeColumn.ColumnName;
                this.dgvAxisInfo.DataSource = pinfo.ExtAxisInfo;

                this.grpAmpMotorInfo.Visible = false;

                this.panel2.Size = new Size(748, 770);
            }
            // The "G" format gives the short date and long time for the current culture.
            this.lblMeasureDate.Text = pinfo.ExtMeasureDate.ToString("G");
            #endregion

            #region 入力チャンネル
            // These controls come from the caller; their positions decide the group heights
            // computed at the end of this method.
            this.grpAnalog.Controls.AddRange(pinfo.ExtAnalogDisp);
            this.grpDigital.Controls.AddRange(pinfo.ExtDigitalDisp);
            #endregion

            #region グラフ操作 - 軸情報
            this.cmbRange.Text = pinfo.ExtTimeRange;
            this.cmbScaleCH.Text = pinfo.ExtScaleCH;

            this.chkAxisTCursor.Checked = pinfo.ExtAxisTCursor;
            // Each scroll bar's Value must lie between its Minimum and Maximum, or the assignment
            // throws ArgumentOutOfRangeException.
            this.hScrlT1.Maximum = pinfo.ExtAxisT1Max;
            this.hScrlT1.Minimum = pinfo.ExtAxisT1Min;
            this.hScrlT1.Value = pinfo.ExtAxisT1Val;
            this.hScrlT2.Maximum = pinfo.ExtAxisT2Max;
            this.hScrlT2.Minimum = pinfo.ExtAxisT2Min;
            this.hScrlT2.Value = pinfo.ExtAxisT2Val;

            this.chkAxisVCursor.Checked = pinfo.ExtAxisVCursor;
            this.vScrlV1.Maximum = pinfo.ExtAxisV1Max;
            this.vScrlV1.Minimum = pinfo.ExtAxisV1Min;
            this.vScrlV1.Value = pinfo.ExtAxisV1Val;
            this.vScrlV2.Maximum = pinfo.ExtAxisV2Max;
            this.vScrlV2.Minimum = pinfo.ExtAxisV2Min;
            this.vScrlV2.Value = pinfo.ExtAxisV2Val;
            #endregion

            #region グラフ
            this.picGraph.Image = pinfo.ExtGraphBitmap;
            #endregion

            #region 計算
            this.txtDifference01.Text = pinfo.ExtMeasureVal1;
            this.txtDifference02.Text = pinfo.ExtMeasureVal2;
            this.cmbEffectVal.Text = pinfo.ExtMeasureCH;
            this.txtEffectVal.Text = pinfo.ExtMeasureVal3;
            #endregion

            #region コメント
            this.txtComment.Text = pinfo.ExtMeasureComment;
            #endregion

            #region 調整
            // Each group's height becomes its lowest child's bottom edge plus 3; for example, a
            // child at Y 80 with height 20 gives 103.
            this.grpAnalog.Size = new Size(this.grpAnalog.Width, this.GetSizeHeight(this.grpAnalog) + 3);
            this.grpDigital.Size = new Size(this.grpDigital.Width, this.GetSizeHeight(this.grpDigital) + 3);
            #endregion
        }

        /// <summary>
        /// Returns the largest Y + Height among the direct children of target, or 0 when it has
        /// none.
        /// </summary>
        private int GetSizeHeight(Control target)
        {
            int retVal = 0;
            foreach (Control ctl in target.Controls)
            {
                if (retVal < ctl.Location.Y + ctl.Height)
                {
                    retVal = ctl.Location.Y + ctl.Height;
                }
            }
            return retVal;
        }
        #endregion

    }
}
