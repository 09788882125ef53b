/*
 * Reads the sectioned point-data format from the stream that the base class opens, and fills the
 * shared dictionaries and row list that the base class holds. readPointDataFile clears that state,
 * then runs five readers in a fixed order over one StreamReader. Each reader consumes lines up to
 * and including the header of the next section, so the order cannot change. A single line counter
 * is passed by reference through all of them, so error messages carry the physical line number
 * with blank lines counted. Any structural or value error stops the read with a
 * SetupApplicationException, and a final check ties the declared row count to the rows actually
 * read.
 */
using System;
using System.IO;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS10000.Properties;

namespace CalvaVik.SetupSystem.SS10000
{
    /// <summary>
    /// 新位置決めデータファイル読込みクラス
    /// </summary>
    public class NewPointDataFileReader : PointDataFileManagerBase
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
            // Every collection must be emptied first. Otherwise keys left from an earlier read on
            // the same instance would be reported as duplicates (W704), and old rows would add to
            // the row count checked at the end.
            this.dicParameter.Clear();
            this.dicPointDataInfo.Clear();
            this.listPointData.Clear();

            // ファイル種別の確認
            this.ReadFileKbn(this.runSr, ref line);

            // ロード用ファイル情報セクションの読取り
            this.ReadFileInfo(this.runSr, ref line);

            // 固定パラメータセクションの読取り
            this.ReadParameter(this.runSr, ref line);

            // 位置決めデータ情報セクションの読取り
            this.ReadPointDataInfo(this.runSr, ref line);

            // 位置決めデータセクションの読取り
            this.ReadPointData(this.runSr, ref line);

