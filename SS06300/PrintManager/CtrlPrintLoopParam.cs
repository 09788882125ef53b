/*
 * Builds a printable list of loop-parameter rows by stacking Top-docked controls in pnlNormal.
 * SetInfoCtrlLoopParams picks the source by measurement type: a Normal measurement wraps each live
 * monitor control in a CtrlParameterDispPrint, and any other type turns the visible entries of the
 * stored parameter list into CtrlParameterDispSmall rows. NumDmyControls fills the panel with
 * blank rows instead. Each fill path clears the panel first, so a call replaces the rows rather
 * than adding to them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using CalvaVik.SetupSystem.SS06300.UIParts;
using CalvaVik.SetupSystem.SS06300.LoopMonitor;

namespace CalvaVik.SetupSystem.SS06300.PrintManager
{
    /// <summary>
    /// CtrlPrintLoopParam
    /// </summary>
    public partial class CtrlPrintLoopParam : UserControl
    {
        /// <summary>
        /// ctrlPrintLoopParam
        /// </summary>
        public CtrlPrintLoopParam()
        {
            InitializeComponent();
        }

        /// <summary>
        /// NumDmyControls
        /// </summary>
        public int NumDmyControls
        {
            // Counts whatever rows the panel holds now, so after SetInfoCtrlLoopParams this is the
            // number of rows built, not the last value set here.
            get { return this.pnlNormal.Controls.Count; }
            set
            {
                int count = value;
                // Clearing first makes the setter idempotent: setting 5 twice leaves 5 rows, not
                // 10.
                ClearControl();
                for (int i = 0; i < count; i++)
                {
                    CtrlParameterDispSmall ctrl = new CtrlParameterDispSmall();
                    ctrl.Dock = DockStyle.Top;
                    pnlNormal.Controls.Add(ctrl);
                }
            }
        }

        /// <summary>
        /// ClearControl
        /// </summary>
        public void ClearControl()
        {
            pnlNormal.Controls.Clear();
        }

        /// <summary>
        /// setInfoCtrlLoopParams
        /// </summary>
        /// <param name="pinfo">SS06300ClsPrintInfo</param>
        public void SetInfoCtrlLoopParams(SS06300ClsPrintInfo pinfo)
        {
            // Normal measurements print the live monitor controls; every other measurement type
            // prints the stored parameter list.
            if (pinfo.MeasType == SysAna.MeasType.Normal)
            {
                this.setInfoCtrlLoopParams(pinfo.OpeLoopPrmMonitor);
            }
            else
            {
                this.setInfoCtrlLoopParams(pinfo.InfoLoopParams);
            }
        }

        /// <summary>
        /// setInfoCtrlLoopParams
        /// </summary>
        /// <param name="opeLoopPrmMonitor">opeLoopPrmMonitor</param>
        private void setInfoCtrlLoopParams(Control[] opeLoopPrmMonitor)
        {
            this.pnlNormal.Controls.Clear();
            // Widens the panel's minimum from the 300 set at layout time to 320 once real rows are
            // shown.
            this.pnlNormal.MinimumSize = new Size(320, 0);
            // Top-docked controls added later end up above earlier ones, so adding in reverse
            // shows the array in its original order from the top down; each element must be a
            // CtrlParameterDisp or the foreach cast throws.
            foreach(CtrlParameterDisp ctrl in Enumerable.Reverse(opeLoopPrmMonitor))
            {
                var disp = new CtrlParameterDispPrint(ctrl);
                disp.Dock = DockStyle.Top;
                this.pnlNormal.Controls.Add(disp);                
            }
        }

        /// <summary>
        /// setInfoCtrlLoopParams
        /// </summary>
        /// <param name="infoCtrlLoopParams">infoCtrlLoopParams</param>
        private void setInfoCtrlLoopParams(List<ExtLoopParamInfo> infoCtrlLoopParams)
        {
            this.pnlNormal.Controls.Clear();
            this.pnlNormal.MinimumSize = new Size(320, 0);
            int ordNo = 0;

            // Reversed for the same docking reason as the monitor overload, so the list prints in
            // stored order.
            foreach (ExtLoopParamInfo param in infoCtrlLoopParams.Reverse<ExtLoopParamInfo>())
            {
                // Hidden entries are skipped entirely and do not advance ordNo.
                if (param.IsView)
                {
                    CtrlParameterDispSmall ctrl = new CtrlParameterDispSmall();
                    ctrl.ControlInit(param);
                    ctrl.Dock = DockStyle.Top;
                    ctrl.Height = 24;
                    // ordNo adds up the 24-pixel row heights, so the first three visible rows get
                    // y = 0, 24 and 48; the Top docking still sets their final placement.
                    ctrl.Location = new Point(0, ordNo);
                    this.pnlNormal.Controls.Add(ctrl);
                    ordNo = ordNo + ctrl.Height;
                }
            }
        }
    }
}
