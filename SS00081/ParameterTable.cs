/*
 * Holds the parameter dataset for one amp, keyed by pattern code and an 8-character amp ID that is
 * split into main and sub parts. The constructor only stores keys and variable-decimal settings.
 * Load then fills TBL_ParameterInfo from the database and gives an area to rows that lack one, and
 * LoadAddressAux separately fills group names. The display-column methods format those loaded rows
 * through data type classes that are built lazily, so Load must run first.
 */
using System;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00030;

namespace CalvaVik.SetupSystem.SS00081
{
    /// <summary>
    /// 1 台のアンプ（パターンコード＋アンプID）のパラメータ表。
    /// DB からパラメータ定義を DSParameter に読み込み、表示用の列を各データ型クラスで編集する。
    /// </summary>
    public class ParameterTable
    {
        /// <summary>
        /// Created with the instance and handed out as the same object by the DSParameter property,
        /// so callers edit these tables directly.
        /// </summary>
        private readonly DSParameter dsParameter = new DSParameter();
        /// <summary>
        /// Inclusive EEPROM address bounds, used only by Load to choose an area for rows that have
        /// none.
        /// </summary>
        private readonly int eepromFrom;
        private readonly int eepromTo;
        /// <summary>
        /// Null until DataTypeClassDictionary is first read, then built once and reused.
        /// </summary>
        private Dictionary<string, DataTypeBase> dataTypes;

        /// <summary>
        /// パラメータ表の内容が変わったとき（アンプへの一括転送後など）に発生する
        /// </summary>
        public event EventHandler ParameterTableChanged;

        /// <param name="patternCode">パターンコード</param>
        /// <param name="ampId">アンプID（メイン4桁＋サブ4桁）</param>
        /// <param name="eepromFrom">EEPROM の先頭アドレス</param>
        /// <param name="eepromTo">EEPROM の最終アドレス</param>
        /// <param name="languageCode">DB の言語コード</param>
        /// <param name="varDecimal1">可変小数点型 1 の小数点以下桁数</param>
        /// <param name="varUnit1">可変小数点型 1 の単位</param>
        /// <param name="varDecimal2">可変小数点型 2 の小数点以下桁数</param>
        /// <param name="varUnit2">可変小数点型 2 の単位</param>
        public ParameterTable(string patternCode, string ampId, int eepromFrom, int eepromTo, byte languageCode,
                              byte varDecimal1, string varUnit1, byte varDecimal2, string varUnit2)
        {
            this.PatternCode = patternCode;
            this.AmpID = ampId;
            this.LanguageCode = languageCode;
            this.eepromFrom = eepromFrom;
            this.eepromTo = eepromTo;

            this.dsParameter.PatternCode = patternCode;
            // ampId needs at least 8 characters or Substring throws; for "12345678" the main ID is
            // "1234" and the sub ID "5678".
            this.dsParameter.AmpMainID = ampId.Substring(0, 4);
            this.dsParameter.AmpSubID = ampId.Substring(4, 4);
            this.dsParameter.LanguageCode = languageCode;
            this.dsParameter.VarType1_DecimalPlaces = varDecimal1;
            this.dsParameter.VarType1_Unit = varUnit1;
            this.dsParameter.VarType2_DecimalPlaces = varDecimal2;
            this.dsParameter.VarType2_Unit = varUnit2;
        }

        /// <summary>パターンコード</summary>
        public string PatternCode { get; private set; }

        /// <summary>アンプID（8桁）</summary>
        public string AmpID { get; private set; }

        /// <summary>DB の言語コード</summary>
        public byte LanguageCode { get; private set; }

        /// <summary>読み込んだパラメータ</summary>
        public DSParameter DSParameter
        {
            get { return this.dsParameter; }
        }

        /// <summary>
        /// データ型コードごとのデータ型クラス（このアンプのテーブル型・分数型の情報を読み込み済み）
        /// </summary>
        public Dictionary<string, DataTypeBase> DataTypeClassDictionary
        {
            get
            {
                if (this.dataTypes == null)
                {
                    this.dataTypes = DataTypeManager.CreateDataTypeDictionary(this.PatternCode, this.AmpID, this.LanguageCode);
                }
                return this.dataTypes;
            }
        }