            // 位置決めデータファイルのチェック
            this.checkPointDataFile();
        }

        /// <summary>
        /// ファイル種別チェック処理
        /// </summary>
        private void ReadFileKbn(StreamReader sr, ref int line)
        {
            // 設定情報行の保存領域
            string sDataline = string.Empty;

            // ファイルを1行ずつ読込む
            while (sr.Peek() != -1)
            {
                // Peek returned a character, so ReadLine yields a string rather than null. Trim
                // lets an indented or space-padded marker still match exactly.
                sDataline = sr.ReadLine().Trim();

                // 行番号++
                line++;

                // 行のStringがなければ、次を読む
                if (sDataline.Length >= 1)
                {
                    // The first non-blank line must equal the whole marker. Enum ToString gives
                    // the member name, so the marker is "FILE_KBN:PointData". Any other first line
                    // fails at once, and a file that is empty or has only blank lines falls
                    // through to the throw after the loop.
                    if (!sDataline.Equals("FILE_KBN:" + SystemConstant.FILE_KBN.PointData.ToString()))
                    {
                        // 該当しない場合はエラー
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
                    }
                    else
                    {
                        // Returning here leaves the stream just past the marker line, which is
                        // where ReadFileInfo starts reading.
                        return;
                    }
                }
            }

            // ここに来た場合は設定情報取得失敗として終了
            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
        }

        /// <summary>
        /// ファイル情報のチェック
        /// </summary>
        private void ReadFileInfo(StreamReader sr, ref int line)
        {
            // 初回セクションの処理を行ったか？
            bool bIsSectionStart = false;

            // 設定情報行の保存領域
            string sDataline = string.Empty;

            // ファイルを1行ずつ読込む
            while (sr.Peek() != -1)
            {
                // Blank lines are skipped in every state, so they may appear anywhere, but they
                // still advance the line counter used in messages.
                sDataline = sr.ReadLine().Trim();

                // 行番号++
                line++;

                // 行のStringがなければ、次を読む
                if (sDataline.Length >= 1)
                {
                    // Until the flag is set, the only accepted non-blank line is "[FileInfo]".
                    // After that, each line is either a key,value entry or the "[Parameter]"
                    // header, which ends this section and is consumed here.
                    if (!bIsSectionStart)
                    {
                        // 初回セクションの処理
                        if (!sDataline.Equals(SECTION_FILEINFO))
                        {
                            // セクション情報の不正を通知
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W702"));
                        }
                        else
                        {
                            // とりあえずフラグを立てておく
                            bIsSectionStart = true;
                        }
                    }
                    else
                    {
                        // 終端を確認する
                        if (sDataline.Equals(SECTION_PARAMETER))
                        {
                            // ここでループを抜ける
                            break;
                        }

                        // Split
                        string[] words = CsvUtils.SplitCsvValue(sDataline);
                        // Only the first two fields are used and any further fields are ignored. A
                        // line that splits into a single field reports W703 with this line's
                        // number.
                        if (words.Length < 2)
                        {
                            // 項目数が不正
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", new string[] { line.ToString() }));
                        }

                        // キーと値を取り出す
                        string sKey = words[0];
                        // The key goes through the switch in isFileInfoData, and string cases
                        // match exactly and case-sensitively, so "ampid" is rejected as an unknown
                        // key rather than taken as AmpID.
                        string sValue = words[1];

                        // 各項目と照合する
                        if (this.isFileInfoData(sKey))
                        {
                            // キーが重複していないかチェック
                            if (this.dicFileInfo.ContainsKey(sKey))
                            {
                                // 追加項目が重複　エラー
                                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W704", new string[] { line.ToString() }));
                            }

                            // 正常値
                            this.dicFileInfo.Add(sKey, sValue);
                        }
                        else
                        {
                            // 正常値以外　エラー
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", new string[] { line.ToString() }));
                        }
                    }
                }
            }

            // ここに来た時点で該当セクションが見つからなかった
            if (!bIsSectionStart)
            {
                // セクション情報の取得の不正を通知
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W702"));
            }

            // 最低限チェックすべき項目をチェックする
            if (!this.dicFileInfo.ContainsKey(FILEINFO_AMPID))
            {
                // ファイル内容指定不正
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W705"));
            }
            // AmpID is the only required entry, and its value must be exactly eight characters.
            // Any other length, such as seven, is reported as an unsupported model rather than as
            // a malformed file.
            if (this.dicFileInfo[FILEINFO_AMPID].Length != 8)
            {
                // 不正なAMP-IDを参照してファイルが作られている
                // サポートしていない機種のファイルを読込もうとしています。
                throw new SetupApplicationException(Resources.Msg_NotSupportSelectedAmp);
            }

            // "FILEINFO"に不足の項目がないかチェックし、なければ追加
            if (!this.dicFileInfo.ContainsKey(FILEINFO_DATE))
            {
                // From here on, all seven FileInfo keys are present after a successful return.
                // Missing ones get an empty value, except AxisNo, which defaults to "1". Keys that
                // were present keep their file values.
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
        }

        /// <summary>
        /// [ファイル情報]に該当するかチェックする
        /// </summary>
        private bool isFileInfoData(string key)
        {
            // 項目が該当したかのフラグ
            bool bFlg = false;

            // Exactly seven keys are accepted. FileName and CPUVer are defined in the base class
            // but are not in this list, so they raise W703 in the caller if they appear in this
            // section.
            switch (key)
            {
                // 対象ドライブ作成日
                case FILEINFO_DATE:
                // Set-Upソフトバージョン番号
                case FILEINFO_SOFTVER:
                // DBバージョン番号
                case FILEINFO_DBVER:
                // MECHATROLINK軸番号
                case FILEINFO_AXISNO:
                // AMPモデル指定ID
                case FILEINFO_AMPID:
                // AMPモデル番号
                case FILEINFO_AMPMODEL:
                // モータモデル番号
                case FILEINFO_MOTMODEL:
                {
                    bFlg = true;
                    break;
                }
                default:
                {
                    break;
                }
            }

            // 戻り値を返却
            return bFlg;
        }

        /// <summary>
        /// 固定パラメータのチェック
        /// </summary>
        private void ReadParameter(StreamReader sr, ref int line)
        {
            // 設定情報行の保存領域
            string sDataline = string.Empty;

            // ファイルを1行ずつ読込む
            while (sr.Peek() != -1)
            {
                // ReadFileInfo already consumed the "[Parameter]" header, so this loop starts on
                // the first parameter entry and needs no start check. If ReadFileInfo reached end
                // of file without that header, this loop never runs and the W702 after it reports
                // the missing section. Entries follow the same two-field, known-key, no-duplicate
                // rules as FileInfo. Unlike FileInfo, missing parameters are not filled with
                // defaults, and an empty section is accepted.
                sDataline = sr.ReadLine().Trim();

                // 行番号++
                line++;

                // 行のStringがなければ、次を読む
                if (sDataline.Length >= 1)
                {
                    // 終端を確認する
                    if (sDataline.Equals(SECTION_POINTDATAINFO))
                    {
                        // 次のセクションに到達したので終了
                        return;
                    }

                    // Split
                    string[] words = CsvUtils.SplitCsvValue(sDataline);
                    // Only fields 0 and 1 are read. A one-field line fails here before the key is
                    // looked at.
                    if (words.Length < 2)
                    {
                        // 項目数が不正
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", new string[] { line.ToString() }));
                    }

                    // キーと値を取り出す
                    string sKey = words[0];
                    string sValue = words[1];

                    // 各項目と照合する
                    if (this.isParameter(sKey))
                    {
                        // キーが重複していないかチェック
                        if (this.dicParameter.ContainsKey(sKey))
                        {
                            // 追加項目が重複　エラー
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W704", new string[] { line.ToString() }));
                        }

                        // 正常値
                        this.dicParameter.Add(sKey, sValue);
                    }
                    else
                    {
                        // 正常値以外　エラー
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", new string[] { line.ToString() }));
                    }
                }
            }

            // ここに来た時点で該当セクションが見つからなかった
            // セクション情報の取得の不正を通知
            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W702"));
        }

        /// <summary>
        /// [固定パラメータ]に該当するかチェックする
        /// </summary>
        private bool isParameter(string key)
        {
            // 項目が該当したかのフラグ
            bool bFlg = false;

            // Five keys are accepted. Matching is exact, and any other key, including a misspelled
            // section header, is an error in the caller.
            switch (key)
            {
                // 回転方向の設定
                case PARAMETER_DIRECTION:
                // 小数点以下桁
                case PARAMETER_DECIMALPOINT:
                // 単位
                case PARAMETER_UNIT:
                // 使用中のシステム割増トルク
                case PARAMETER_SYSTEMDIV:
                // 使用中のユーザ設定割増トルク
                case PARAMETER_USERDIV:
                {
                    bFlg = true;
                    break;
                }
                default:
                {
                    break;
                }
            }

            // 戻り値を返却
            return bFlg;
        }

        /// <summary>
        /// 位置決めデータ情報のチェック
        /// </summary>
        private void ReadPointDataInfo(StreamReader sr, ref int line)
        {
            // 設定情報行の保存領域
            string sDataline = string.Empty;

            // 初回セクションの処理を行ったか？
            bool bIsSectionStart = false;

            // ファイルを1行ずつ読込む
            while (sr.Peek() != -1)
            {
                // In this method the flag records that the closing "[PointData]" header was
                // reached. It does not record the start of this section, because ReadParameter
                // consumed the "[PointDataInfo]" header.
                sDataline = sr.ReadLine().Trim();

                // 行番号++
                line++;

                // 行のStringがなければ、次を読む
                if (sDataline.Length >= 1)
                {
                    // 終端を確認する
                    if (sDataline.Equals(SECTION_POINTDATA))
                    {
                        // Setting the flag before break lets the check after the loop tell a
                        // proper end of section apart from running off the end of the file.
                        bIsSectionStart = true;
                        // ここでループを抜ける
                        break;
                    }

                    // Split
                    string[] words = CsvUtils.SplitCsvValue(sDataline);
                    if (words.Length < 2)
                    {
                        // 項目数が不正
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", new string[] { line.ToString() }));
                    }

                    // キーと値を取り出す
                    string sKey = words[0];
                    string sValue = words[1];

                    // 各項目と照合する
                    if (this.isPointDataInfo(sKey))
                    {
                        // キーが重複していないかチェック
                        if (this.dicPointDataInfo.ContainsKey(sKey))
                        {
                            // 追加項目が重複　エラー
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W704", new string[] { line.ToString() }));
                        }

                        // 正常値
                        this.dicPointDataInfo.Add(sKey, sValue);
                    }
                    else
                    {
                        // 正常値以外　エラー
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", new string[] { line.ToString() }));
                    }
                }
            }

            // ここに来た時点で該当セクションが見つからなかった
            if (!bIsSectionStart)
            {
                // セクション情報の取得の不正を通知
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W702"));
            }

            // 最低限チェックすべき項目をチェックする
            // 指定件数にキーが存在しない、もしくは、数値に変換できない場合
            int nTotalNum = 0;
            // PointDataCount must exist and parse as an int. A missing key or a value such as
            // "abc" gives W705. A value that parses must then be exactly 256, so "255" or "300"
            // fails with the separate total-count message.
            if (!this.dicPointDataInfo.ContainsKey(POINTDATAINFO_DATACNT) || !int.TryParse(this.dicPointDataInfo[POINTDATAINFO_DATACNT], out nTotalNum))
            {
                // ファイル内容指定不正
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W705"));
            }
            if (nTotalNum != 256)
            {
                throw new SetupApplicationException(Resources.Msg_Error_PointDataTotalNum);
            }
        }

        /// <summary>
        /// [位置決めデータ情報]に該当するかチェックする
        /// </summary>
        private bool isPointDataInfo(string key)
        {
            // 項目が該当したかのフラグ
            bool bFlg = false;

            // The section accepts only PointDataCount. Any other key stops the read with W703.
            switch (key)
            {
                // 転送数
                case POINTDATAINFO_DATACNT:
                {
                    bFlg = true;
                    break;
                }
                default:
                {
                    break;
                }
            }

            // 戻り値を返却
            return bFlg;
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
                // This reader runs to end of file, because no section follows the point data and
                // nothing terminates it.
                sDataline = sr.ReadLine().Trim();

                // 行番号++
                line++;

                // 行のStringがなければ、次を読む
                if (sDataline.Length >= 1)
                {
                    // Split
                    string[] words = CsvUtils.SplitCsvValue(sDataline);
                    // Each row needs at least 17 fields, one for each PointDataKind column from No
                    // (0) to Option12 (16). Longer rows are kept whole with their extra fields. No
                    // field is checked for numeric content here.
                    if (words.Length < 17)
                    {
                        // 項目数が不正
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", new string[] { line.ToString() }));
                    }

                    // No.をチェック　タイトル行は表示しない
                    string sKey = words[0];
                    // A title row is recognised only by its first field being exactly "No", and it
                    // is dropped. It still needs 17 fields to get past the check above. Every
                    // other row is stored as its split array and counts toward the 256 that
                    // checkPointDataFile requires, so 255 data rows fail with W705.
                    if (!sKey.Equals(POINTDATA_TITLE_NO))
                    {
                        // リストに追加
                        this.listPointData.Add(words);
                    }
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
    }
}
