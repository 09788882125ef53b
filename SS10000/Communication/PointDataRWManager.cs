/*
 * Moves parameter settings and point data between the amplifier of one axis and the tables held by
 * PointData. Every public method returns without doing anything unless both Axis and PointData are
 * set. Each one first sets ampIsLittleEndian from the amplifier table, and the private conversion
 * helpers read that field. Parameters are read or written one entry at a time through AxisUtils.
 * Point data is handled one point per request, each point being a 32-address block that travels as
 * 64 hex characters. setOnePointData splits a received block into row columns, and
 * createWritePointData rebuilds a block from a row, both using the code-to-column map and the same
 * offset rules.
 */
#region using
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS10000.Data;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS10000.Properties;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00000;
using System.IO;
#endregion

namespace CalvaVik.SetupSystem.SS10000.Communication
{
    /// <summary>
    /// パラメータ、ポイントデータ読書込制御クラス
    /// </summary>
    public class PointDataRWManager
    {
        #region フィールド: ユネットアンプ情報
        /// <summary>
        /// Supplies the axis number, the amplifier table whose first row gives the byte order, and
        /// the TBL500 address table that holds the point data start address.
        /// </summary>
        public AxisManager Axis;
        /// <summary>
        /// Holds the parameter address info and value dictionaries, the point data value table, and
        /// the application address lookup used for field offsets.
        /// </summary>
        public PointDataManager PointData;
        #endregion

        #region フィールド
        /// <summary>
        /// True when TBL010Amp[0].ByteOrder is 1. It is reassigned at the start of every public
        /// method, so the helpers always see the byte order of the current amplifier.
        /// </summary>
        private bool ampIsLittleEndian;
        #endregion

        #region イベントハンドラ: ポイントデータの読み込み時に発生
        /// <summary>
        /// Carries a point count, and only EventReadNumPointData uses it.
        /// </summary>
        public class EventReadOnePointDataArgs : EventArgs
        {
            public EventReadOnePointDataArgs(int num) { PointDataNum = num; }
            public int PointDataNum { get; private set; }
        }
        /// <summary>
        /// Raised once by ReadAllPointData with the total point count, before any point is read, so
        /// a listener can size its progress display.
        /// </summary>
        public EventHandler<EventReadOnePointDataArgs> EventReadNumPointData;
        /// <summary>
        /// Raised after each point has been stored into its row.
        /// </summary>
        public EventHandler<EventArgs> EventReadOnePointData;
        /// <summary>
        /// Raised after each successful point write. WriteChangedPointData raises it only for rows
        /// it actually writes.
        /// </summary>
        public EventHandler<EventArgs> EventWriteOnePointData;
        #endregion


        /// <summary>
        /// パラメータ読み込み
        /// </summary>
        public void ReadParameterSettings()
        {
            // Missing managers make the call a silent no-op rather than an error.
            if (Axis == null ||
                PointData == null)
            {
                return;
            }

            // エンディアンを取得
            this.ampIsLittleEndian = ((Axis.TBL010Amp[0].ByteOrder == 1) ? true : false);

            // TBL401-310 パラメータ設定
            Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo> paraSettingInfo = PointData.ParameterSettingInfo;
            // Values are written into this dictionary in place. Each key from the info dictionary
            // gets the hex text read for it, replacing any edited value.
            Dictionary<string, string> paraSettingValue = PointData.ParameterSettingValue;

            // アンプから読み込んだ値を格納
            foreach (KeyValuePair<string, ApplicationAddressInfoManager.AppAddrInfo> keyValue in paraSettingInfo)
            {
                // 値取得
                string key = keyValue.Key;
                ApplicationAddressInfoManager.AppAddrInfo appAddrInfo = keyValue.Value;
                // A null result means the read failed. The first failure throws, leaving the keys
                // read so far already overwritten and the rest unchanged.
                decimal? addValue = AxisUtils.ReadParameterValue(Axis.AxisNumber, appAddrInfo);
                if (!addValue.HasValue)
                    throw new IOException("Parameter read error.");
                // Stored as hex text so that WriteParameterSettings can pad and parse it back with
                // the same address info.
                string hexValue = AxisUtils.ParameterToHexString(addValue.Value, appAddrInfo);
                // 変数に格納
                paraSettingValue[key] = hexValue;
            }
        }


