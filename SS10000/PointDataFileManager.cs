/*
 * Moves point data between files and a PointDataManager. To read, call OpenPointDataFile with
 * isRead true, which picks a reader by file kind; LoadFileInfo then has that reader parse the file
 * and copies its file info, parameters and rows into the public fields, and SetPointDataManager
 * pushes them into a PointDataManager. To write, call OpenPointDataFile with isRead false to open
 * a UTF-16 writer; the caller fills the fields, SetPointDataValue turns a data table into rows,
 * and SavePointDataFile writes the sections as CSV lines. Each PointData array holds the number at
 * element 0 and the sixteen values at elements 1 to 16.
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
using CalvaVik.SetupSystem.SS10000.Data;

namespace CalvaVik.SetupSystem.SS10000
{
    /// <summary>ポイントデータファイル管理クラス</summary>
    public class PointDataFileManager : PointDataFileManagerBase, IDisposable
    {
        /// <summary>バージョン（ユーザソフト）</summary>
        public string SetupVer;

        /// <summary>バージョン（ＤＢ）</summary>
        public string DBVer;

        /// <summary>軸Ｎｏ．</summary>
        public string AxisNo;

        /// <summary>シリアルＩＤ</summary>
        public string AmpID;

        /// <summary>アンプ形名</summary>
        public string AmpType;

        /// <summary>モータ形名</summary>
        public string MotType;

        /// <summary>作成日時</summary>
        public DateTime Date = DateTime.MinValue;

        /// <summary>方向</summary>
        public string Direction;

        /// <summary>小数点位置</summary>
        public string DecimalPoint;

        /// <summary>単位</summary>
        public string Unit;

        /// <summary>パルス値制御_システム定義分割数</summary>
        public string NumOfSystemDiv;

        /// <summary>ゲイン計算用モータ折点分割数</summary>
        public string NumOfUserDiv;

        /// <summary>ポイントデータ</summary>
        public List<string[]> PointData;

        /// <summary>パラメータファイルクラス</summary>
        private PointDataFileManagerBase readClass;

        /// <summary>
        /// ポイントデータファイルを開きます
        /// </summary>
        /// <param name="path">ファイル名(パス)</param>
        public void OpenPointDataFile(string path, bool isRead)
        {
            // isRead sets up only readClass or only runSw, so one instance serves either loading
            // or saving, not both.
            if (isRead)
            {
                FILE_KIND kind = getFileKindPointData(path);

                // Only the new kind gets the new reader. Every other kind, including any kind not
                // listed here, falls back to the old reader.
                switch (kind)
                {
                    case FILE_KIND.NewPointDataFile:
                        readClass = new NewPointDataFileReader();
                        // Exceptions from the reader's Open pass through unwrapped, unlike the
                        // write path below.
                        readClass.Open(path);
                        break;
                    default:
                        readClass = new OldPointDataFileReader();
                        readClass.Open(path);
                        break;
                }

            }
            else
            {
                try
                {
                    // Overwrites any existing file, encoded as UTF-16 through Encoding.Unicode.
                    runSw = new StreamWriter(path, false, Encoding.Unicode);
                }
                catch (Exception e)
                {
                    // Rethrown as SetupApplicationException with a message looked up by key and
                    // filled with the original message; the original is kept as the inner
                    // exception.
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W040", new string[] { e.Message }), e);
                }
            }
        }

        public override void Close()
        {
            // Closes the base first, then the reader. Setting readClass to null makes a second
            // Close, such as Dispose after an explicit Close, skip the reader.
            base.Close();
            if (readClass != null)
            {
                readClass.Close();
                readClass = null;
            }
        }

        /// <summary>
        /// ファイル情報を読み込みます
        /// </summary>
        public void LoadFileInfo()
        {
            //ファイルを1行づつ読み込み、読み込んだ行データを項目と値に
            //分割してクラス変数に格納していく
            readClass.readPointDataFile();

            //各データを変数に格納
            byte tmpAxisNo = byte.Parse(readClass.dicFileInfo[FILEINFO_AXISNO], NumberStyles.HexNumber);
            // The axis text was parsed as hexadecimal into a byte and is written back as
            // upper-case hex without leading zeros; for example, "0a" becomes "A". Text above FF
            // makes byte.Parse throw OverflowException.
            AxisNo = tmpAxisNo.ToString("X");
            // Every lookup uses the indexer, so a key missing from the parsed file throws
            // KeyNotFoundException. This method needs a read-mode open, since readClass is null
            // otherwise.
            AmpID = readClass.dicFileInfo[FILEINFO_AMPID];
            AmpType = readClass.dicFileInfo[FILEINFO_AMPMODEL];
            MotType = readClass.dicFileInfo[FILEINFO_MOTMODEL];
            Direction = readClass.dicParameter[PARAMETER_DIRECTION];
            DecimalPoint = readClass.dicParameter[PARAMETER_DECIMALPOINT];
            Unit = readClass.dicParameter[PARAMETER_UNIT];
            NumOfSystemDiv = readClass.dicParameter[PARAMETER_SYSTEMDIV];
            NumOfUserDiv = readClass.dicParameter[PARAMETER_USERDIV];
            // PointData now refers to the reader's own list, not a copy. Date and the two version
            // fields are not loaded here.
            PointData = readClass.listPointData;
        }

        /// <summary>
        /// PointDataManagerクラスにポイントデータを格納していきます
        /// </summary>
        /// <param name="pointData">PointDataManagerクラスのインスタンス</param>
        public void SetPointDataManager(PointDataManager pointData)
        {
            pointData.AxisNo = this.AxisNo;
            pointData.AmpID = this.AmpID;
            pointData.AmpType = this.AmpType;
            pointData.MotType = this.MotType;

            //パラメータ設定値にデータをセットしています
            Dictionary<string, string> dpara = pointData.ParameterSettingValue;
            // A parameter is stored only when non-empty, so a null or empty field leaves the
            // manager's existing entry unchanged.
            if (!String.IsNullOrEmpty(this.Direction))
            {
                // Keys "000" to "004" take, in order, direction, decimal point, unit and the two
                // division counts.
                dpara["000"] = this.Direction;
            }

            if (!String.IsNullOrEmpty(this.DecimalPoint))
            {
                dpara["001"] = this.DecimalPoint;
            }

            if (!String.IsNullOrEmpty(this.Unit))
            {
                dpara["002"] = this.Unit;
            }

            if (!String.IsNullOrEmpty(this.NumOfSystemDiv))
            {
                dpara["003"] = this.NumOfSystemDiv;
            }

            if (!String.IsNullOrEmpty(this.NumOfUserDiv))
            {
                dpara["004"] = this.NumOfUserDiv;
            }


            List<string[]> listPointData = this.PointData;
            DSPointData.TBL_PointDataValueDataTable pdValue = pointData.PointDataValue;

            // The table is emptied first, so its rows are replaced rather than added to. A null
            // PointData then throws in the loop with the table already empty.
            pdValue.Clear();
            string rname = string.Empty;

            int i = 0;
            foreach (var onePointData in listPointData)
            {
                DSPointData.TBL_PointDataValueRow row = (DSPointData.TBL_PointDataValueRow)pdValue.NewRow();

                // Rows are numbered 0, 1, 2 and so on by position; element 0 of the array is never
                // read.
                row.No = i++;
                // Elements 1 to 16 are converted one by one, so every array needs at least 17
                // elements, or IndexOutOfRangeException is thrown.
                row.Speed = PointDataUtil.HexExpressToHex(onePointData[1]);
                row.Position = PointDataUtil.HexExpressToHex(onePointData[2]);
                row.MoveMode = PointDataUtil.HexExpressToHex(onePointData[3]);
                // Called after MoveMode is set and before the options, so it sees the new MoveMode
                // while the options still hold their earlier values.
                pointData.updateMoveModeAssign(row);
                row.Option0 = PointDataUtil.HexExpressToHex(onePointData[4]);
                row.Option1 = PointDataUtil.HexExpressToHex(onePointData[5]);
                row.Option2 = PointDataUtil.HexExpressToHex(onePointData[6]);
                row.Option3 = PointDataUtil.HexExpressToHex(onePointData[7]);
                row.Option4 = PointDataUtil.HexExpressToHex(onePointData[8]);
                row.Option5 = PointDataUtil.HexExpressToHex(onePointData[9]);
                row.Option6 = PointDataUtil.HexExpressToHex(onePointData[10]);
                row.Option7 = PointDataUtil.HexExpressToHex(onePointData[11]);
                row.Option8 = PointDataUtil.HexExpressToHex(onePointData[12]);
                row.Option9 = PointDataUtil.HexExpressToHex(onePointData[13]);
                row.Option10 = PointDataUtil.HexExpressToHex(onePointData[14]);
                row.Option11 = PointDataUtil.HexExpressToHex(onePointData[15]);
                row.Option12 = PointDataUtil.HexExpressToHex(onePointData[16]);

                pdValue.Rows.Add(row);
            }
        }

        /// <summary>
        /// ポイントデータ値（TBL_PointDataValueDataTable）を格納します
        /// </summary>
        /// <param name="pointDataValue"></param>
        public void SetPointDataValue(DSPointData.TBL_PointDataValueDataTable pointDataValue)
        {
            // Replaces any earlier list with a new one, holding one array per table row in table
            // order.
            this.PointData = new List<string[]>();
            foreach (DSPointData.TBL_PointDataValueRow workRow in pointDataValue)
            {
                string[] buf = new string[17];
                // Element 0 keeps the row number. SetPointDataManager ignores it and renumbers
                // from 0.
                buf[0] = workRow.No.ToString();
                // Uses the opposite conversion to SetPointDataManager at the same element
                // positions, so an array built here reads back into the same fields.
                buf[1] = PointDataUtil.HexToHexExpress(workRow.Speed);
                buf[2] = PointDataUtil.HexToHexExpress(workRow.Position);
                buf[3] = PointDataUtil.HexToHexExpress(workRow.MoveMode);
                buf[4] = PointDataUtil.HexToHexExpress(workRow.Option0);
                buf[5] = PointDataUtil.HexToHexExpress(workRow.Option1);
                buf[6] = PointDataUtil.HexToHexExpress(workRow.Option2);
                buf[7] = PointDataUtil.HexToHexExpress(workRow.Option3);
                buf[8] = PointDataUtil.HexToHexExpress(workRow.Option4);
                buf[9] = PointDataUtil.HexToHexExpress(workRow.Option5);
                buf[10] = PointDataUtil.HexToHexExpress(workRow.Option6);
                buf[11] = PointDataUtil.HexToHexExpress(workRow.Option7);
                buf[12] = PointDataUtil.HexToHexExpress(workRow.Option8);
                buf[13] = PointDataUtil.HexToHexExpress(workRow.Option9);
                buf[14] = PointDataUtil.HexToHexExpress(workRow.Option10);
                buf[15] = PointDataUtil.HexToHexExpress(workRow.Option11);
                buf[16] = PointDataUtil.HexToHexExpress(workRow.Option12);

                PointData.Add(buf);
            }
        }

        /// <summary>
        /// ポイントデータファイルを保存します
        /// </summary>
        public void SavePointDataFile()
        {

            string outputStr = string.Empty;

            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                //テキスト出力は数値表現の関係で必ずInvariantCultureをセット
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                // Written before any section line. fileKbn comes from the base class.
                runSw.WriteLine("FILE_KBN:" + fileKbn.ToString());

                //[FILEINFO]
                runSw.WriteLine(SECTION_FILEINFO);
                // Date is formatted under the invariant culture set above.
                outputStr = CsvUtils.CreateCsvLine(true, new string[] { FILEINFO_DATE, Date.ToString() });
                runSw.WriteLine(outputStr);
                outputStr = CsvUtils.CreateCsvLine(true, new string[] { FILEINFO_SOFTVER, SetupVer });
                runSw.WriteLine(outputStr);
                outputStr = CsvUtils.CreateCsvLine(true, new string[] { FILEINFO_DBVER, DBVer });
                runSw.WriteLine(outputStr);

                outputStr = CsvUtils.CreateCsvLine(true, new string[] { FILEINFO_AXISNO, AxisNo });
                runSw.WriteLine(outputStr);

                outputStr = CsvUtils.CreateCsvLine(true, new string[] { FILEINFO_AMPID, AmpID });
                runSw.WriteLine(outputStr);
                outputStr = CsvUtils.CreateCsvLine(true, new string[] { FILEINFO_AMPMODEL, AmpType });
                runSw.WriteLine(outputStr);
                outputStr = CsvUtils.CreateCsvLine(true, new string[] { FILEINFO_MOTMODEL, MotType });
                runSw.WriteLine(outputStr);

                //[PARAMETER]
                runSw.WriteLine(SECTION_PARAMETER);
                // Parameters are written as held, with no empty check, whereas SetPointDataManager
                // skips empty ones.
                outputStr = CsvUtils.CreateCsvLine(true, new string[] { PARAMETER_DIRECTION, this.Direction });
                runSw.WriteLine(outputStr);
                outputStr = CsvUtils.CreateCsvLine(true, new string[] { PARAMETER_DECIMALPOINT, this.DecimalPoint });
                runSw.WriteLine(outputStr);
                outputStr = CsvUtils.CreateCsvLine(true, new string[] { PARAMETER_UNIT, this.Unit });
                runSw.WriteLine(outputStr);
                outputStr = CsvUtils.CreateCsvLine(true, new string[] { PARAMETER_SYSTEMDIV, this.NumOfSystemDiv });
                runSw.WriteLine(outputStr);
                outputStr = CsvUtils.CreateCsvLine(true, new string[] { PARAMETER_USERDIV, this.NumOfUserDiv });
                runSw.WriteLine(outputStr);

                //[POINTDATAINFO]
                runSw.WriteLine(SECTION_POINTDATAINFO);
                // A null PointData throws here, after the earlier sections have already been
                // written.
                int dataCnt = this.PointData.Count;
                outputStr = CsvUtils.CreateCsvLine(true, new string[] { POINTDATAINFO_DATACNT, dataCnt.ToString() });
                runSw.WriteLine(outputStr);

                //[POINTDATA]
                runSw.WriteLine(SECTION_POINTDATA);
                // The header row holds 17 enum names: No, Speed, Position, MoveMode and Option0 to
                // Option12. They are in the same order as the array elements, so each name sits
                // above its value.
                outputStr = CsvUtils.CreateCsvLine(new List<string>(){
                    PointDataKind.No.ToString(),
                    PointDataKind.Speed.ToString(),
                    PointDataKind.Position.ToString(),
                    PointDataKind.MoveMode.ToString(),
                    PointDataKind.Option0.ToString(),
                    PointDataKind.Option1.ToString(),
                    PointDataKind.Option2.ToString(),
                    PointDataKind.Option3.ToString(),
                    PointDataKind.Option4.ToString(),
                    PointDataKind.Option5.ToString(),
                    PointDataKind.Option6.ToString(),
                    PointDataKind.Option7.ToString(),
                    PointDataKind.Option8.ToString(),
                    PointDataKind.Option9.ToString(),
                    PointDataKind.Option10.ToString(),
                    PointDataKind.Option11.ToString(),
                    PointDataKind.Option12.ToString()
                }.ToArray());
                runSw.WriteLine(outputStr);

                foreach (var value in PointData)
                {
                    // Writes one CSV line per array, using the same overload as the header row,
                    // without the leading true.
                    outputStr = CsvUtils.CreateCsvLine(value);
                    runSw.WriteLine(outputStr);
                }
            }
            finally
            {
                // Restores the caller's culture even when a write throws.
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }

        }


        /// <summary>
        /// 必要な変数を破棄します
        /// </summary>
        public void Dispose()
        {
            // Forwards to Close, so a using block closes both the base and the reader.
            this.Close();
        }
    }
}