        /// <summary>
        /// このアンプのメモリマップ全体のパラメータ定義を読み込む。
        /// </summary>
        public void Load()
        {
            string sql = DSParameter.ParameterInfoSelect
                + " WHERE M.AmpMainID = ? AND M.AmpSubID = ? ORDER BY M.Address";
            // Values bind to the "?" markers by position, so their order must follow the markers
            // inside ParameterInfoSelect and then the two in the WHERE clause.
            this.dsParameter.LoadParameterInfo(sql, new object[] {
                this.PatternCode, this.dsParameter.AmpMainID, this.PatternCode, this.LanguageCode, this.LanguageCode,
                this.dsParameter.AmpMainID, this.dsParameter.AmpSubID });

            // メモリマップにエリアの無いアドレスは、EEPROM 範囲ならアプリケーション（NV）エリア、それ以外は RAM エリアとする
            foreach (DSParameter.TBL_ParameterInfoRow row in this.dsParameter.TBL_ParameterInfo)
            {
                if (row.IsAreaKbnNull())
                {
                    // Both bounds are inclusive: with a range of 0x100 to 0x1FF, address 0x1FF
                    // gets area 1 and 0x200 gets area 2.
                    row.AreaKbn = (byte)((this.eepromFrom <= row.Address && row.Address <= this.eepromTo) ? 1 : 2);
                }
            }
            // Marks the filled-in areas as unchanged so they do not appear as pending row edits.
            this.dsParameter.TBL_ParameterInfo.AcceptChanges();
        }

        /// <summary>
        /// アドレスとグループ名・グループ内 ID の対応を TBL_AddressAux に読み込む
        /// </summary>
        public void LoadAddressAux()
        {
            DSParameter.TBL_AddressAuxDataTable aux = this.dsParameter.TBL_AddressAux;
            // Cleared first so a repeated call replaces the rows instead of adding to them.
            aux.Clear();
            // The LEFT JOIN keeps group rows that have no name in the chosen language, leaving
            // GroupName null; the language value is passed first because its marker comes before
            // the WHERE clause.
            string sql = "SELECT G.Address AS Address, GN.GroupName AS GroupName, G.GroupParamID AS GroupParamID"
                + " FROM TBL_200_Group AS G"
                + " LEFT JOIN TBL_200_GroupName AS GN"
                + " ON GN.AmpMainID = G.AmpMainID AND GN.AmpSubID = G.AmpSubID AND GN.GroupID = G.GroupID AND GN.LanguageCode = ?"
                + " WHERE G.AmpMainID = ? AND G.AmpSubID = ? ORDER BY G.Address";
            new DataManager().ExecuteSelectSQL(sql, this.dsParameter, aux.TableName,
                new object[] { this.LanguageCode, this.dsParameter.AmpMainID, this.dsParameter.AmpSubID });
        }

        /// <summary>
        /// 1 行の表示用列（現在値・上下限・標準値の表示文字列）をデータ型に従って編集する
        /// </summary>
        public void EditRowDisplayColumn(DSParameter.TBL_ParameterInfoRow row)
        {
            DataTypeBase dataType;
            // The null check comes first because reading a null column of a typed row throws.
            if (row.IsDataTypeCodeNull() || !this.DataTypeClassDictionary.TryGetValue(row.DataTypeCode, out dataType))
            {
                // 定義の無いアドレス（特殊アンプなど）は Hex 値をそのまま表示する
                row[((DSParameter.TBL_ParameterInfoDataTable)row.Table).NowValueDisplayStringColumn] =
                    row[((DSParameter.TBL_ParameterInfoDataTable)row.Table).NowValueColumn];
                return;
            }
            dataType.EditParameterDiplayColumn(row);
        }

        /// <summary>
        /// 全行の表示用列を編集し、プログレスバーを現在値から maxValue まで進める
        /// </summary>
        public void EditRowDisplayColumn(FrmProcessBar bar, int maxValue)
        {
            DSParameter.TBL_ParameterInfoDataTable table = this.dsParameter.TBL_ParameterInfo;
            int start = bar.Value;
            int count = table.Count;
            for (int i = 0; i < count; i++)
            {
                DSParameter.TBL_ParameterInfoRow row = table[i];
                if (!row.IsNowValueNull())
                {
                    this.EditRowDisplayColumn(row);
                }
                // The product is widened to long before dividing so it cannot overflow; with start
                // 20, maxValue 80 and 4 rows the bar reads 35, 50, 65, 80, and rows skipped for a
                // null current value still advance it.
                bar.Value = start + (int)((long)(maxValue - start) * (i + 1) / count);
            }
            // With an empty table the loop never divides by zero, and the bar moves straight to
            // maxValue here.
            bar.Value = maxValue;
        }

        /// <summary>
        /// ParameterTableChanged を発生させる
        /// </summary>
        public void RaiseEventTableChange()
        {
            if (this.ParameterTableChanged != null)
            {
                this.ParameterTableChanged(this, EventArgs.Empty);
            }
        }
    }
}
