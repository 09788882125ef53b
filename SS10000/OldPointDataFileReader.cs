/*
 * Reads the older flat key,value format and converts it into the same shared dictionaries and row
 * list that the sectioned reader fills, so later code sees one shape either way. readPointDataFile
 * clears the state and runs ReadFileInfo over header lines up to the POINT-CNT entry. It then runs
 * ReadPointData over every line after that entry, and finally checks the declared count against
 * the rows read. Old header keys are mapped onto the new key names, the amplifier ID is rewritten,
 * and absent header and parameter keys get defaults. Each data row is reshaped to seventeen
 * columns, with two old columns folded into one.
 */
using System;
using System.IO;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS10000.Properties;

namespace CalvaVik.SetupSystem.SS10000
{
    /// <summary>
    /// 位置決めデータファイル読込みクラス
    /// </summary>
    public class OldPointDataFileReader : PointDataFileManagerBase
    {
        /// <summary>
        /// 位置決めデータファイルの読込
        /// </summary>
        public override void readPointDataFile()
        {
            // 行番号
            int line = 0;

            // 各情報を初期化
            this.dicFileInfo.Clear();
            // Clearing matters for the same reason as in the sectioned reader: left-over keys
            // would trip the duplicate checks, and left-over rows would change the count.
            this.dicParameter.Clear();
            this.dicPointDataInfo.Clear();
            this.listPointData.Clear();

            // 設定ファイルの取得と確認
            this.ReadFileInfo(this.runSr, ref line);

            // 位置決めデータの読取り
            this.ReadPointData(this.runSr, ref line);

            // 位置決めデータファイルのチェック
            this.checkPointDataFile();
        }

