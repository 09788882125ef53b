/*
 * Static helpers for amplifier point data. They pull bit fields out of a Move Mode hex value and
 * check that an amp's setup address table has rows for a fixed set of point pattern codes. They
 * add and strip the "0x" hex prefix with zero padding and format decimals to a set number of
 * places. They also read, write and configure three kinds of parameter edit controls. Nothing is
 * shared between calls except the HEX_MARK constant, and only MoveModeAssignBitInfo holds
 * per-instance state: a bit position and length that it turns into a mask.
 */
using System;
using System.Linq;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS10000.UIParts;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS00070;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;

namespace CalvaVik.SetupSystem.SS10000
{
    /// <summary>
    /// ポイントデータのユーティリティメソッド群
    /// </summary>
    public static class PointDataUtil
    {
        /// <summary>
        /// MoveMode用AssignBit情報
        /// </summary>
        public class MoveModeAssignBitInfo
        {
            public string target = string.Empty;                    // ターゲット

            /// <summary>
            /// Zero-based index of the lowest bit of the field; the field covers bits bitPos
            /// through bitPos + bitSize - 1.
            /// </summary>
            public int bitPos;                                      // Bit位置
            public int bitSize;                                     // Bit長

            public MoveModeAssignBitInfo(string tgt, int pos, int size)
            {
                this.target = tgt;
                this.bitPos = pos;
                this.bitSize = size;
            }

            /// <summary>
            /// Bit情報を用い、Move Modeの値HEXデータを各値に変換する。
            /// </summary>
            /// <param name="moveMode">Move ModeのHEXデータ</param>
            /// <param name="dstInfo">アドレス情報</param>
            /// <returns>指定アドレスの値データ(ゼロパディング済み)</returns>
            public string ConvertBitDataFromMoveMode(string moveMode, AppAddrInfo dstInfo)
            {
                string newValueHex = string.Empty;
                // A null or empty Move Mode returns an empty string. For example, with a parsed
                // value of 0xAB, bitPos 4 and bitSize 4, the mask is 0xF0, the AND gives 0xA0, and
                // the shift gives 0xA. That is "A", padded to DataLen * 2 digits, so "0A" when
                // DataLen is 1. Convert.ToUInt64 throws OverflowException if the parsed decimal is
                // negative.
                if (!string.IsNullOrEmpty(moveMode))
                {
                    // Move Modeをunsigned64にパース
                    UInt64 moveModeParsed = Convert.ToUInt64(AxisUtils.ParseParameterHexValue(moveMode, dstInfo));

                    // Bit位置、Bit長から対象範囲のビットが立ったマスク値を作成
                    UInt64 bitPadding = this.getBitRangePadding(bitPos, bitSize);

                    // 元の値とマスク値のAND結果をBit位置分右シフトし、ゼロパディングした結果を返却
                    newValueHex = PointDataUtil.AddZeroPadding(((moveModeParsed & bitPadding) >> bitPos).ToString("X"),dstInfo.DataLen);
                }
                return newValueHex;
            }

            /// <summary>
            /// Bit位置とBIt長から、Bit値を求める。
            /// </summary>
            /// <param name="bitPos">Bit位置</param>
            /// <param name="bitSize">Bit長</param>
            /// <returns>Bit値</returns>
            private ulong getBitRangePadding(int bitPos, int bitSize)
            {
                // 作業用変数宣言
                ulong bitPadding = 0x0;     // 作成Bit値
                // A single 1 bit that walks from bit 0 to bit 63, ORed into the mask whenever its
                // index lies in the range.
                ulong padding = 0x1;        // Bit演算用変数
                // Inclusive upper bound. For bitPos 4 and bitSize 4 this is 7, giving mask 0xF0. A
                // bitSize of 0 or less makes it smaller than bitPos, so the mask is 0, and bits
                // past 63 are never set because the loop stops at 64.
                int maxBitPos = bitPos + bitSize - 1;   // 最大Bit位置

                // 64回 ビット演算(unsigned64のBit長)
                for (int i = 0; i < 64; i++)
                {
                    // Bit演算したbitの位置が指定Bit範囲位置内なら
                    if (bitPos <= i && i <= maxBitPos)
                    {
                        // Bit値作成用変数にBit値演算ビットを追加(OR演算)
                        bitPadding |= padding;
                    }

                    // Bit演算用変数を左シフト1回分演算
                    padding <<= 1;
                }

                // 作成したBit値を返却
                return bitPadding;
            }
        }


#region "定数宣言"
        /// <summary>
        /// Prefix that HexExpressToHex removes and HexToHexExpress prepends.
        /// </summary>
        private const string HEX_MARK = "0x";
#endregion "定数宣言"


