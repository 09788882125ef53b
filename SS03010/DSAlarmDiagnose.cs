using System.Collections.Generic;
using System.Data;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS03010
{
    /// <summary>
    /// アラーム診断の型付き DataSet：アラームごとの発生状況（SituationsTable）と原因・処置（CopesTable）、
    /// 状況またはサブコードで除外する処置（DisableCopesTable / DisableCopesSubCodeTable）。
    /// DB の TBL_130_AlarmSituation、TBL_131_AlarmCope、TBL_132_AlarmCopeDisable から読む。
    /// </summary>
    public partial class DSAlarmDiagnose : DataSet
    {
        public DSAlarmDiagnose()
        {
            DataSetName = "DSAlarmDiagnose";
            Tables.Add(new SituationsTableDataTable());
            Tables.Add(new CopesTableDataTable());
            Tables.Add(new DisableCopesTableDataTable());
            Tables.Add(new DisableCopesSubCodeTableDataTable());
        }

        public SituationsTableDataTable SituationsTable { get { return (SituationsTableDataTable)Tables["SituationsTable"]; } }
        public CopesTableDataTable CopesTable { get { return (CopesTableDataTable)Tables["CopesTable"]; } }
        public DisableCopesTableDataTable DisableCopesTable { get { return (DisableCopesTableDataTable)Tables["DisableCopesTable"]; } }
        public DisableCopesSubCodeTableDataTable DisableCopesSubCodeTable { get { return (DisableCopesSubCodeTableDataTable)Tables["DisableCopesSubCodeTable"]; } }

        /// <summary>アンプの形式・メインIDの診断情報を表示言語で読み込む。</summary>
        public void Load(DSAmpInfo.TBL_010_AmpRow amp, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500)
        {
            object[] key = { "@pattern", amp.PatternCode, "@main", amp.AmpMainID,
                "@lcid", SS00000.SystemConstant.ApplicationCulture.LCID };
            string where = " WHERE PatternCode = @pattern AND AmpMainID IN ('', @main)";
            string lang = " AND LanguageCode = " + TypedDataSetQuery.LanguageCodeOfCulture;
            TypedDataSetQuery.Fill(this, "SituationsTable",
                "SELECT AlarmCode, No, Text FROM TBL_130_AlarmSituation" + where + lang + " ORDER BY AlarmCode, No", key);
            TypedDataSetQuery.Fill(this, "CopesTable",
                "SELECT AlarmCode, No, CauseText, CorrectText FROM TBL_131_AlarmCope" + where + lang + " ORDER BY AlarmCode, No", key);
            TypedDataSetQuery.Fill(this, "DisableCopesTable",
                "SELECT AlarmCode, SituationNo, CopeNo AS DisableCopeNo FROM TBL_132_AlarmCopeDisable" + where + " AND SituationNo IS NOT NULL", key);
            TypedDataSetQuery.Fill(this, "DisableCopesSubCodeTable",
                "SELECT AlarmCode, AlarmSubCode, CopeNo FROM TBL_132_AlarmCopeDisable" + where + " AND AlarmSubCode IS NOT NULL", key);

            // 処置ごとに、関係しない状況番号と除外するサブコードを持たせる
            foreach (CopesTableRow cope in CopesTable.Rows)
            {
                cope.UnrelatedSituations.Clear();
                cope.DisableCopeSubCodeList.Clear();
                foreach (DisableCopesTableRow d in DisableCopesTable.Rows)
                {
                    if (d.AlarmCode == cope.AlarmCode && d.DisableCopeNo == cope.No) cope.UnrelatedSituations.Add(d.SituationNo);
                }
                foreach (DisableCopesSubCodeTableRow d in DisableCopesSubCodeTable.Rows)
                {
                    if (d.AlarmCode == cope.AlarmCode && d.CopeNo == cope.No) cope.DisableCopeSubCodeList.Add(d.AlarmSubCode);
                }
            }
            AcceptChanges();
        }

        public class SituationsTableDataTable : TypedTable<SituationsTableRow>
        {
            public SituationsTableDataTable() : base("SituationsTable", "AlarmCode", typeof(string), "No", typeof(byte), "Text", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SituationsTableRow(builder); }
            public DataColumn AlarmCodeColumn { get { return Columns["AlarmCode"]; } }
            public DataColumn NoColumn { get { return Columns["No"]; } }
            public DataColumn TextColumn { get { return Columns["Text"]; } }
        }

        public class SituationsTableRow : TypedRow
        {
            internal SituationsTableRow(DataRowBuilder rb) : base(rb) { }
            public byte No { get { return Get<byte>("No"); } }
        }

        public class CopesTableDataTable : TypedTable<CopesTableRow>
        {
            public CopesTableDataTable() : base("CopesTable", "AlarmCode", typeof(string), "No", typeof(byte),
                "CauseText", typeof(string), "CorrectText", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CopesTableRow(builder); }
            public DataColumn AlarmCodeColumn { get { return Columns["AlarmCode"]; } }
            public DataColumn NoColumn { get { return Columns["No"]; } }
            public DataColumn CauseTextColumn { get { return Columns["CauseText"]; } }
            public DataColumn CorrectTextColumn { get { return Columns["CorrectText"]; } }
        }

        public class CopesTableRow : TypedRow
        {
            internal CopesTableRow(DataRowBuilder rb) : base(rb) { UnrelatedSituations = new HashSet<byte>(); DisableCopeSubCodeList = new HashSet<string>(); }
            public string AlarmCode { get { return Get<string>("AlarmCode"); } }
            public byte No { get { return Get<byte>("No"); } }
            /// <summary>この処置が関係しない発生状況の番号</summary>
            public HashSet<byte> UnrelatedSituations { get; private set; }
            /// <summary>この処置を除外するサブコード（"X2" 形式）</summary>
            public HashSet<string> DisableCopeSubCodeList { get; private set; }
        }

        public class DisableCopesTableDataTable : TypedTable<DisableCopesTableRow>
        {
            public DisableCopesTableDataTable() : base("DisableCopesTable", "AlarmCode", typeof(string), "SituationNo", typeof(byte), "DisableCopeNo", typeof(byte)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DisableCopesTableRow(builder); }
        }

        public class DisableCopesTableRow : TypedRow
        {
            internal DisableCopesTableRow(DataRowBuilder rb) : base(rb) { }
            public string AlarmCode { get { return Get<string>("AlarmCode"); } }
            public byte SituationNo { get { return Get<byte>("SituationNo"); } }
            public byte DisableCopeNo { get { return Get<byte>("DisableCopeNo"); } }
        }

        public class DisableCopesSubCodeTableDataTable : TypedTable<DisableCopesSubCodeTableRow>
        {
            public DisableCopesSubCodeTableDataTable() : base("DisableCopesSubCodeTable", "AlarmCode", typeof(string), "AlarmSubCode", typeof(string), "CopeNo", typeof(byte)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DisableCopesSubCodeTableRow(builder); }
        }

        public class DisableCopesSubCodeTableRow : TypedRow
        {
            internal DisableCopesSubCodeTableRow(DataRowBuilder rb) : base(rb) { }
            public string AlarmCode { get { return Get<string>("AlarmCode"); } }
            public string AlarmSubCode { get { return Get<string>("AlarmSubCode"); } }
            public byte CopeNo { get { return Get<byte>("CopeNo"); } }
        }
    }
}