        /// <summary>
        /// 設定ファイル情報のチェック
        /// </summary>
        private void ReadFileInfo(StreamReader sr, ref int line)
        {
            // 設定情報行の保存領域
            string sDataline = string.Empty;

            // ファイルを1行ずつ読込む
            while (sr.Peek() != -1)
            {
                // This reader checks no file-kind marker and expects no section headers. Every
                // non-blank line before POINT-CNT must be one of the keys handled in the switch
                // below.
                sDataline = sr.ReadLine().Trim();

                // 行番号++
                line++;

                // 行のStringがなければ、次を読む
                if (sDataline.Length >= 1)
                {
                    // Split
                    string[] words = CsvUtils.SplitCsvValue(sDataline);
                    // A line that splits into fewer than two fields reports W703 before its key is
                    // examined.
                    if (words.Length < 2)
                    {
                        // 項目数が不正
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", new string[] { line.ToString() }));
                    }

                    // キーと値を取り出す
                    string sKey = words[0];

                    // 各項目と照合する
                    // 総位置決めデータ数が来たら抜ける
                    if (sKey.Equals(OLD_POINT_CNT))
                    {
                        // POINT-CNT ends the header. Its value is stored under the new
                        // PointDataCount key, and the loop exits so that ReadPointData starts on
                        // the next line. Any later line is treated as data. If the file ends
                        // before POINT-CNT, the AmpID check or the count check below rejects it.
                        this.dicPointDataInfo.Add(POINTDATAINFO_DATACNT, words[1]);
                        break;
                    }

                    switch (sKey)
                    {
                        // AMP-CODE fills FileInfo's AmpID after conversion. A second AMP-CODE line
                        // is caught as a duplicate through the new key.
                        case OLD_AMP_CODE:
                            // AMPコード
                            if (this.dicFileInfo.ContainsKey(FILEINFO_AMPID))
                            {
                                // 追加項目が重複　エラー
                                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W704", new string[] { line.ToString() }));
                            }

                            // The conversion keeps the length, so the old code must itself be
                            // eight characters to pass the length check below.
                            this.dicFileInfo.Add(FILEINFO_AMPID, this.ampIdOldToNew(words[1]));
                            break;

                        case OLD_AMP_TYPE:
                            // 形名取得
                            // AMP名
                            if (this.dicFileInfo.ContainsKey(FILEINFO_AMPMODEL))
                            {
                                // 追加項目が重複　エラー
                                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W704", new string[] { line.ToString() }));
                            }
                            // AMP-TYPE and MOT-TYPE map to AmpModel and MotorModel. Each may
                            // appear only once, and its value is copied unchanged.
                            this.dicFileInfo.Add(FILEINFO_AMPMODEL, words[1]);
                            break;
                        case OLD_MOT_TYPE:
                            // モーター名
                            if (this.dicFileInfo.ContainsKey(FILEINFO_MOTMODEL))
                            {
                                // 追加項目が重複　エラー
                                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W704", new string[] { line.ToString() }));
                            }
                            this.dicFileInfo.Add(FILEINFO_MOTMODEL, words[1]);
                            break;
                        // These keys are accepted and their values are discarded, so they neither
                        // fail nor reach any collection. FILE-TYPE is the line the base class
                        // inspects to tell the two formats apart.
                        case OLD_CPU_VER:
                        case OLD_RSP_VER:
                        case OLD_QSP_VER:
                        case OLD_FILE_TYPE:
                            // Ver情報は今回利用しない
                            break;
                        // One UNIT line supplies two parameters: field 1 becomes Unit and field 3
                        // becomes DecimalPoint, while field 2 is not used. If either key is
                        // already present, the line counts as a duplicate.
                        case OLD_UNIT:
                            // [パラメータ]　単位と小数点の重複チェック
                            if (this.dicParameter.ContainsKey(PARAMETER_UNIT) || this.dicParameter.ContainsKey(PARAMETER_DECIMALPOINT))
                            {
                                // 追加項目が重複　エラー
                                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W704", new string[] { line.ToString() }));
                            }
                            // A UNIT line with fewer than four fields makes words[3] throw inside
                            // the try, and that is reported as W703 with this line's number. The
                            // catch takes any exception from the two Adds.
                            try
                            {
                                // [パラメータ]　Unitを取得し、Keyを無理やり変更して登録
                                this.dicParameter.Add(PARAMETER_UNIT, words[1]);
                                this.dicParameter.Add(PARAMETER_DECIMALPOINT, words[3]);
                            }
                            catch
                            {
                                // 項目数が不正
                                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", new string[] { line.ToString() }));
                            }
                            // 単位と小数点はまとめて
                            break;
                        // Any key not handled above stops the read. The header is therefore a
                        // closed set, unlike the data rows that follow POINT-CNT.
                        default:
                            // 正常値以外　エラー
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", new string[] { line.ToString() }));
                    }
                }
            }

            // 最低限チェックすべき項目をチェックする
            if (!this.dicFileInfo.ContainsKey(FILEINFO_AMPID))
            {
                // ファイル内容指定不正
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W705"));
            }
            // The converted ID gets the same eight-character rule as in the sectioned reader, so
            // an old code of the wrong length is reported as an unsupported model.
            if (this.dicFileInfo[FILEINFO_AMPID].Length != 8)
            {
                // 不正なAMP-IDを参照してファイルが作られている
                // サポートしていない機種のファイルを読込もうとしています。
                throw new SetupApplicationException(Resources.Msg_NotSupportSelectedAmp);
            }

            // チェックすべき情報
            // 指定件数にキーが存在しない、もしくは、数値に変換できない場合
            int nTotalNum = 0;
            // The count rules live here because the old format has no separate info section.
            // PointDataCount is absent when POINT-CNT never appeared, and it must parse as an int
            // and equal exactly 256.
            if (!this.dicPointDataInfo.ContainsKey(POINTDATAINFO_DATACNT) || !int.TryParse(this.dicPointDataInfo[POINTDATAINFO_DATACNT], out nTotalNum))
            {
                // ファイル内容指定不正
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W705"));
            }
            if (nTotalNum != 256)
            {
                // 総ﾃﾞｰﾀ数には 256 を指定してください.
                throw new SetupApplicationException(Resources.Msg_Error_PointDataTotalNum);
            }

            // ヘッダ情報の補充
            if (!this.dicFileInfo.ContainsKey(FILEINFO_DATE))
            {
                // Header defaults match the sectioned reader: empty strings, except AxisNo, which
                // becomes "1".
                this.dicFileInfo.Add(FILEINFO_DATE, string.Empty);
            }
            if (!this.dicFileInfo.ContainsKey(FILEINFO_SOFTVER))
            {
                this.dicFileInfo.Add(FILEINFO_SOFTVER, string.Empty);
            }
            if (!this.dicFileInfo.ContainsKey(FILEINFO_DBVER))
            {
                this.dicFileInfo.Add(FILEINFO_DBVER, string.Empty);
            }
            if (!this.dicFileInfo.ContainsKey(FILEINFO_AXISNO))
            {
                this.dicFileInfo.Add(FILEINFO_AXISNO, "1");
            }
            if (!this.dicFileInfo.ContainsKey(FILEINFO_AMPMODEL))
            {
                this.dicFileInfo.Add(FILEINFO_AMPMODEL, string.Empty);
            }
            if (!this.dicFileInfo.ContainsKey(FILEINFO_MOTMODEL))
            {
                this.dicFileInfo.Add(FILEINFO_MOTMODEL, string.Empty);
            }

            // 固定パラメータの補充
            if (!this.dicParameter.ContainsKey(PARAMETER_DIRECTION))
            {
                // Unlike the sectioned reader, this reader guarantees all five parameter keys.
                // Direction, NumOfSystemDiv and NumOfUserDiv have no old key, so here they are
                // always empty strings. Unit and DecimalPoint are empty only when no UNIT line
                // appeared.
                this.dicParameter.Add(PARAMETER_DIRECTION, string.Empty);
            }
            if (!this.dicParameter.ContainsKey(PARAMETER_DECIMALPOINT))
            {
                this.dicParameter.Add(PARAMETER_DECIMALPOINT, string.Empty);
            }
            if (!this.dicParameter.ContainsKey(PARAMETER_UNIT))
            {
                this.dicParameter.Add(PARAMETER_UNIT, string.Empty);
            }
            if (!this.dicParameter.ContainsKey(PARAMETER_SYSTEMDIV))
            {
                this.dicParameter.Add(PARAMETER_SYSTEMDIV, string.Empty);
            }
            if (!this.dicParameter.ContainsKey(PARAMETER_USERDIV))
            {
                this.dicParameter.Add(PARAMETER_USERDIV, string.Empty);
            }
        }

