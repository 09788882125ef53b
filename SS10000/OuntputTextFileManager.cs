/*
 * Writes a human-readable, column-aligned text report of point data to a UTF-16 file. The caller
 * opens the file, fills the public header fields, and stages setting rows, point-data column
 * titles and point-data rows through the Clr and Add methods. Then the caller calls
 * OutputTextFile, which writes four blocks in a fixed order: file info, settings, column titles
 * with units, and data rows. Each block is aligned by first measuring its longest text and then
 * padding every entry to that width. Close or Dispose ends the use of the inherited writer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Globalization;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS10000
{
    /// <summary>出力用テキストファイル管理クラス</summary>
    public class OuntputTextFileManager : PointDataFileManagerBase, IDisposable
    {
        /// <summary>ファイル情報のセクション名と設定値との間をつなぐ区切り記号</summary>
        private const string FileInfoSettingSeparator = "   ";

        /// <summary>ポイントデータの表示インデント</summary>
        private const string PointDataIndent = " ";

        /// <summary>ポイントデータの各項目同士をつなぐ区切り記号</summary>
        private const string PointDataSeparator = "   ";

        /// <summary>出力されたファイル名</summary>
        public string FileName;

        /// <summary>軸Ｎｏ．</summary>
        public string AxisNo;

        /// <summary>シリアルＩＤ</summary>
        public string AmpID;

        /// <summary>アンプ形名</summary>
        public string AmpType;

        /// <summary>モータ形名</summary>
        public string MotType;

        /// <summary>バージョン（ユーザソフト）</summary>
        public string SetupVer;

        /// <summary>バージョン（ＤＢ）</summary>
        public string DBVer;

        /// <summary>バージョン（ＣＰＵ）</summary>
        public string CPUVer;

        /// <summary>出力指定日時</summary>
        public DateTime Date = DateTime.MinValue;

        /// <summary>設定サマリ情報</summary>
        private Dictionary<SettingSectionKind, TypeSettingHeaderAndValue> SettingSectionValue =
            new Dictionary<SettingSectionKind, TypeSettingHeaderAndValue>();

        /// <summary>ポイントデータの項目ヘッダ（左端のポイントＮｏ．は除外）</summary>
        private Dictionary<PointDataKind, TypePointDataHeaderAndUnit> PointDataSectionTitle =
            new Dictionary<PointDataKind, TypePointDataHeaderAndUnit>();

        /// <summary>ポイントデータの内容</summary>
        private List<Dictionary<PointDataKind, string>> PointDataSectionValue =
            new List<Dictionary<PointDataKind, string>>();

        /// <summary>
        /// 設定サマリ情報の項目種別
        /// </summary>
        public enum SettingSectionKind : int
        {
            /// <summary>方向</summary>
            Direction,

            /// <summary>小数点位置</summary>
            DecimalPoint,

            /// <summary>単位</summary>
            Unit,

            /// <summary>パルス値制御_システム定義分割数</summary>
            NumOfSystemDiv,

            /// <summary>ゲイン計算用モータ折点分割数</summary>
            NumOfUserDiv,

            /// <summary>ポイントデータ数</summary>
            PointDataCount,

            /// <summary>
            /// Last member, so its value is 6, the count of kinds declared before it.
            /// </summary>
            MaxSettingSectionKind
        }

        /// <summary>
        /// Pairs a settings-block label with its text. The label is padded to the longest label of
        /// all staged entries, and the value is written after it unchanged.
        /// </summary>
        public class TypeSettingHeaderAndValue
        {
            public TypeSettingHeaderAndValue(string header, string value)
            {
                this.Header = header;
                this.Value = value;
            }

            public string Header { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// ポイントデータ項目タイトルのクラス
        /// </summary>
        public class TypePointDataHeaderAndUnit
        {
            /// <summary>
            /// Holds a column's title-line text and unit-line text. The column width is the longest
            /// of the two and of every data value under the same kind, so neither of them alone
            /// decides it.
            /// </summary>
            public TypePointDataHeaderAndUnit(string title, string unit)
            {
                this.Title = title;
                this.Unit = unit;
            }

            public string Title { get; set; }
            public string Unit { get; set; }
        }

        /// <summary>
        /// 必要な変数を破棄します
        /// </summary>
        public void Dispose()
        {
            // Only forwards to Close, so a using block ends the writer the same way an explicit
            // Close does.
            this.Close();
        }

        /// <summary>
        /// ファイルを開きます
        /// </summary>
        /// <param name="path">ファイル名(パス)</param>
        public void OpenOutputTextFile(string path)
        {
            try
            {
                // Opens in overwrite mode (append false), replacing any existing file. The file is
                // encoded as UTF-16 through Encoding.Unicode. This must succeed before
                // OutputTextFile, since every block writes through this writer.
                runSw = new StreamWriter(path, false, Encoding.Unicode);

                // Keeps only the file name without folders, and only once the writer exists. It is
                // the value later printed in the file-info block; for example, a path ending in
                // \out\axis1.txt gives axis1.txt.
                this.FileName = Path.GetFileName(path);

            }
            catch (Exception e)
            {
                // Any failure from creating the writer is rethrown as SetupApplicationException.
                // Its message is looked up by key and filled with the original message, and the
                // original exception is kept as the inner one.
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W040", new string[] { e.Message }), e);
            }
        }

        /// <summary>
        /// Forwards straight to the inherited Close. This class holds nothing else to close, only
        /// strings and collections.
        /// </summary>
        public override void Close()
        {
            base.Close();
        }

        /// <summary>
        /// 設定サマリ情報を初期化する
        /// </summary>
        public void ClrSettingSectionItem()
        {
            // Needed before the same kinds are staged again, because AddSettingSectionItem uses
            // Dictionary.Add, which throws ArgumentException for a kind already present.
            SettingSectionValue.Clear();
        }

        /// <summary>
        /// 設定サマリ情報の項目名と設定値を追加する
        /// </summary>
        /// <param name="key">項目種別</param>
        /// <param name="header">項目名</param>
        /// <param name="value">設定値</param>
        public void AddSettingSectionItem(SettingSectionKind key, string header, string value)
        {
            // The kind only keeps entries unique; the printed line comes from header and value
            // alone.
            SettingSectionValue.Add(key, new TypeSettingHeaderAndValue(header, value));
        }

        /// <summary>
        /// ポイントデータの項目ヘッダを初期化する
        /// </summary>
        public void ClrPointDataTitle()
        {
            PointDataSectionTitle.Clear();
        }

        /// <summary>
        /// ポイントデータの項目ヘッダを追加する
        /// </summary>
        /// <param name="key">項目種別</param>
        /// <param name="header">項目名</param>
        /// <param name="unit">単位</param>
        public void AddPointDataTitle(PointDataKind key, string header, string unit)
        {
            // Only kinds added here become columns. Data values under any other kind are left out
            // of both width measuring and output. A repeated kind throws, as with the settings.
            PointDataSectionTitle.Add(key, new TypePointDataHeaderAndUnit(header, unit));
        }

        /// <summary>
        /// ポイントデータの値情報を初期化する
        /// </summary>
        public void ClrPointDataValue()
        {
            PointDataSectionValue.Clear();
        }

        /// <summary>
        /// ポイントデータの値情報を追加する
        /// </summary>
        public void AddPointDataValue(Dictionary<PointDataKind, string> pointData)
        {
            // The caller's dictionary is stored by reference, one row per call in call order, so
            // later changes to it show up in the output.
            PointDataSectionValue.Add(pointData);
        }

        /// <summary>
        /// テキストファイルを出力します
        /// </summary>
        public void OutputTextFile()
        {
            string lbuf = string.Empty;

            // Remembers the thread's culture so the finally block can put it back even when a
            // write throws.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                //テキスト出力は数値表現の関係で必ずInvariantCultureをセット
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                // This call order is the block order in the file. Each of the last three blocks
                // writes its own blank line and section line first.
                outputFileInfoSection();
                outputSettingSection();
                outputPointDataSectionTitle();
                outputPointDataSectionValue();
            }
            finally
            {
                // Restoring here keeps the invariant culture from staying on this thread after the
                // output.
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }

        /// <summary>
        /// ファイル情報セクションを出力します
        /// </summary>
        private void outputFileInfoSection()
        {
            runSw.WriteLine(SECTION_FILEINFO);

            // One width for all nine labels, so their values start in the same column.
            int maxLen = getFileInfoItemMaxLen();
            writeItemAndValue(FILEINFO_FILENAME, this.FileName, maxLen);
            writeItemAndValue(FILEINFO_AXISNO, this.AxisNo, maxLen);
            // Formatted under the invariant culture set by OutputTextFile. If the caller never set
            // Date, DateTime.MinValue is printed.
            writeItemAndValue(FILEINFO_DATE, Date.ToString(), maxLen);
            writeItemAndValue(FILEINFO_AMPID, this.AmpID, maxLen);
            writeItemAndValue(FILEINFO_AMPMODEL, this.AmpType, maxLen);
            writeItemAndValue(FILEINFO_MOTMODEL, this.MotType, maxLen);
            writeItemAndValue(FILEINFO_SOFTVER, this.SetupVer, maxLen);
            writeItemAndValue(FILEINFO_DBVER, this.DBVer, maxLen);
            writeItemAndValue(FILEINFO_CPUVER, this.CPUVer, maxLen);
        }

        /// <summary>
        /// 設定サマリ情報 セクションを出力します
        /// </summary>
        private void outputSettingSection()
        {
            runSw.WriteLine(string.Empty);
            runSw.WriteLine(SECTION_SETTING);

            // The width comes from the staged headers only, not from the values, so a long value
            // just makes its own line longer.
            int maxLen = getSettingItemMaxLen();
            foreach (var item in this.SettingSectionValue)
            {
                TypeSettingHeaderAndValue value = item.Value;
                writeItemAndValue(value.Header, value.Value, maxLen);
            }
        }

        /// <summary>
        /// 設定サマリ情報の項目名と値を、所定の編集を行い書き込みを行います
        /// <para>　例）〇〇：　△△△</para>
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <param name="value">値</param>
        /// <param name="itemLen">編集後の文字列長さ</param>
        private void writeItemAndValue(string itemName, string value, int itemLen)
        {
            List<string> texts = new List<string>();
            string outStr = string.Empty;

            // Pads the label on the right to itemLen; PadRight never shortens, so a longer label
            // is kept whole. Example: itemLen 8 and label "AXIS" give four trailing spaces plus
            // three separator spaces, so the value starts at the 12th character.
            texts.Add(itemName.PadRight(itemLen));
            // A null value prints as nothing, because string.Join treats null elements as empty
            // strings.
            texts.Add(value);

            outStr = string.Join(FileInfoSettingSeparator, texts.ToArray());

            runSw.WriteLine(outStr);
        }

        /// <summary>
        /// ポイントデータ 項目タイトルを出力します
        /// </summary>
        private void outputPointDataSectionTitle()
        {
            runSw.WriteLine(string.Empty);
            runSw.WriteLine(SECTION_POINTDATA);

            string outputStr = string.Empty;
            // The widths are computed here and again in outputPointDataSectionValue from the same
            // staged data, so both give equal widths within one OutputTextFile call.
            Dictionary<PointDataKind, int> itemLens = getPointdataItemsMaxLen();
            List<string> items = new List<string>();
            List<string> texts = new List<string>();

            int len = 0;
            foreach (var item in PointDataSectionTitle)
            {
                PointDataKind key = item.Key;
                TypePointDataHeaderAndUnit values = item.Value;

                // Always true here, since getPointdataItemsMaxLen makes one width entry for every
                // title key.
                if (itemLens.ContainsKey(key))
                {
                    len = itemLens[key];
                    // Titles and units are padded on the left, right-aligning them like the data
                    // below. Example: width 6 turns "Speed" into one space followed by "Speed".
                    items.Add(values.Title.PadLeft(len));
                    texts.Add(values.Unit.PadLeft(len));
                }
            }

            writeOnePointData(items.ToArray());
            writeOnePointData(texts.ToArray());
        }

        /// <summary>
        /// ポイントデータ 値を出力します
        /// </summary>
        private void outputPointDataSectionValue()
        {
            Dictionary<PointDataKind, int> itemLens = getPointdataItemsMaxLen();

            int len = 0;
            // One output line per staged row, in the order the rows were added.
            foreach (Dictionary<PointDataKind, string> onePointData in PointDataSectionValue)
            {
                List<string> values = new List<string>();
                // Columns follow this row dictionary's own key order. They sit under the right
                // titles only when each row enumerates its kinds in the same order as the title
                // dictionary.
                foreach (var item in onePointData)
                {
                    PointDataKind key = item.Key;
                    string value = item.Value;
                    // Values whose kind has no title are skipped, so such a row has fewer columns
                    // than the title line.
                    if (itemLens.ContainsKey(key))
                    {
                        len = itemLens[key];
                        // A null value under a titled kind has already thrown in
                        // getPointdataItemsMaxLen, which reads its Length. An empty value becomes
                        // all spaces.
                        values.Add(value.PadLeft(len));
                    }
                }
                writeOnePointData(values.ToArray());
            }
        }

        /// <summary>
        /// ポイントデータを所定の編集を行い書き込みを行います
        /// <para>　例）　　　０　　　Ａ００Ｆ　　　０１０°　　　６４</para>
        /// </summary>
        /// <param name="strs">各項目の文字列</param>
        private void writeOnePointData(string[] strs)
        {
            // Example: columns "  0" and "A00F" become one indent space, "  0", three separator
            // spaces and "A00F".
            string outStr = PointDataIndent + string.Join(PointDataSeparator, strs);
            runSw.WriteLine(outStr);
        }

        /// <summary>
        /// ファイル情報セクション内の項目名の最大長を取得します
        /// </summary>
        /// <returns>最大長</returns>
        private int getFileInfoItemMaxLen()
        {
            // The width depends only on these fixed labels, not on the values or the file name.
            string[] targets = new string[]{
                FILEINFO_FILENAME,
                FILEINFO_AXISNO,
                FILEINFO_DATE,
                FILEINFO_AMPID,
                FILEINFO_AMPMODEL,
                FILEINFO_MOTMODEL,
                FILEINFO_SOFTVER,
                FILEINFO_DBVER,
                FILEINFO_CPUVER
            };

            int len = 0;
            foreach (string str in targets)
            {
                if (len < str.Length)
                {
                    len = str.Length;
                }
            }

            return len;
        }

        /// <summary>
        /// 設定サマリ情報 セクション内の項目名の最大長を取得します
        /// </summary>
        /// <returns>最大長</returns>
        private int getSettingItemMaxLen()
        {
            int len = 0;
            foreach (var item in SettingSectionValue)
            {
                string str = item.Value.Header;
                if (len < str.Length)
                {
                    len = str.Length;
                }
            }

            // Returns 0 when no settings were staged; PadRight(0) then leaves the labels as they
            // are.
            return len;
        }

        /// <summary>
        /// ポイントデータ 項目の最大長を取得します
        /// </summary>
        /// <returns>最大長</returns>
        private Dictionary<PointDataKind, int> getPointdataItemsMaxLen()
        {
            Dictionary<PointDataKind, int> dicItemsLen = new Dictionary<PointDataKind, int>();

            //見出し部の長さを最大長として設定する
            foreach (var item in PointDataSectionTitle)
            {
                PointDataKind key = item.Key;
                TypePointDataHeaderAndUnit values = item.Value;

                // Each column starts at the longer of title and unit. Example: title "Speed" (5)
                // and unit "pps" (3) give 5.
                int maxLen = values.Title.Length > values.Unit.Length ? values.Title.Length : values.Unit.Length;
                dicItemsLen.Add(key, maxLen);
            }

            //見出し部の最大値よりデータ部が大きい時はデータ部を最大長とする
            foreach (var onePointData in PointDataSectionValue)
            {
                foreach (var item in onePointData)
                {
                    PointDataKind key = item.Key;
                    string value = item.Value;
                    // ContainsKey is checked first, so data under an untitled kind never creates a
                    // column. A longer value widens the column; for example, "0001F4" (6) raises 5
                    // to 6.
                    if (dicItemsLen.ContainsKey(key) && dicItemsLen[key] < value.Length)
                    {
                        dicItemsLen[key] = value.Length;
                    }
                }
            }

            return dicItemsLen;
        }

    }
}
