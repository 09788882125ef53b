/*
 * Handles signed decimal parameters. It turns a row's stored hex value into a decimal, formats it
 * with the row's number of fraction digits, checks it against the row's lower and upper limits,
 * and converts a value outside them back to hex at the nearer limit. It also fills the row's
 * display strings. Three of the methods first set the inherited Length from row.DataLen, so their
 * hex conversions use that row's width. GetParameterDiplayString does not set Length and uses
 * whatever value was last assigned.
 */
using CalvaVik.SetupSystem.SS00001;
using System;

// 変更履歴 2016/07/25 不具合対応③ 整数(マイナスあり)変数で負の値を設定後のエリア名が正しくない
// 変更履歴 2016/07/25 不具合対応⑤ 整数(マイナスあり)、小数変数の値を基に戻せない
// 変更履歴 2016/07/26 不具合対応② 変数設定値スワップでの補正出力画面の変数の値が更新されない

namespace CalvaVik.SetupSystem.SS00081
{
    /// <summary>小数のデータタイプを表示するクラス</summary>
    public class DataTypeVariableDecimal : DataTypeBase
    {
        #region 初期化処理
        /// <summary>小数のデータタイプを表示するクラスのデフォルトコンストラクタです</summary>
        public DataTypeVariableDecimal()
        {
            // 符号あり
            this.isSign = true;
        }
        #endregion

        #region メソッド処理
        /// <summary>値から画面へ表示する文字列を取得します</summary>
        /// <param name="valHex">画面に表示される代入変数型に応じた値の文字列</param>
        /// <param name="decimalPlace">小数部の入力可能桁数</param>
        /// <param name="kanriid">管理番号</param>
        /// <returns>画面に表示する文字列</returns>
        public override string GetParameterDiplayString(string valHex, byte decimalPlace, string kanriid)
        {
            // The caller's decimalPlace, not a row field, sets how many fraction digits both the
            // conversion and the formatting use.
            decimal val = this.HexToDecimal(valHex, decimalPlace);
            return this.GetDecimalString(val, decimalPlace);
        }

        /// <summary>データテーブルの行より表示する文字列を取得します。</summary>
        /// <param name="row">パラメータインフォの1行取得</param>
        /// <returns>文字列</returns>
        protected override string GetDisplayName(DSParameter.TBL_ParameterInfoRow row)
        {
            // Length is assigned before HexToDecimal so that the conversion uses this row's data
            // length.
            this.Length = Convert.ToByte(row.DataLen);
            decimal val = this.HexToDecimal(this.GetNowValue(row), row.PointUnderLen);
            return this.GetDecimalString(val, row.PointUnderLen);
        }

        /// <summary>表示文字列の制限が正しいか判定する関数です</summary>
        /// <param name="row">パラメータインフォの1行分のデータ</param>
        /// <returns>判定OKならtrue、NGならfalse</returns>
        public override bool CheckEnableString(DSParameter.TBL_ParameterInfoRow row)
        {
            //2016/03/31 状態フラグ = 120 ユーザ用関数の拡張パラメータ設定を修正するのでrowよりDataLenを取得処理Add Start
            Length = Convert.ToByte(row.DataLen);
            //2016/03/31 状態フラグ = 120 ユーザ用関数の拡張パラメータ設定を修正するのでrowよりDataLenを取得処理Add end
            if( GetNowValue(row).Length == 0 )
            {
                // An empty current value counts as out of limits rather than being converted.
                return false;
            }
            decimal val = HexToDecimal(GetNowValue(row), row.PointUnderLen);

            decimal limitLower = new decimal();     //下限 
            decimal limitUpper = new decimal();     //上限
            // Limits are stored as decimal text, and decimal.Parse throws if the text cannot be
            // parsed.
            limitLower = decimal.Parse(row.LimitLower);
            limitUpper = decimal.Parse(row.LimitUpper);
            // Both bounds are inclusive. With limits -1.5 and 2.0, a value of 2.0 passes and 2.01
            // fails.
            if (val < limitLower || limitUpper < val)
            {
                return false;
            }
            return true;
        }

        /// <summary>制限外なら、制限値を超えない値を返します。制限値内なら現在値を返します。</summary>
        /// <param name="row">パラメータインフォの1行分のデータ</param>
        /// <returns>値</returns>
        public override string LimitUpperAndLower(DSParameter.TBL_ParameterInfoRow row)
        {
            //2016/03/31 状態フラグ = 120 ユーザ用関数の拡張パラメータ設定を修正するのでrowよりDataLenを取得処理Add Start
            Length = Convert.ToByte(row.DataLen);
            //2016/03/31 状態フラグ = 120 ユーザ用関数の拡張パラメータ設定を修正するのでrowよりDataLenを取得処理Add end
            decimal val = HexToDecimal(GetNowValue(row), row.PointUnderLen);

            decimal limitLower = decimal.Parse(row.LimitLower);   //下限 
            decimal limitUpper = decimal.Parse(row.LimitUpper);   //上限
            if (val < limitLower)
            {
                // The limit is encoded with the same Length, sign flag and fraction digits as the
                // stored value, so the caller gets a string in the same hex form.
                return ConvertUtil.ToHex(limitLower, Length, isSign, row.PointUnderLen);
            }
            else if (limitUpper < val)
            {
                return ConvertUtil.ToHex(limitUpper, Length, isSign, row.PointUnderLen);
            }
            // An in-range value is returned as the original hex string, without re-encoding.
            return GetNowValue(row);
        }

        /// <summary>変換したデータを他の要素へ代入する</summary>
        /// <param name="row">パラメータインフォの1行分のデータ</param>
        protected override void RowEdit(DSParameter.TBL_ParameterInfoRow row)
        {
            DSParameter.TBL_ParameterInfoDataTable table = (DSParameter.TBL_ParameterInfoDataTable)row.Table;
            // The limits and the standard value use the same fraction-digit count as the current
            // value, so they line up on screen.
            row.LimitLowerDisplayString = GetDecimalString(decimal.Parse(row.LimitLower), row.PointUnderLen);
            row.LimitUpperDisplayString = GetDecimalString(decimal.Parse(row.LimitUpper), row.PointUnderLen);
            row.StandardValueDisplayString = GetDecimalString(decimal.Parse(row.StandardValue), row.PointUnderLen);
            // The data type is set to 10 only when the column is DBNull, and an existing value is
            // kept.
            if (row[table.NowDataTypeColumn] == DBNull.Value)
            {
                row[table.NowDataTypeColumn] = 10;
            }
        }
        #endregion

        /// <summary>小数を文字列に変換する関数です</summary>
        /// <param name="d">変換したい値</param>
        /// <param name="decimalPlace">小数点位置</param>
        /// <returns>変換した文字列</returns>
        private string GetDecimalString(decimal d, byte decimalPlace)
        {
            string value;
            if (decimalPlace > 0)
            {
                // The custom format pads to a fixed number of fraction digits. With decimalPlace
                // 2, 1.5 becomes "1.50" and 3 becomes "3.00".
                value = d.ToString("0." + new string('0', decimalPlace));
            }
            else
            {
                // With no fraction digits requested, the default ToString is used and no fixed
                // padding is applied.
                value = d.ToString();
            }
            return value;
        }
    }
}