        #region "Point一括変換情報登録確認"
        /// <summary>
        /// PointPaternコード含め全Pointの17Hが登録されているかを確認する
        /// </summary>
        /// <param name="ampID">対象アンプID</param>
        /// <returns>true:登録済,false:未登録</returns>
        public static bool isRegisteredDBPointData(string ampID)
        {
            // PointPattern+(P0,P1(必須),P2,P3,P4,P5,P6)
            string[] pointCode = new string[] { "000", 
                                                "001", "002", "003", "004", "005", "006", 
                                                "100", 
                                                "110", 
                                                "120", "121", "122", "123", "124", "125", "126", "127", "128" };

            // 登録数カウント
            int dataCnt = 0;

            // Returns true only if all 18 pattern codes in pointCode have a row under function
            // code "401"; any exception during loading or lookup makes the result false.
            DSAmpInfo dsAmpInfo = null;
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable applicationAddress = null;
            DSAmpInfo.TBL_500_SetupApplicationAddressRow addrRow = null;
            bool retval;
            try
            {
                // Ampの詳細情報を取得
                dsAmpInfo = LoadAmpInfoFromAmpID(ampID);
                // If LoadAmpInfoFromAmpID returned null for an unknown amp, this dereference
                // throws and the catch below returns false.
                applicationAddress = dsAmpInfo.TBL_500_SetupApplicationAddress;

                // 対象の指定パターンごとに17Hが登録されているかを確認
                foreach (string s in pointCode)
                {
                    // 機能ｺｰﾄﾞ=17H(ポイント設定)、パターンコードが＝指定パターンで検索
                    addrRow = applicationAddress.SelectRow("401", s);
                    // 該当データある場合カウントを加算
                    if (addrRow != null)
                    {
                        // Each pattern code adds at most one, so the count can equal the array
                        // length only if every code was found.
                        dataCnt++;
                    }
                }
            }
            catch
            {
                retval = false;
                return retval;
            }

            // 指定したパターンの数＝対象Ampに登録されてる数か
            if (pointCode.Count() != dataCnt) { return false; }
            return true;
        }

        /// <summary>
        /// 指定したAmpIDの情報をすべてとってくる
        /// </summary>
        /// <param name="ampid">AmpID</param>
        /// <returns>詳細Amp情報</returns>
        public static DSAmpInfo LoadAmpInfoFromAmpID(string ampid)
        {
            DSAmpInfo dsampInfo = new DSAmpInfo();
            // The ID is padded to 8 characters, and any characters past the eighth are ignored.
            // For example, "AB12" becomes "AB120000", giving type "AB12" and spec "0000". A null
            // ID makes PadRight throw.
            string padAmpID = ampid.PadRight(8, '0');
            string aType = padAmpID.Substring(0, 4);
            string aSpec = padAmpID.Substring(4, 4);

            // For IDs in the extra amp list the amp table load and its empty check are skipped,
            // yet the load below still reads the pattern code from the first TBL_010_Amp row.
            if (!ApplicationSettingsManager.Instance.IsExtraAmpList(ampid))
            {
                dsampInfo.LoadTBL_010_Amp(aType, aSpec);
                if (dsampInfo.TBL_010_Amp.Count <= 0)
                {
                    return null;
                }
            }

            // The setup address table is loaded using the amp's pattern code, type and spec, with
            // the remaining filter arguments passed as zero or empty.
            dsampInfo.LoadTBL_500_SetupApplicationAddress(
                dsampInfo.TBL_010_Amp[0][dsampInfo.TBL_010_Amp.PatternCodeColumn].ToString(),
                aType,
                aSpec,
                0x00,
                String.Empty,
                0x00,
                String.Empty);

            return dsampInfo;
        }
        #endregion "Point一括変換情報登録確認"