        /// <summary>
        /// 位置決めデータのチェック
        /// </summary>
        private void ReadPointData(StreamReader sr, ref int line)
        {
            // 設定情報行の保存領域
            string sDataline = string.Empty;

            // ファイルを1行ずつ読込む
            while (sr.Peek() != -1)
            {
                // Every remaining non-blank line must be a data row. No title row is recognised,
                // and blank lines are skipped.
                sDataline = sr.ReadLine().Trim();

                // 行番号++
                line++;

                // 行のStringがなければ、次を読む
                if (sDataline.Length >= 1)
                {
                    // Split
                    string[] words = CsvUtils.SplitCsvValue(sDataline);
                    // Old rows need at least 16 fields, indices 0 to 15, which the conversion
                    // reads. Further fields are ignored.
                    if (words.Length < 16)
                    {
                        // 項目数が不正
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", new string[] { line.ToString() }));
                    }
                    // 位置決めデータを変換
                    string[] pointdata = this.pointdDataOldToNew(words);
                    // リストに追加
                    this.listPointData.Add(pointdata);
                }
            }
        }

        /// <summary>
        /// 位置決めデータファイルのチェック
        /// </summary>
        private void checkPointDataFile()
        {
            // データ件数取得
            int nPointDataCnt = int.Parse(this.dicPointDataInfo[POINTDATAINFO_DATACNT]);

            // 指定ポイントデータ件数と位置決めデータリスト件数が違う　or  ポイントデータ件数が0件以下
            if (nPointDataCnt != this.listPointData.Count || nPointDataCnt <= 0)
            {
                // ファイル内容指定不正
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W705"));
            }
        }

        /// <summary>
        /// 旧AMPidを新AMPidに変換
        /// </summary>
        private string ampIdOldToNew(string oldId)
        {
            // The first two characters are dropped and "FF" is prefixed, so the length is
            // preserved: for example, "AB123456" becomes "FF123456". An input shorter than two
            // characters makes Substring throw ArgumentOutOfRangeException.
            string newId = string.Empty;
            // 先頭2文字を除き、"FF"を付加して変換
            newId = oldId.Substring(2);
            newId = "FF" + newId;
            return newId;
        }

        /// <summary>
        /// 旧位置決めデータを新位置決めデータ形式に変換
        /// </summary>
        /// <param name="oldStrs">旧形式の位置決めデータ</param>
        /// <returns>変換した新形式の位置決めデータ</returns>
        private string[] pointdDataOldToNew(string[] oldStrs)
        {
            // Builds exactly 17 entries in PointDataKind order: three copied, one merged, eleven
            // copied and two empty. This gives old rows the same column count that the sectioned
            // reader requires.
            var strs = new List<string>();

            strs.Add(oldStrs[0]);       // No
            strs.Add(oldStrs[1]);       // Speed
            strs.Add(oldStrs[2]);       // Position
            // MoveMode and Option are parsed as hexadecimal. Convert.ToUInt32 with base 16 accepts
            // an optional "0x" prefix, and a non-hexadecimal value throws FormatException.
            uint nMoveMode = Convert.ToUInt32(oldStrs[3], 16);     // MoveMode
            uint nOption = Convert.ToUInt32(oldStrs[4], 16);       // Option
            // A bitwise OR folds the two old columns into the single new MoveMode column. For
            // example, "0010" and "0003" give 0x13.
            uint nNewMoveMode = nOption | nMoveMode;
            // X4 writes uppercase hexadecimal padded to at least four digits, so 0x13 becomes
            // "0x0013". Wider values keep all their digits.
            string sNewMoveMode = string.Format("0x{0:X4}", nNewMoveMode);
            strs.Add(sNewMoveMode);
            strs.Add(oldStrs[5]);       // Option0_K
            strs.Add(oldStrs[6]);       // Option1_K
            strs.Add(oldStrs[7]);       // Option2_K
            strs.Add(oldStrs[8]);       // Option3_K
            strs.Add(oldStrs[9]);       // Option4_K
            strs.Add(oldStrs[10]);      // Option5_K
            strs.Add(oldStrs[11]);      // Option6_K
            strs.Add(oldStrs[12]);      // Option7_K
            strs.Add(oldStrs[13]);      // Option8_K
            strs.Add(oldStrs[14]);      // Option9_K
            strs.Add(oldStrs[15]);      // Option10_K
            // Old rows have no Option11 or Option12, so those two columns are empty strings.
            strs.Add(string.Empty);                 // Option11_K
            strs.Add(string.Empty);                 // Option12_K
            return strs.ToArray();
        }
    }
}
