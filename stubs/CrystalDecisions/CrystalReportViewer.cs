// Stand-in for the Crystal Reports viewer control (CrystalDecisions.Windows.Forms.CrystalReportViewer) of SAP
// Crystal Reports for .NET, which no package registry serves: only the members FrmPreview (014) uses. It shows the
// report set as ReportSource as plain text, page after page, in a tab of a PageView, as the real viewer's inner
// PageView holds a TabControl whose first tab shows the main report.
namespace CrystalDecisions.Windows.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>レポートのページを表示する内側のコントロール</summary>
    public class PageView : Control
    {
    }

    public class CrystalReportViewer : UserControl
    {
        private readonly PageView pageView = new PageView();
        private readonly TabControl tabControl = new TabControl();
        private readonly TextBox pageText = new TextBox();
        private object reportSource;

        public CrystalReportViewer()
        {
            pageText.Multiline = true;
            pageText.ReadOnly = true;
            pageText.WordWrap = false;
            pageText.ScrollBars = ScrollBars.Both;
            pageText.Font = new Font(FontFamily.GenericMonospace, 9f);
            pageText.BackColor = Color.White;
            pageText.Dock = DockStyle.Fill;
            var page = new TabPage("Main Report");
            page.Controls.Add(pageText);
            tabControl.TabPages.Add(page);
            tabControl.Dock = DockStyle.Fill;
            pageView.Controls.Add(tabControl);
            pageView.Dock = DockStyle.Fill;
            Controls.Add(pageView);
        }

        public int ActiveViewIndex { get; set; }
        public bool EnableToolTips { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        /// <summary>表示するレポート（ReportDocument）。設定した時点で全ページを描く。</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                var report = value as ReportDocument;
                if (report == null)
                {
                    pageText.Text = string.Empty;
                    return;
                }
                List<List<string>> pages = report.RenderPages();
                var sb = new StringBuilder();
                for (int i = 0; i < pages.Count; i++)
                {
                    if (i > 0) sb.Append(new string('-', 80)).Append("\r\n");
                    foreach (var line in pages[i]) sb.Append(line).Append("\r\n");
                }
                pageText.Text = sb.ToString();
            }
        }
    }
}