        #region "unsigned hex 変換関連"
        /// <summary>
        /// 先頭の 0x を取り除いたHEXのみの文字を返す
        /// 0x が先頭にない場合はそのまま入力された文字列を返す
        /// </summary>
        /// <param name="src">入力文字列</param>
        /// <returns>0xを除いたHEXのみの文字列</returns>
        public static string HexExpressToHex(string src)
        {
            // Null or empty input is returned unchanged.
            string hexNumber = src;

            if (!string.IsNullOrEmpty(src))
            {
                // Replace removes every "0x" in the string, not only a leading one, and is
                // case-sensitive, so "0X1A" stays as it is; "0x1A" becomes "1A".
                hexNumber = src.Replace(HEX_MARK, "");
            }
            return hexNumber;
        }

        /// <summary>
        /// Hexデータ形式に変換(先頭に0x)
        /// </summary>
        /// <param name="src">入力文字列</param>
        /// <returns>Hex表記文字列(先頭0x)</returns>
        public static string HexToHexExpress(string src)
        {
            // Null or empty input is returned unchanged.
            string hexExprNumber = src;

            if (!string.IsNullOrEmpty(src))
            {
                // The prefix is added without checking for an existing one, so "0x1A" becomes
                // "0x0x1A".
                hexExprNumber = HEX_MARK + src;
            }
            return hexExprNumber;
        }

        /// <summary>
        /// 16進数ゼロパディング用メソッド
        /// </summary>
        /// <param name="srcStr">ゼロパディングを行うデータ</param>
        /// <param name="dataLen">ゼロパディングのバイト数 ※是非BYTEで渡してあげてください</param>
        /// <returns>パディング済み文字列</returns>
        public static string AddZeroPadding(string srcStr, byte dataLen)
        {
            // Each byte is two hex digits, so "A" with dataLen 2 becomes "000A". PadLeft never
            // truncates, so longer strings come back as they are.
            int byteLen = dataLen * 2;
            return srcStr.PadLeft(byteLen, '0');
        }

        #endregion "unsigned hex 変換関連"

        #region "データ変換関連"
        /// <summary>
        /// 引数に渡された値を、小数点以下の桁数に合わせてフォーマットして返す
        /// </summary>
        /// <param name="value">素のパラメータそのもの</param>
        /// <param name="decimalPlace">表示に適用されている桁数</param>
        /// <returns>桁数を合わせた後のパラメータ文字列</returns>
        public static string CreateDisplayData(decimal value, byte decimalPlace)
        {
            // With zero places the value prints with its own scale. Otherwise the format becomes
            // "{0:F2}" for 2 places, so 1.5 gives "1.50", using the current culture.
            string format = "{0}";
            if (decimalPlace != 0)
            {
                format = string.Format("0:F{0}", decimalPlace);
                format = "{" + format + "}";
            }
            return string.Format(format, value);
        }

        /// <summary>
        /// 指定したアドレス情報に基づいて、PointData用の値をフォーマットする
        /// </summary>
        /// <param name="hex">0xを含まない16進数データ文字列</param>
        /// <param name="info">AddressInfo</param>
        /// <returns>HEXから値を取得し、
        /// 小数点以下の桁数を考慮したパラメータ文字列
        /// ※変換できない場合は空文字列
        /// </returns>
        public static string PointDataValueToDisplayPointData(string hex, AppAddrInfo info)
        {
            string dispVal = string.Empty;
            try
            {
                // A parse failure is swallowed and the method returns the empty string set above.
                decimal value = AxisUtils.ParseParameterHexValue(hex, info);
                dispVal = PointDataUtil.CreateDisplayData(value, (byte)info.DecimalPlaces);
            }
            catch
            {
            }
            return dispVal;
        }

        #endregion "データ変換関連"

        #region "EditControl関連"
        /// <summary>
        /// 編集コントロールの現在の値を取得する。
        /// </summary>
        /// <param name="editCtrl">値を取得する編集コントロール</param>
        /// <returns>編集コントロールが持つ値。取得できない場合はnull。</returns>
        public static Nullable<decimal> GetEditControlValue(IParameterEditControl editCtrl)
        {
            // The control types are tried in order: NumberParameterEdit, then the point-data
            // variant, then TableParameterEdit. Any other type yields null.
            NumberParameterEdit UserControlNumber = editCtrl as NumberParameterEdit;
            CalvaVik.SetupSystem.SS10000.UIParts.NumberParameterEdit_PointData UserControlNumberPoint = editCtrl as NumberParameterEdit_PointData;
            if (UserControlNumber != null)
            {
                return UserControlNumber.Value;
            }
            else if (UserControlNumberPoint != null)
            {
                return UserControlNumberPoint.Value;
            }
            else
            {
                TableParameterEdit upc = editCtrl as TableParameterEdit;
                if (upc != null)
                {
                    // The table control's value is hex text, so "1F" gives 31. Text that is not
                    // valid hex or is out of range makes int.Parse throw, and the exception leaves
                    // this method.
                    int intValue = int.Parse(((object)upc.Value).ToString(), global::System.Globalization.NumberStyles.HexNumber);
                    return Convert.ToDecimal(intValue);
                }
            }
            return null;
        }

