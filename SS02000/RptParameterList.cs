/*
 * Typed Crystal Reports class for the parameter list report. It loads its layout from the embedded
 * resource named by FullResourceName, and exposes the page header and group header sections,
 * looked up by name in ReportDefinition.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// パラメータ一覧レポート。レイアウトは埋め込みリソース RptParameterList.rpt（Crystal のスタンドインの形式）。
    /// </summary>
    public class RptParameterList : ReportClass
    {
        public override string FullResourceName
        {
            get { return "CalvaVik.SetupSystem.SS02000.RptParameterList.rpt"; }
            // Assignments are ignored, so the report always loads the same embedded layout.
            set { }
        }

        /// <summary>ページヘッダ</summary>
        public Section secPageHeader { get { return ReportDefinition.Sections["secPageHeader"]; } }

        /// <summary>グループヘッダ</summary>
        public Section secGroupHeader { get { return ReportDefinition.Sections["secGroupHeader"]; } }
    }
}
