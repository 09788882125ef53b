/*
 * Builds four in-memory tables for a trace: axis info, channel selection, channel display settings
 * and measurement comments. The constructor creates all four. ChannelSelect and ChannelInfo are
 * keyed by a channel string. Their integer lookups format the number with X2, and the shared
 * ChannelNumbers helper yields analog numbers from 0 and digital numbers from 0x80. Each
 * InitRowOperationTrace method clears its table and refills it for one axis and the given
 * channels. ChannelInfo also republishes every row change through its own typed event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06000.Data
{
    /// <summary>
    /// トレース・スクロール情報（軸情報、チャネル選択、チャネル表示、測定コメント）。
    /// 表は単独で作って使い、コードとトレースファイルから満たす（DB は使わない）。
    /// </summary>
    public partial class DSTraceInfo : DataSet
    {
        /// <summary>
        /// The tables are added in this fixed order, each named by its own constructor, so the set
        /// holds AxisInfo, ChannelSelect, ChannelInfo and MeasureComment.
        /// </summary>
        public DSTraceInfo()
        {
            DataSetName = "DSTraceInfo";
            Tables.Add(new AxisInfoDataTable());
            Tables.Add(new ChannelSelectDataTable());
            Tables.Add(new ChannelInfoDataTable());
            Tables.Add(new MeasureCommentDataTable());
        }

        /// <summary>軸情報</summary>
        public class AxisInfoDataTable : TypedTable<AxisInfoRow>
        {
            /// <summary>
            /// No primary key is set, so several rows may share an AxisNo, and lookups scan the
            /// rows and take the first match. Var1Figure and Var2Figure are byte columns; the rest
            /// are strings.
            /// </summary>
            public AxisInfoDataTable() : base("AxisInfo",
                "AxisNo", typeof(string), "AxisNM", typeof(string), "AmpID", typeof(string), "AmpType", typeof(string),
                "MotorType", typeof(string), "SoftVer", typeof(string), "ModuleVer", typeof(string), "ExType", typeof(string),
                "Var1Figure", typeof(byte), "Var1Unit", typeof(string), "Var2Figure", typeof(byte), "Var2Unit", typeof(string))
            {
            }
            /// <summary>
            /// This makes NewRow produce an AxisInfoRow, which the cast in NewAxisInfoRow depends
            /// on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AxisInfoRow(builder); }

            public DataColumn AxisNoColumn { get { return Columns["AxisNo"]; } }
            public DataColumn AxisNMColumn { get { return Columns["AxisNM"]; } }
            public DataColumn AmpTypeColumn { get { return Columns["AmpType"]; } }
            public DataColumn MotorTypeColumn { get { return Columns["MotorType"]; } }
            public DataColumn ExTypeColumn { get { return Columns["ExType"]; } }
            public DataColumn Var1FigureColumn { get { return Columns["Var1Figure"]; } }
            public DataColumn Var2FigureColumn { get { return Columns["Var2Figure"]; } }

            public AxisInfoRow NewAxisInfoRow() { return (AxisInfoRow)NewRow(); }
            public void AddAxisInfoRow(AxisInfoRow row) { Rows.Add(row); }
            public void RemoveAxisInfoRow(AxisInfoRow row) { Rows.Remove(row); }

            /// <summary>軸番号の行（無ければ null）</summary>
            public AxisInfoRow SelectAxisInfoRow(string axisNo)
            {
                // This is a linear scan using string equality. When AxisNo values repeat, the
                // first row the enumeration yields is returned.
                return this.FirstOrDefault(r => r.AxisNo == axisNo);
            }

            /// <summary>トレースの軸の行（トレースは1軸なので先頭行。無ければ null）</summary>
            public AxisInfoRow SelectAxisInfoRowToTrace()
            {
                // Takes the first row without checking AxisNo, so the table must hold only the
                // trace axis. InitRowOperationTrace clears the table before refilling it.
                return this.FirstOrDefault();
            }

            public string SelectAxisInfoAmpID(string axisNo)
            {
                var row = SelectAxisInfoRow(axisNo);
                // A missing row gives an empty string rather than null, so callers cannot tell a
                // missing axis from an empty AmpID.
                return row == null ? string.Empty : row.AmpID;
            }

            public string SelectAxisInfoAmpIDToTrace()
            {
                var row = SelectAxisInfoRowToTrace();
                return row == null ? string.Empty : row.AmpID;
            }

            /// <summary>トレース用に、その軸の1行だけにする</summary>
            public void InitRowOperationTrace(AxisManager axis)
            {
                // Clearing first keeps rows from an earlier axis from being returned by
                // SelectAxisInfoRowToTrace.
                Clear();
                SS06000AxisMng.AddAxisInfo(axis, this);
            }
        }

        public class AxisInfoRow : TypedRow
        {
            internal AxisInfoRow(DataRowBuilder rb) : base(rb) { }
            public string AxisNo { get { return Get<string>("AxisNo"); } set { Set("AxisNo", value); } }
            public string AxisNM { get { return Get<string>("AxisNM"); } set { Set("AxisNM", value); } }
            public string AmpID { get { return Get<string>("AmpID"); } set { Set("AmpID", value); } }
            public string AmpType { get { return Get<string>("AmpType"); } set { Set("AmpType", value); } }
            public string MotorType { get { return Get<string>("MotorType"); } set { Set("MotorType", value); } }
            public string SoftVer { get { return Get<string>("SoftVer"); } set { Set("SoftVer", value); } }
            public string ModuleVer { get { return Get<string>("ModuleVer"); } set { Set("ModuleVer", value); } }
            public string ExType { get { return Get<string>("ExType"); } set { Set("ExType", value); } }
            public byte Var1Figure { get { return Get<byte>("Var1Figure"); } set { Set("Var1Figure", value); } }
            public string Var1Unit { get { return Get<string>("Var1Unit"); } set { Set("Var1Unit", value); } }
            public byte Var2Figure { get { return Get<byte>("Var2Figure"); } set { Set("Var2Figure", value); } }
            public string Var2Unit { get { return Get<string>("Var2Unit"); } set { Set("Var2Unit", value); } }
            /// <summary>
            /// These checks let callers test a column for DBNull before reading its byte or string
            /// property.
            /// </summary>
            public bool IsVar1FigureNull() { return IsNull("Var1Figure"); }
            public bool IsVar1UnitNull() { return IsNull("Var1Unit"); }
            public bool IsVar2FigureNull() { return IsNull("Var2Figure"); }
            public bool IsVar2UnitNull() { return IsNull("Var2Unit"); }
        }

        /// <summary>チャネル選択（チャネルごとの軸、パラメータID、直接アドレスとデータ型）</summary>
        public class ChannelSelectDataTable : TypedTable<ChannelSelectRow>
        {
            /// <summary>
            /// The column order listed here is the order that the ItemArray in AddChannelSelectRow
            /// must follow.
            /// </summary>
            public ChannelSelectDataTable() : base("ChannelSelect",
                "Channel", typeof(string), "AxisNo", typeof(string), "Value", typeof(string), "ValueTip", typeof(string),
                "Address", typeof(string), "DataType", typeof(string), "PointUnderLen", typeof(int), "NM_Value", typeof(string))
            {
                // The key on Channel lets Rows.Find work, and adding a second row with the same
                // channel string throws a ConstraintException.
                PrimaryKey = new[] { Columns["Channel"] };
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ChannelSelectRow(builder); }

            public DataColumn ChannelColumn { get { return Columns["Channel"]; } }
            public DataColumn AxisNoColumn { get { return Columns["AxisNo"]; } }
            public DataColumn ValueColumn { get { return Columns["Value"]; } }
            public DataColumn AddressColumn { get { return Columns["Address"]; } }
            public DataColumn DataTypeColumn { get { return Columns["DataType"]; } }
            public DataColumn PointUnderLenColumn { get { return Columns["PointUnderLen"]; } }
            public DataColumn NM_ValueColumn { get { return Columns["NM_Value"]; } }

            public ChannelSelectRow NewChannelSelectRow() { return (ChannelSelectRow)NewRow(); }
            public void AddChannelSelectRow(ChannelSelectRow row) { Rows.Add(row); }

            public ChannelSelectRow AddChannelSelectRow(string channel, string axisNo, string value, string valueTip,
                string address, string dataType, int pointUnderLen)
            {
                var row = NewChannelSelectRow();
                // Eight values are given in column order. The trailing null fills NM_Value, which
                // no parameter supplies.
                row.ItemArray = new object[] { channel, axisNo, value, valueTip, address, dataType, pointUnderLen, null };
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Keyed lookup that returns null when no row has this channel string.
            /// </summary>
            public ChannelSelectRow FindByChannel(string channel) { return (ChannelSelectRow)Rows.Find(channel); }

            public ChannelSelectRow SelectChannelSelectRow(Channel ch) { return FindByChannel(ch.ToHex()); }

            /// <summary>
            /// Formats the number as two uppercase hex digits: 5 becomes "05" and 129 becomes "81".
            /// Numbers from 256 up give three digits, such as "100".
            /// </summary>
            public ChannelSelectRow SelectChannelSelectRow(int ch) { return FindByChannel(ch.ToString("X2")); }

            /// <summary>その軸・チャネルの行</summary>
            public ChannelSelectRow[] SelectChannelSelectRowsAxis(string axisNo, string channelHex)
            {
                // The IsAxisNoNull test comes first, so rows without an axis are skipped before
                // AxisNo is read. Because Channel is the key and is compared with ==, the array
                // holds at most one row.
                return this.Where(r => !r.IsAxisNoNull() && r.AxisNo == axisNo && r.Channel == channelHex).ToArray();
            }

            /// <summary>まだ無いチャネル（アナログ analogCount 個、デジタル digitalCount 個）の空行を足す</summary>
            public void AddChannelSelectRowNoExists(int analogCount, int digitalCount)
            {
                // Example: analogCount 2 and digitalCount 1 check 0, 1 and 128, that is the keys
                // "00", "01" and "80".
                foreach (int ch in ChannelNumbers(analogCount, digitalCount))
                {
                    // Existing rows are left untouched, so their axis and parameter settings
                    // survive. A new row gets only Channel, and its other columns stay empty.
                    if (SelectChannelSelectRow(ch) == null)
                    {
                        var row = NewChannelSelectRow();
                        row.Channel = ch.ToString("X2");
                        Rows.Add(row);
                    }
                }
            }

            /// <summary>トレース用に、その軸のチャネルの行だけにする</summary>
            public void InitRowOperationTrace(AxisManager axis, IEnumerable<Channel> channels)
            {
                // Clearing drops every earlier channel. If a channel appears twice in channels,
                // the second Rows.Add throws because of the key.
                Clear();
                foreach (var ch in channels)
                {
                    var row = NewChannelSelectRow();
                    row.Channel = ch.ToHex();
                    row.AxisNo = axis.AxisNo;
                    Rows.Add(row);
                }
            }

            /// <summary>チャネルのパラメータIDを設定する</summary>
            public void SetParameterIdValue(Channel ch, string paramId)
            {
                // The channel's row must exist. For a missing key, Find returns null and this
                // assignment then throws a NullReferenceException.
                SelectChannelSelectRow(ch).Value = paramId;
            }
        }

        public class ChannelSelectRow : TypedRow
        {
            internal ChannelSelectRow(DataRowBuilder rb) : base(rb) { }
            public string Channel { get { return Get<string>("Channel"); } set { Set("Channel", value); } }
            public string AxisNo { get { return Get<string>("AxisNo"); } set { Set("AxisNo", value); } }
            public string Value { get { return Get<string>("Value"); } set { Set("Value", value); } }
            public string Address { get { return Get<string>("Address"); } set { Set("Address", value); } }
            public string DataType { get { return Get<string>("DataType"); } set { Set("DataType", value); } }
            public int PointUnderLen { get { return Get<int>("PointUnderLen"); } set { Set("PointUnderLen", value); } }
            public string NM_Value { get { return Get<string>("NM_Value"); } set { Set("NM_Value", value); } }
            public bool IsAxisNoNull() { return IsNull("AxisNo"); }
            public bool IsValueNull() { return IsNull("Value"); }
            public bool IsNM_ValueNull() { return IsNull("NM_Value"); }
            /// <summary>
            /// The Set...Null methods write DBNull straight into the column, leaving it empty for
            /// the Is...Null checks.
            /// </summary>
            public void SetAxisNoNull() { this["AxisNo"] = DBNull.Value; }
            public void SetValueNull() { this["Value"] = DBNull.Value; }
            public void SetAddressNull() { this["Address"] = DBNull.Value; }
            public void SetDataTypeNull() { this["DataType"] = DBNull.Value; }
            public void SetPointUnderLenNull() { this["PointUnderLen"] = DBNull.Value; }
        }

        /// <summary>チャネル表示（表示有無、レンジ、オフセット）</summary>
        public class ChannelInfoDataTable : TypedTable<ChannelInfoRow>
        {
            /// <summary>
            /// As in ChannelSelect, Channel is the key, so each channel has at most one display
            /// row.
            /// </summary>
            public ChannelInfoDataTable() : base("ChannelInfo",
                "Channel", typeof(string), "ChannelVisible", typeof(bool), "Range", typeof(decimal),
                "Offset", typeof(decimal), "RangeInputMode", typeof(int))
            {
                PrimaryKey = new[] { Columns["Channel"] };
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ChannelInfoRow(builder); }

            /// <summary>行が変わったとき</summary>
            public event ChannelInfoRowChangeEventHandler ChannelInfoRowChanged;

            /// <summary>
            /// The base call runs first, so ordinary RowChanged handlers see the change before the
            /// typed event. The cast relies on NewRowFromBuilder creating ChannelInfoRow.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (ChannelInfoRowChanged != null)
                {
                    ChannelInfoRowChanged(this, new ChannelInfoRowChangeEvent((ChannelInfoRow)e.Row, e.Action));
                }
            }

            public DataColumn ChannelVisibleColumn { get { return Columns["ChannelVisible"]; } }

            public ChannelInfoRow NewChannelInfoRow() { return (ChannelInfoRow)NewRow(); }
            public void AddChannelInfoRow(ChannelInfoRow row) { Rows.Add(row); }
            public ChannelInfoRow FindByChannel(string channel) { return (ChannelInfoRow)Rows.Find(channel); }

            public ChannelInfoRow SelectChannelInfoRow(Channel ch) { return FindByChannel(ch.ToHex()); }

            /// <summary>チャネル値（デジタルは 128 から）で引く</summary>
            public ChannelInfoRow SelectChannelInfoRow(int ch) { return FindByChannel(ch.ToString("X2")); }

            /// <summary>空にして、既定値（非表示、レンジ1、オフセット0）の行を作り直す</summary>
            public void ClearAddChannelInfoRow(int analogCount, int digitalCount)
            {
                // Clearing first discards all current display settings and avoids key collisions.
                // Every channel then gets the same defaults.
                Clear();
                foreach (int ch in ChannelNumbers(analogCount, digitalCount))
                {
                    AddDefaultRow(ch.ToString("X2"));
                }
            }

            /// <summary>トレース用に、チャネルごとの既定値の行だけにする</summary>
            public void InitRowOperationTrace(IEnumerable<Channel> channels)
            {
                Clear();
                foreach (var ch in channels)
                {
                    AddDefaultRow(ch.ToHex());
                }
            }

            /// <summary>
            /// Fields are set while the row is still detached, so the single Rows.Add raises one
            /// ChannelInfoRowChanged with action Add per channel.
            /// </summary>
            private void AddDefaultRow(string channel)
            {
                var row = NewChannelInfoRow();
                row.Channel = channel;
                row.ChannelVisible = false;
                row.RangeInputMode = 0;
                row.Range = 1;
                row.Offset = 0;
                Rows.Add(row);
            }
        }

        public class ChannelInfoRow : TypedRow
        {
            internal ChannelInfoRow(DataRowBuilder rb) : base(rb) { }
            public string Channel { get { return Get<string>("Channel"); } set { Set("Channel", value); } }
            public bool ChannelVisible { get { return Get<bool>("ChannelVisible"); } set { Set("ChannelVisible", value); } }
            public decimal Range { get { return Get<decimal>("Range"); } set { Set("Range", value); } }
            public decimal Offset { get { return Get<decimal>("Offset"); } set { Set("Offset", value); } }
            public int RangeInputMode { get { return Get<int>("RangeInputMode"); } set { Set("RangeInputMode", value); } }
        }

        public delegate void ChannelInfoRowChangeEventHandler(object sender, ChannelInfoRowChangeEvent e);

        /// <summary>ChannelInfo の行変更イベントの引数</summary>
        public class ChannelInfoRowChangeEvent : EventArgs
        {
            /// <summary>
            /// Row and Action are fixed when the object is built. Action is the DataRowAction the
            /// table reported, such as Add or Change.
            /// </summary>
            public ChannelInfoRowChangeEvent(ChannelInfoRow row, DataRowAction action)
            {
                Row = row;
                Action = action;
            }
            public ChannelInfoRow Row { get; private set; }
            public DataRowAction Action { get; private set; }
        }

        /// <summary>測定コメント（測定履歴ごとの表示有無、日時、コメント）</summary>
        public class MeasureCommentDataTable : TypedTable<MeasureCommentRow>
        {
            /// <summary>
            /// There is no key, so several rows may share an Index, and SelectMeasureCommentRow
            /// returns the first one. The ItemArray in AddMeasureCommentRow follows this column
            /// order.
            /// </summary>
            public MeasureCommentDataTable() : base("MeasureComment",
                "MeasureVisible", typeof(bool), "Index", typeof(int), "MeasureDate", typeof(DateTime), "Comment", typeof(string))
            {
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MeasureCommentRow(builder); }

            public DataColumn IndexColumn { get { return Columns["Index"]; } }
            public DataColumn MeasureVisibleColumn { get { return Columns["MeasureVisible"]; } }

            public MeasureCommentRow NewMeasureCommentRow() { return (MeasureCommentRow)NewRow(); }
            public MeasureCommentRow AddMeasureCommentRow(bool measureVisible, int index, DateTime measureDate, string comment)
            {
                var row = (MeasureCommentRow)NewRow();
                // Values follow the constructor's column order: MeasureVisible, Index,
                // MeasureDate, Comment.
                row.ItemArray = new object[] { measureVisible, index, measureDate, comment };
                Rows.Add(row);
                return row;
            }

            /// <summary>履歴番号の行（無ければ null）</summary>
            public MeasureCommentRow SelectMeasureCommentRow(int index)
            {
                return this.FirstOrDefault(r => r.Index == index);
            }
        }

        public class MeasureCommentRow : TypedRow
        {
            internal MeasureCommentRow(DataRowBuilder rb) : base(rb) { }
            public bool MeasureVisible { get { return Get<bool>("MeasureVisible"); } set { Set("MeasureVisible", value); } }
            public int Index { get { return Get<int>("Index"); } set { Set("Index", value); } }
            public DateTime MeasureDate { get { return Get<DateTime>("MeasureDate"); } set { Set("MeasureDate", value); } }
            public string Comment { get { return Get<string>("Comment"); } set { Set("Comment", value); } }
        }

        /// <summary>アナログ 0.. と デジタル 128.. のチャネル値</summary>
        private static IEnumerable<int> ChannelNumbers(int analogCount, int digitalCount)
        {
            // Example: analogCount 3 and digitalCount 2 give 0, 1, 2, 128 and 129. A negative
            // count makes Enumerable.Range throw ArgumentOutOfRangeException. An analogCount above
            // 128 makes analog numbers reach 0x80 and clash with the digital keys.
            return Enumerable.Range(0, analogCount).Concat(Enumerable.Range(0x80, digitalCount));
        }
    }
}