        /// <summary>
        /// 編集コントロールに、指定された値を設定する。
        /// </summary>
        /// <param name="editCtrl">値を設定する編集コントロール</param>
        /// <param name="value">設定する値</param>
        public static void SetEditControlValue(IParameterEditControl editCtrl, decimal value)
        {
            // The type checks follow the same order as GetEditControlValue, so a value written
            // here reads back through the same branch.
            NumberParameterEdit UserControlNumber = editCtrl as NumberParameterEdit;
            NumberParameterEdit_PointData UserControlNumberPoint = editCtrl as NumberParameterEdit_PointData;
            if (UserControlNumber != null)
            {
                UserControlNumber.Value = value;
            }
            else if (UserControlNumberPoint != null)
            {
                UserControlNumberPoint.Value = value;
            }
            else
            {
                TableParameterEdit upc = editCtrl as TableParameterEdit;
                if (upc != null)
                {
                    // Convert.ToInt32 rounds to the nearest integer, with ties going to even. "X2"
                    // gives at least two uppercase digits: 5 becomes "05", 31 becomes "1F", and -1
                    // becomes "FFFFFFFF", which GetEditControlValue parses back to -1.
                    string strValue = Convert.ToInt32(value).ToString("X2");
                    upc.Value = strValue;
                }
            }
        }
        #endregion "EditControl関連"

        #region "Assist"
        /// <summary>
        /// アドレス情報のデータタイプ及び符号の有無に対応する数値編集コントロール用のパラメータをセットする。
        /// </summary>
        /// <param name="addrInfo">パラメータのアドレス情報</param>
        /// <param name="numEdit">設定対象編集コントロール</param>
        /// <param name="useParamName">パラメータ名をLabel表示に使用するか</param>
        public static void InitNumberEditControl(AppAddrInfo addrInfo, NumberParameterEdit_PointData numEdit, bool useParamName)
        {
            // The label is left as it is unless useParamName is set.
            if (useParamName)
            {
                // 固有のパラメータアドレス名をLabel表示のためにセットする
                numEdit.NameText = addrInfo.ParameterName;
            }
            //パラメータアドレス情報のセット
            numEdit.ValueDataType = DataTypeUtil.GetDataType(addrInfo.DataLen, addrInfo.Signed);
            // The data type comes from the byte length and sign flag, and the decimal places come
            // straight from the address info.
            numEdit.ValueDecimalPlaces = addrInfo.DecimalPlaces;

            // 値上下限の取得(存在時はセット,不在はセットしない)
            if (!addrInfo.Row.IsLimitUpperNull())
            {
                // A bound is set only when its column is non-null, and parse errors are swallowed,
                // so in either case the control keeps its previous limit.
                try
                {
                    numEdit.ValueMax = AxisUtils.ParseNumericDataTypeValue(addrInfo.Row.LimitUpper, addrInfo.Row);
                }
                catch
                {
                }
            }
            if (!addrInfo.Row.IsLimitLowerNull())
            {
                try
                {
                    numEdit.ValueMin = AxisUtils.ParseNumericDataTypeValue(addrInfo.Row.LimitLower, addrInfo.Row);
                }
                catch
                {
                }
            }

            // Hex data types show hex input and all others show decimal, and the unit and range
            // labels come from the same address info.
            numEdit.ValueDisplayType = (CommonUtil.IsDataTypeHex(addrInfo.DataType) ? ExtDecimalHexaInput_PointData.DecimalHexaType.Hexa : ExtDecimalHexaInput_PointData.DecimalHexaType.Decimal);
            numEdit.UnitText = ParamUtils.FormatParamUnit(addrInfo);
            numEdit.RangeText = ParamUtils.FormatParamRange(addrInfo, true);
        }

        #endregion
    }
}
