/*
 * Shows a given Crystal Reports document in a maximized viewer form and can relabel the viewer's
 * first page tab with a caller-set title. Set ReportTitle before the form appears, since the title
 * is applied only when the form is first shown.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Resources;

namespace CalvaVik.SetupSystem.SS00032
{
    public partial class FrmPreview : Form
    {
        String _reporttilte;
        public FrmPreview(ReportDocument rpt)
        {
            InitializeComponent();
            // Design-time instances skip the shared application icon.
            if (!this.DesignMode)
            {
                this.Icon = this.Icon = CalvaVik.SetupSystem.SS00000.CommonImages.ApplicationIcon;
            }
            this.prtView.ReportSource = rpt;
        }
        public String ReportTitle
        {
            get { return _reporttilte; }
            set { _reporttilte = value; }
        }

        private void FrmPreview_Shown(object sender, EventArgs e)
        {
            // With no title set, the viewer keeps its own tab label.
            if (_reporttilte == null) return;
            // Searches the viewer's child controls for the PageView, then renames the first tab of
            // its TabControl.
            foreach (Control ctrl in this.prtView.Controls)
            {
                if (ctrl is CrystalDecisions.Windows.Forms.PageView)
                {
                    foreach (Control c in ctrl.Controls)
                    {
                        if (c is TabControl)
                        {
                            ((TabControl)c).TabPages[0].Text = _reporttilte;
                        }
                    }
                }
            }
        }
    }
}
