/*
 * Loads help images for one help code from TBL_902_HelpImage into a one-table typed DataSet. Each
 * row's image bytes are exposed as a byte array.
 */
using System.Data;

namespace CalvaVik.SetupSystem.SS00080
{
    /// <summary>
    /// ヘルプ図
    /// </summary>
    public partial class DS902HelpImage : DataSet
    {
        public DS902HelpImage()
        {
            DataSetName = "DS902HelpImage";
            Tables.Add(new TBL_902_HelpImageDataTable());
        }

        public TBL_902_HelpImageDataTable TBL_902_HelpImage { get { return (TBL_902_HelpImageDataTable)Tables["TBL_902_HelpImage"]; } }

        public void LoadTBL_902_HelpImage(string patternCode, string ampMainId, short helpCode, int languageCode)
        {
            // AmpMainID IN ('', @main) also matches rows stored with an empty AmpMainID, so one
            // help code can return more than one row. Arguments are passed as name/value pairs.
            TypedDataSetQuery.Fill(this, "TBL_902_HelpImage",
                "SELECT * FROM TBL_902_HelpImage WHERE PatternCode = @pattern AND AmpMainID IN ('', @main)" +
                " AND HelpCode = @help AND LanguageCode = @lang",
                "@pattern", patternCode, "@main", ampMainId, "@help", helpCode, "@lang", languageCode);
        }

        public class TBL_902_HelpImageDataTable : TypedTable<TBL_902_HelpImageRow>
        {
            public TBL_902_HelpImageDataTable() : base("TBL_902_HelpImage", "HelpImage", typeof(byte[])) { }
            /// <summary>
            /// Returning the typed row here lets callers cast table rows to TBL_902_HelpImageRow
            /// and read HelpImage.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_902_HelpImageRow(builder); }
            public DataColumn HelpImageColumn { get { return Columns["HelpImage"]; } }
        }

        public class TBL_902_HelpImageRow : TypedRow
        {
            internal TBL_902_HelpImageRow(DataRowBuilder rb) : base(rb) { }
            public byte[] HelpImage { get { return Get<byte[]>("HelpImage"); } set { Set("HelpImage", value); } }
        }
    }
}
