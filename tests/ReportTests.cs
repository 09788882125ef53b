/*
 * Checks that FrmPreview shows a typed Crystal report filled from the caller's DataSet. The test
 * builds the Info and Alarm tables, binds them and one parameter to TestReport, and shows the
 * preview under a given title. It then walks the control tree with Descendants to read back the
 * tab caption and the report text.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00032;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>Reports/TestReport.rpt のレイアウトを読む型付きレポート（呼び出し側の RptXxx と同じ形）</summary>
    public class TestReport : ReportClass
    {
        /// <summary>
        /// ReportClass loads the layout from the embedded resource named here. The setter ignores
        /// assignments, so the name stays fixed.
        /// </summary>
        public override string FullResourceName
        {
            get { return "CalvaVik.SetupSystem.Tests.TestReport.rpt"; }
            set { }
        }
    }

    public class ReportTests
    {
        [Fact]
        public void PreviewShowsCallersDataSetUnderReportTitle()
        {
            var ds = new DataSet();
            var info = ds.Tables.Add("Info");
            info.Columns.Add("MotorType");
            info.Rows.Add("M-100");
            var alarm = ds.Tables.Add("Alarm");
            alarm.Columns.Add("Kind");
            alarm.Columns.Add("Code");
            alarm.Columns.Add("Name");
            alarm.Rows.Add("Current", "A1", "Overcurrent");
            alarm.Rows.Add("History", "B2", "Overload");
            alarm.Rows.Add("History", "C3", "Encoder");

            var report = new TestReport();
            report.SetDataSource(ds);
            // The value goes to the first parameter field under that field's own name, so the test
            // doesn't depend on what the layout calls it.
            report.SetParameterValue(report.DataDefinition.ParameterFields[0].ParameterFieldName, "2 alarms");

            using (var preview = new FrmPreview(report))
            {
                preview.ReportTitle = "Alarm history";
                preview.Show();
                // Lets the shown form handle its pending messages, so the report text is in place
                // before it is read.
                Application.DoEvents();
                var tabText = Descendants(preview).OfType<TabControl>().Single().TabPages[0].Text;
                var text = Descendants(preview).OfType<TextBox>().Single().Text;
                preview.Close();

                Assert.Equal("Alarm history", tabText);
                // Blank lines are dropped before comparing. The Alarm rows come out grouped by
                // Kind, so "History" heads both B2 and C3, and the parameter text ends the list.
                Assert.Equal(new[] { "Alarm list   M-100", "Current", "A1   Overcurrent", "History", "B2   Overload", "C3   Encoder", "2 alarms" },
                    text.Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries));
            }
        }

        /// <summary>
        /// Pre-order walk: each child is yielded before its own descendants, at any depth.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var d in Descendants(child)) yield return d;
            }
        }
    }
}