        /// <summary>
        /// ポイントデータ全件読込み
        /// </summary>
        public void ReadAllPointData()
        {
            // Without both managers nothing is read and no event fires.
            if (Axis == null ||
                PointData == null)
            {
                return;
            }

            // エンディアンを取得
            this.ampIsLittleEndian = ((Axis.TBL010Amp[0].ByteOrder == 1) ? true : false);

            #region アンプからポイントデータの開始アドレス、数を読み込む
            // Row 401/005 supplies the point data start address and row 401/006 supplies the
            // address info for the point count.
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500 = Axis.TBL500SetupApplicationAddress;
            // 開始アドレスを取得
            DSAmpInfo.TBL_500_SetupApplicationAddressRow rowAddr = tbl500.SelectRow("401", "005"); // ポイントデータ開始アドレス
            // 総点数を取得
            DSAmpInfo.TBL_500_SetupApplicationAddressRow rowNum = tbl500.SelectRow("401", "006"); // ポイントデータ総点数
            // Both rows are required before anything is sent to the amplifier.
            if (rowAddr == null || rowNum == null)
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));

            // Only the count is read from the amplifier. The start address comes from the table
            // row's Address value.
            ApplicationAddressInfoManager.AppAddrInfo appNum = new ApplicationAddressInfoManager.AppAddrInfo(rowNum);
            decimal? addrValue = AxisUtils.ReadParameterValue(Axis.AxisNumber, appNum);
            if (!addrValue.HasValue)
                throw new IOException("Parameter read error.");

