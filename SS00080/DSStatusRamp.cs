/*
 * Loads the lamp definitions for one status number, with a lamp value and a symbol for each of
 * eight bits. Load_TBL_025_StatusRamp fills the table from TBL_025_StatusRamp by pattern, amp and
 * number. The row type exposes read-only accessors per bit, with null checks for the symbols only.
 */
using System.Data;

namespace CalvaVik.SetupSystem.SS00080
{
    /// <summary>
    /// ステータスランプ（ビットごとのランプ色と記号）
    /// </summary>
    public partial class DSStatusRamp : DataSet
    {
        public DSStatusRamp()
        {
            DataSetName = "DSStatusRamp";
            Tables.Add(new TBL_025_StatusRampDataTable());
        }

        public TBL_025_StatusRampDataTable TBL_025_StatusRamp { get { return (TBL_025_StatusRampDataTable)Tables["TBL_025_StatusRamp"]; } }

        /// <summary>
        /// Fill empties the table first, so each call replaces the previous result.
        /// </summary>
        public void Load_TBL_025_StatusRamp(string patternCode, string ampMainId, short no)
        {
            // The IN list matches rows whose AmpMainID is empty as well as rows for ampMainId, so
            // more than one row can come back, and the query does not order them.
            TypedDataSetQuery.Fill(this, "TBL_025_StatusRamp",
                "SELECT * FROM TBL_025_StatusRamp WHERE PatternCode = @pattern AND AmpMainID IN ('', @main) AND No = @no",
                "@pattern", patternCode, "@main", ampMainId, "@no", no);
        }

        public class TBL_025_StatusRampDataTable : TypedTable<TBL_025_StatusRampRow>
        {
            public TBL_025_StatusRampDataTable() : base("TBL_025_StatusRamp")
            {
                // Builds sixteen columns interleaved per bit (Bit0Ramp, Bit0Symbol, Bit1Ramp, and
                // so on to Bit7Symbol), whose names the row accessors below look up.
                for (int bit = 0; bit < 8; bit++)
                {
                    Columns.Add("Bit" + bit + "Ramp", typeof(byte));
                    Columns.Add("Bit" + bit + "Symbol", typeof(string));
                }
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_025_StatusRampRow(builder); }
        }

        public class TBL_025_StatusRampRow : TypedRow
        {
            internal TBL_025_StatusRampRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// The Ramp accessors have no null check and throw StrongTypingException on DBNull.
            /// </summary>
            public byte Bit0Ramp { get { return Get<byte>("Bit0Ramp"); } }
            public byte Bit1Ramp { get { return Get<byte>("Bit1Ramp"); } }
            public byte Bit2Ramp { get { return Get<byte>("Bit2Ramp"); } }
            public byte Bit3Ramp { get { return Get<byte>("Bit3Ramp"); } }
            public byte Bit4Ramp { get { return Get<byte>("Bit4Ramp"); } }
            public byte Bit5Ramp { get { return Get<byte>("Bit5Ramp"); } }
            public byte Bit6Ramp { get { return Get<byte>("Bit6Ramp"); } }
            public byte Bit7Ramp { get { return Get<byte>("Bit7Ramp"); } }
            public string Bit0Symbol { get { return Get<string>("Bit0Symbol"); } }
            public string Bit1Symbol { get { return Get<string>("Bit1Symbol"); } }
            public string Bit2Symbol { get { return Get<string>("Bit2Symbol"); } }
            public string Bit3Symbol { get { return Get<string>("Bit3Symbol"); } }
            public string Bit4Symbol { get { return Get<string>("Bit4Symbol"); } }
            public string Bit5Symbol { get { return Get<string>("Bit5Symbol"); } }
            public string Bit6Symbol { get { return Get<string>("Bit6Symbol"); } }
            public string Bit7Symbol { get { return Get<string>("Bit7Symbol"); } }
            /// <summary>
            /// Call the matching IsBitNSymbolNull before reading a symbol, because the Symbol
            /// accessors throw on DBNull.
            /// </summary>
            public bool IsBit0SymbolNull() { return IsNull("Bit0Symbol"); }
            public bool IsBit1SymbolNull() { return IsNull("Bit1Symbol"); }
            public bool IsBit2SymbolNull() { return IsNull("Bit2Symbol"); }
            public bool IsBit3SymbolNull() { return IsNull("Bit3Symbol"); }
            public bool IsBit4SymbolNull() { return IsNull("Bit4Symbol"); }
            public bool IsBit5SymbolNull() { return IsNull("Bit5Symbol"); }
            public bool IsBit6SymbolNull() { return IsNull("Bit6Symbol"); }
            public bool IsBit7SymbolNull() { return IsNull("Bit7Symbol"); }
        }
    }
}