            int nAddr = rowAddr.Address;
            // Convert.ToInt32 rounds the decimal to the nearest integer.
            int nNum = Convert.ToInt32(addrValue.Value);
            // Any count other than 256 stops the read before the event fires, so the loop below
            // always runs exactly 256 times.
            if (nNum != 256) throw new SetupApplicationException(Resources.Msg_Error_PointDataTotalNum);
            raiseEventReadNumPointData(nNum);
            #endregion
            #region 一件ずつポイントデータを取得する
            // ポイントデータ一件ずつ取得
            for (int i = 0; i < nNum; i++)
            {
                // アンプから読み込むためのサービス文字列作成
                string serviceStr = PointdataReadOneItemService.CreateSendServiceString(nAddr);
                // One request per point, each carrying a single read service string.
                RequestProcess request = new RequestProcess(Axis.AxisNumber);
                request.SendService.Add(serviceStr);

                AxisUtils.LoggedCommandRequest(request);
                // The first failed point aborts the loop, and rows for the earlier points have
                // already been updated.
                if (request.Result != CommunicationResult.Success)
                    throw new IOException("Parameter read error.");

                // The reply is taken from RecvService[0]. Point i is read at start + 32 * i, so
                // with a start of 0x1000 point 3 comes from 0x1060.
                string value = PointdataReadOneItemService.GetValueString(request.RecvService[0]);
                setOnePointData(i, value);
                // 次のポイントの開始アドレスに移動
                nAddr += 32;
                raiseEventReadOnePointData();
            }
            #endregion
        }


        /// <summary>
        /// パラメータ書込み
        /// </summary>
        public void WriteParameterSettings()
        {
            // Without both managers nothing is written.
            if (Axis == null ||
                PointData == null)
            {
                return;
            }

            // エンディアンを取得
            this.ampIsLittleEndian = ((Axis.TBL010Amp[0].ByteOrder == 1) ? true : false);

            // TBL500-310 パラメータ設定
            Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo> paraSettingInfo = PointData.ParameterSettingInfo;
            // Each info key is looked up here by indexer, so a key with no stored value throws
            // KeyNotFoundException.
            Dictionary<string, string> paraSettingValue = PointData.ParameterSettingValue;

            // 入力した値をアンプに書き込む
            foreach (KeyValuePair<string, ApplicationAddressInfoManager.AppAddrInfo> keyValue in paraSettingInfo)
            {
                // 値取得
                string key = keyValue.Key;
                ApplicationAddressInfoManager.AppAddrInfo appAddrInfo = keyValue.Value;
                // The text is padded with zeros to the field's DataLen before being parsed back
                // into a number.
                string value = PointDataUtil.AddZeroPadding(paraSettingValue[key], appAddrInfo.DataLen);
                decimal decValue = AxisUtils.ParseParameterHexValue(value, appAddrInfo);
                // A false response throws, and the parameters before it have already been written
                // to the amplifier.
                bool response = AxisUtils.WriteParameterValue(Axis.AxisNumber, appAddrInfo, decValue);
                if (!response)
                    throw new IOException("Parameter write error.");
            }
        }


        /// <summary>
        /// ポイントデータ書込み
        /// </summary>
        /// <param name="index">ポイントデータのindex</param>
        public void WritePointData(int index)
        {
            // Without both managers nothing is written.
            if (Axis == null ||
                PointData == null)
            {
                return;
            }
            // An index at or past the row count is ignored without an error.
            if (PointData.PointDataValue.Count <= index)
            {
                return;
            }

            // エンディアンを取得
            this.ampIsLittleEndian = ((Axis.TBL010Amp[0].ByteOrder == 1) ? true : false);

            #region アンプからポイントデータの開始アドレスを読み込む
            // Only the start address row 401/005 is used here, and the point count is not checked.
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500 = Axis.TBL500SetupApplicationAddress;
            // 開始アドレスを取得
            DSAmpInfo.TBL_500_SetupApplicationAddressRow rowAddr = tbl500.SelectRow("401", "005"); // ポイントデータ開始アドレス
            int nAddr = rowAddr.Address;
            #endregion
            #region ポイントデータ開始アドレスを、ポイントデータが格納されている先頭の要素番号で補正
            // Example: with a start of 0x1000 and index 5, the point is written at 0x1000 + 0xA0 =
            // 0x10A0.
            nAddr += 0x20 * index; // ポイントデータ１件の要素数 0x20
            #endregion

            // ポイントデータ取得
            DSPointData.TBL_PointDataValueRow row = (DSPointData.TBL_PointDataValueRow)PointData.PointDataValue.Rows[index];
            // Encodes the row into the 64-character block the amplifier expects.
            string writePointData = this.createWritePointData(row);

            // アンプに書き込むためのサービス文字列を生成
            string serviceStr = PointdataWriteOneItemService.CreateSendServiceString(nAddr, writePointData);
            RequestProcess request = new RequestProcess(Axis.AxisNumber);
            request.SendService.Add(serviceStr);

            AxisUtils.LoggedCommandRequest(request);
            // A failed write throws before the progress event is raised.
            if (request.Result != CommunicationResult.Success)
                throw new IOException("Parameter write error.");

            raiseEventWriteOnePointData();
        }


        /// <summary>
        /// ポイントデータ全件書込み
        /// </summary>
        public void WriteAllPointData()
        {
            // Without both managers nothing is written.
            if (Axis == null ||
                PointData == null)
            {
                return;
            }

            // エンディアンを取得
            this.ampIsLittleEndian = ((Axis.TBL010Amp[0].ByteOrder == 1) ? true : false);

            #region アンプからポイントデータの開始アドレスを読み込む
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500 = Axis.TBL500SetupApplicationAddress;
            // 開始アドレスを取得
            DSAmpInfo.TBL_500_SetupApplicationAddressRow rowAddr = tbl500.SelectRow("401", "005"); // ポイントデータ開始アドレス
            // The address comes from the table, not from the amplifier.
            int nAddr = rowAddr.Address;
            #endregion

            #region 一件ずつポイントデータを書き込む
            // Rows are written in table order, row k at start + 32 * k, so the row order must
            // match the point numbering on the amplifier.
            foreach (DSPointData.TBL_PointDataValueRow row in PointData.PointDataValue)
            {
                string writePointData = this.createWritePointData(row);

                // アンプに書き込むためのサービス文字列を生成
                string serviceStr = PointdataWriteOneItemService.CreateSendServiceString(nAddr, writePointData);
                RequestProcess request = new RequestProcess(Axis.AxisNumber);
                request.SendService.Add(serviceStr);

                // The first failure stops the loop, and the points before it remain written.
                AxisUtils.LoggedCommandRequest(request);
                if (request.Result != CommunicationResult.Success)
                    throw new IOException("Parameter write error.");

                // 次のポイントの開始アドレスに移動
                nAddr += 32;
                raiseEventWriteOnePointData();
            }
            #endregion
        }


        /// <summary>
        /// 編集されたポイントデータのみを書き込む
        /// </summary>
        /// <param name="pcd">編集された、ポイントデータの番号</param>
        public void WriteChangedPointData(List<int> pcd)
        {
            // Without both managers nothing is written.
            if (Axis == null ||
                PointData == null)
            {
                return;
            }

            // エンディアンを取得
            this.ampIsLittleEndian = ((Axis.TBL010Amp[0].ByteOrder == 1) ? true : false);

            #region アンプからポイントデータの開始アドレスを読み込む
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500 = Axis.TBL500SetupApplicationAddress;
            // 開始アドレスを取得
            DSAmpInfo.TBL_500_SetupApplicationAddressRow rowAddr = tbl500.SelectRow("401", "005"); // ポイントデータ開始アドレス
            // The start address is the base for row 0, and each later row sits 32 addresses
            // further on.
            int nAddr = rowAddr.Address;
            #endregion

            #region 一件ずつポイントデータを書き込む
            // The address moves on for every row, written or not, so a skipped row still uses up
            // its slot and each row stays at start + 32 * position.
            foreach (DSPointData.TBL_PointDataValueRow row in PointData.PointDataValue)
            {
                // Rows are matched by their No column. Each row is visited once, so duplicates in
                // pcd do not cause repeated writes, and an empty list writes nothing.
                if (pcd.Any(n => n == row.No))
                {
                    string writePointData = this.createWritePointData(row);

                    // アンプに書き込むためのサービス文字列を生成
                    string serviceStr = PointdataWriteOneItemService.CreateSendServiceString(nAddr, writePointData);
                    RequestProcess request = new RequestProcess(Axis.AxisNumber);
                    request.SendService.Add(serviceStr);

                    AxisUtils.LoggedCommandRequest(request);
                    if (request.Result != CommunicationResult.Success)
                        throw new IOException("Parameter write error.");

                    // The event counts only rows that were actually written.
                    raiseEventWriteOnePointData();
                }

                // 次のポイントの開始アドレスに移動
                nAddr += 32;
            }
            #endregion
        }


        /// <summary>
        /// ポイントデータのディクショナリ (Point_Data.xml) と TBL のアプリケーションコードの対応表
        /// </summary>
        private Dictionary<string, string> tblPointDataCodes = new Dictionary<string, string>()
        {
            {"100", "Speed"},
            {"110", "Position"},
            {"120", "MoveMode"},
            {"140", "Option0"},
            {"141", "Option1"},
            {"142", "Option2"},
            {"143", "Option3"},
            {"144", "Option4"},
            {"145", "Option5"},
            {"146", "Option6"},
            {"147", "Option7"},
            {"148", "Option8"},
            {"149", "Option9"},
            {"150", "Option10"},
            {"151", "Option11"},
            {"152", "Option12"}
        };

        #region 1件のポイントデータを設定する
        /// <summary>
        /// 1件のポイントデータにデータを設定する
        /// </summary>
        /// <param name="index">ポイントデータのindex</param>
        /// <param name="recvData">受信データ(32Byte文字列)</param>
        private void setOnePointData(int index, string recvData)
        {
            // Rows past the end of the table are skipped. Because ReadAllPointData always passes
            // indexes 0 to 255, points beyond a shorter table are dropped.
            if (PointData.PointDataValue.Count <= index)
            {
                return;
            }

            // ポイントデータ先頭のアプリケーションアドレス取得
            ApplicationAddressInfoManager.AppAddrInfo pointDataAddr = PointData.GetPointDataAppAddrInfo("100");
            // The address of code "100" is the base, and every field position is measured from it.
            int startAddr = pointDataAddr.Address;
            // ポイントデータ定義ファイルの定義値取得
            var pDefine = PointData.PointDataInfo;

            // ポイントデータ行データ取得
            DSPointData.TBL_PointDataValueRow row = (DSPointData.TBL_PointDataValueRow)PointData.PointDataValue.Rows[index];

            // アプリケーションアドレスを指定して、読み込んだ文字列から必要な部分を取得する
            foreach (var dicTblPD in tblPointDataCodes)
            {
                // Each map entry pairs an application code with the row column it fills. Codes
                // that have no address info are skipped and leave their column unchanged.
                string appCode = dicTblPD.Key;
                ApplicationAddressInfoManager.AppAddrInfo appAddrInfo = PointData.GetPointDataAppAddrInfo(appCode);
                if (appAddrInfo != null)
                {
                    // Example: with a base of 0x2000 and a field at 0x2004, the field starts at
                    // character 8 of the block.
                    int pos = calcOffsetPos(startAddr, appAddrInfo.Address);
                    string val = convertPointDataToValue(recvData, pos, appAddrInfo.DataLen);
                    // The decoded hex text is stored as-is into the named column.
                    row[dicTblPD.Value] = val;
                }
            }

            // 移動方法：アシスト情報更新
            PointData.updateMoveModeAssign(row);
        }
        #endregion

        #region ポイントデータを生成する
        /// <summary>
        /// ポイントデータを生成する
        /// </summary>
        /// <param name="row">ポイントデータ値行データ</param>
        /// <returns>アンプに書込む文字列</returns>
        private string createWritePointData(DSPointData.TBL_PointDataValueRow row)
        {
            // ポイントデータ先頭のアプリケーションアドレス取得
            ApplicationAddressInfoManager.AppAddrInfo pointDataAddr = PointData.GetPointDataAppAddrInfo("100");
            // Uses the same base as setOnePointData, so reading and writing share one field
            // layout.
            int startAddr = pointDataAddr.Address;

            // アプリケーションアドレスと値を格納するリスト
            List<KeyValuePair<int, string>> kvpList = new List<KeyValuePair<int, string>>();

            // アプリケーションアドレスを指定して、ポイントデータから値を取得する
            foreach (var dicTblPD in tblPointDataCodes)
            {
                string appCode = dicTblPD.Key;
                ApplicationAddressInfoManager.AppAddrInfo appAddrInfo = PointData.GetPointDataAppAddrInfo(appCode);
                if (appAddrInfo != null)
                {
                    int pos = calcOffsetPos(startAddr, appAddrInfo.Address);
                    // A DBNull column yields an empty string, which is then padded.
                    string val = row[dicTblPD.Value].ToString();

                    // 先頭に0を補完
                    val = PointDataUtil.AddZeroPadding(val, appAddrInfo.DataLen);
                    // 16進数値に変換
                    val = convertValueToPointData(val, appAddrInfo.DataLen);
                    // 開始位置を求めつつ、KeyValuePairを作成して変数に格納
                    int offsetPos = this.calcOffsetPos(startAddr, appAddrInfo.Address);
                    // Offsets are collected so the fields can be sorted into layout order, because
                    // the map's order is not used for placement.
                    kvpList.Add(new KeyValuePair<int, string>(offsetPos, val));
                }
            }

            // KeyValuePair.Key=アプリケーションアドレスによるオフセット位置でソートして、
            // KeyValuePair.Valueを連結して16進値の文字列を生成する
            StringBuilder sb = new StringBuilder();
            {
                // Fields are gathered until they fill at least one 4-character word. Little-endian
                // prepends, so "AB" then "CD" becomes "CDAB", while big-endian gives "ABCD".
                // Fields that already reach 4 characters flush at once.
                string phrase = string.Empty;
                // KeyValuePair.Valueを蓄積していき、
                // 4桁になったら、 sb に連結する
                foreach (var pair in kvpList.OrderBy(info => info.Key))
                {
                    if (this.ampIsLittleEndian)
                    {
                        phrase = pair.Value + phrase;
                    }
                    else
                    {
                        phrase += pair.Value;
                    }

                    // Offsets only set the order. The pieces are joined without gaps, so each
                    // field lands at its place only if the fields cover the block contiguously
                    // from the base.
                    if (phrase.Length >= 4)
                    {
                        sb.Append(phrase);
                        phrase = string.Empty;
                    }
                }

                // アンプに書込む文字列は、64文字なので、足りない場合は、
                // 64文字になるまで0で補完する
                // 64文字以上の場合は飛ばす

                const int expectedLength = 64;
                // Short output is right-padded with '0' up to 64 characters, so 60 characters gain
                // four zeros. Longer output is cut to the first 64 characters, dropping everything
                // beyond the 32-byte block.
                string result = sb.ToString().PadRight(expectedLength, '0');
                result = result.Substring(0, expectedLength); // 先頭64文字だけ取り出し

                return result;
            }
        }
        #endregion

        #region 文字列の開始位置(オフセット)を求める
        /// <summary>
        /// 文字列の開始位置(オフセット)を求める
        /// </summary>
        /// <param name="baseAddr">文字列の先頭のアプリケーションアドレス</param>
        /// <param name="tgtAddr">データが記録されているアプリケーションアドレス</param>
        /// <returns>オフセットの位置</returns>
        private int calcOffsetPos(int baseAddr, int tgtAddr)
        {
            // One address step is one byte, which is two hex characters. Example: a field at
            // 0x2006 with a base of 0x2000 starts at position 12.
            int ret = (tgtAddr - baseAddr) * 2; // 16進数の文字列を扱うので、最後に2をかける。
            return ret;
        }
        #endregion

        #region アプリケーションアドレスに指定された値を取得する
        /// <summary>
        /// 受信データの文字列から、指定された値を取得する
        /// </summary>
        /// <param name="data">受信した32バイト(64文字)の文字列</param>
        /// <param name="pos">アプリケーションアドレスを元に計算した、文字列の開始位置</param>
        /// <param name="dataLen">データの長さ</param>
        /// <returns>アプリケーションアドレスに定義された値</returns>
        private string convertPointDataToValue(string data, int pos, byte dataLen)
        {
            string ret = string.Empty;

            // 取得する文字列の長さ (2バイトのバイト数 x 2=4文字) を決定
            int copyLen = dataLen * 2;

            // A position that is not a multiple of 4 means the field starts in the second byte of
            // a 2-byte word.
            bool isNearHarfPosition = ((pos % 4 == 0) ? false : true);

            bool isByte = (dataLen == (byte)1) ? true : false;
            // 1バイトの場合は、常に4文字をコピーする
            if (isByte)
            {
                // A 1-byte field still copies its whole 4-character word, and the correct half is
                // chosen later.
                copyLen = 4;
            }

            // 半分の位置の場合は、一つ前のバイトから取得する
            if (isNearHarfPosition)
            {
                // Steps back to the start of the word. Example: position 6 becomes 4, and
                // characters 4 to 7 are copied.
                pos -= 2;
            }

            // ポイントデータ文字列から値を取り出し
            string target = data.Substring(pos, copyLen);

            // データ長が、3バイトや5バイトではないと仮定する。
            switch (dataLen)
            {
                // For a 1-byte field the half is chosen by byte order. At an odd-byte position,
                // big-endian takes the last two characters and little-endian takes the first two.
                case (byte)1:
                    ret = convertEndianTargetData(target, isNearHarfPosition);
                    break;
                // 2- and 3-byte fields are returned in received order, with no word swap.
                case (byte)2:
                case (byte)3:
                    ret = target;
                    break;
                // Word order is reversed for little-endian, so "11223344" becomes "33441122".
                case (byte)4:
                case (byte)8:
                    ret = convertEndianTargetData(target);
                    break;
                default:
                    ret = target;
                    break;
            }

            return ret;
        }
        #endregion

        #region リトル、ビッグエンディアンを考慮して、16進数の文字列に変換する
        /// <summary>
        /// リトル、ビッグエンディアンを考慮して、16進数の文字列に変換する
        /// </summary>
        /// <param name="data">値</param>
        /// <param name="dataLen">文字列の長さにしたときのバイト数</param>
        /// <returns>16進数で表現された、文字列</returns>
        private string convertValueToPointData(string data, byte dataLen)
        {
            string ret = string.Empty;

            // データ長が、3バイトや5バイトではないと仮定する。
            switch (dataLen)
            {
                // 1-byte fields are ordered within their word by createWritePointData instead of
                // here.
                case 1:
                case 2:
                case 3:
                    ret = data;
                    break;
                // Word reversal undoes itself, so a value read with convertPointDataToValue is
                // written back in the same order.
                case 4:
                case 8:
                    ret = convertEndianTargetData(data);
                    break;
                default:
                    ret = data;
                    break;
            }

            return ret;
        }
        #endregion

        #region エンディアンを考慮して、4文字となった長方向のデータを入れ替える
        /// <summary>
        /// 指定した文字列を、4文字ずつの配列に展開し、
        /// リトル、ビッグエンディアンを考慮して、配列の並びを変更する。
        /// </summary>
        /// <param name="baseValue">値</param>
        /// <returns>並びを考慮し、変換した値</returns>
        private string convertEndianTargetData(string baseValue)
        {
            string ret = string.Empty;

            // 4文字毎の文字配列に
            int endLen = 4;
            // Integer division ignores any trailing 1 to 3 characters that do not fill a whole
            // word.
            int len = baseValue.Length / endLen;
            string[] destList = new string[len];
            int dPos = 0;
            for (int i = 0; i < len; i++)
            {
                int sPos = i * endLen;
                string val = baseValue.Substring(sPos, endLen);
                destList[dPos] = val;
                dPos++;
            }

            // エンディアンが、リトルの場合は文字を逆順に並べ替え
            // ビッグの場合はそのまま
            if (this.ampIsLittleEndian)
            {
                // Only the order of the 4-character words is reversed. The characters inside each
                // word stay as they are.
                destList = Enumerable.Reverse(destList).ToArray();
            }

            foreach (string val in destList)
            {
                ret += val;
            }

            return ret;
        }
        #endregion

        #region エンディアンを考慮して、2文字となった長方向のデータを入れ替える
        /// <summary>
        /// 4文字の値を2文字ずつに分け、エンディアンを考慮して、
        /// 指定された側の2文字を取り出す。
        /// </summary>
        /// <param name="baseValue">値</param>
        /// <param name="isOdd">後半の2文字を取り出す場合はtrue</param>
        /// <returns>取り出した2文字</returns>
        private string convertEndianTargetData(string baseValue, bool isOdd)
        {
            // baseValue needs at least 4 characters, or Substring throws
            // ArgumentOutOfRangeException.
            string pre = baseValue.Substring(0, 2);
            string suf = baseValue.Substring(2, 2);

            if (this.ampIsLittleEndian)
            {
                string work;

                // Swap
                work = pre;
                pre = suf;
                suf = work;
            }

            // Example: for "ABCD" with isOdd true, big-endian gives "CD" and little-endian gives
            // "AB".
            string result = (isOdd) ? suf : pre;

            return result;
        }
        #endregion


        #region イベント発生

        private void raiseEventReadNumPointData(int num)
        {
            // Handlers run synchronously on the calling thread, so an exception in a handler
            // escapes from the read or write loop that raised it.
            if (this.EventReadNumPointData != null)
            {
                // The count passed in here comes from the amplifier's point count read.
                EventReadOnePointDataArgs arg = new EventReadOnePointDataArgs(num);
                this.EventReadNumPointData(this, arg);
            }
        }

        private void raiseEventReadOnePointData()
        {
            if (this.EventReadOnePointData != null)
            {
                // A plain EventArgs is sent because progress listeners only count the calls.
                EventArgs arg = new EventArgs();
                this.EventReadOnePointData(this, arg);
            }
        }

        private void raiseEventWriteOnePointData()
        {
            if (this.EventWriteOnePointData != null)
            {
                // Raised once per point written, after the amplifier has reported success.
                EventArgs arg = new EventArgs();
                this.EventWriteOnePointData(this, arg);
            }
        }

        #endregion
    }
}
