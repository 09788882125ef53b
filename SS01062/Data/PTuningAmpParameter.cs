/*
 * Reads the parameter values currently held in one axis's amp into the NowValue column of the
 * DSParameter parameter table. SetDSParameter supplies the dataset to use; if none was set,
 * ReloadAmpParameter constructs a new one through loadDSParameter. Reloading selects the relevant
 * rows sorted by address and groups them into batches of consecutive addresses with the same data
 * length, at most 15 per batch. It sends one read request per batch and writes the returned values
 * back into the rows through setDataRowReadValue. A progress bar is advanced as rows are
 * processed, and any failed request raises SetupApplicationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Globalization;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS01062.Properties;

namespace CalvaVik.SetupSystem.SS01062.Data
{
    /// <summary>
    /// AmpParameterテーブルクラス
    /// </summary>
    public class PTuningAmpParameter
    {

        #region フィールド

        /// <summary>
        /// The axis number in this manager addresses every read request.
        /// </summary>
        private AxisManager axisManager;
        /// <summary>
        /// Stays null until SetDSParameter or ReloadAmpParameter assigns it.
        /// </summary>
        private DSParameter dsParameter;
        #endregion

        #region プロパティ

        /// <summary>
        /// 対象軸を取得。
        /// </summary>
        public AxisManager Axis { get { return this.axisManager; } }
        /// <summary>
        /// パラメータテーブルデータセットを取得。
        /// </summary>
        public DSParameter AmpParameter { get { return this.dsParameter; } }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 対象の軸を指定して、PTuningAmpParameterオブジェクトを生成します。
        /// </summary>
        /// <param name="axis">通信対象の軸情報</param>
        public PTuningAmpParameter(AxisManager axis)
        {
            // Only stores the axis; no communication happens until ReloadAmpParameter.
            this.axisManager = axis;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// パラメータテーブルを指定したデータセットで更新します。
        /// </summary>
        /// <param name="ds">パラメータテーブル</param>
        public void SetDSParameter(DSParameter ds)
        {
            // Replaces the dataset used by later reloads; the previous one is not modified.
            this.dsParameter = ds;
        }

        #region パラメータ読込処理

        /// <summary>
        /// アンプ保存されているパラメータ情報を読み込みます。
        /// </summary>
        /// <param name="bar">進捗バー</param>
        /// <param name="barMaxCount">処理が終了した時に格納しておくべき値</param>
        public void ReloadAmpParameter(FrmProcessBar bar, int barMaxCount)
        {
            //パラメータテーブルデータセットをロードします。
            if (dsParameter == null) { this.dsParameter = this.loadDSParameter(); }

            //バー分割制御（整数除算の余りを考慮して１加算しておく）
            int forMaxCount = barMaxCount - bar.Value;
            // int.MaxValue means that when the bar is already at or beyond barMaxCount, the loop
            // never increments it.
            int setrecord = int.MaxValue;
            if (forMaxCount > 0)
            {
                // Rows per bar step, rounded up: 100 table rows with 30 steps left gives 100/30 =
                // 3 with remainder 10, so 4. The count covers every table row, not only the
                // selected ones.
                setrecord = dsParameter.TBL_ParameterInfo.Rows.Count / forMaxCount;
                if (dsParameter.TBL_ParameterInfo.Rows.Count % forMaxCount != 0) { setrecord++; }
            }

            //パラメータ順ソートした行配列（ソートしているため、現状でも読込率に問題はない）
            DataRow[] sortedRows =
                dsParameter.TBL_ParameterInfo.Select(this.dsParameter.TBL_ParameterInfo.AreaKbnColumn.ColumnName + "=1 Or "
                    + "(" + this.dsParameter.TBL_ParameterInfo.GroupIDColumn + " not is null)Or "
                    + "(" + this.dsParameter.TBL_ParameterInfo.AreaKbnColumn.ColumnName + " In (2,3) And "
                    + this.dsParameter.TBL_ParameterInfo.DummyAddressColumn.ColumnName + " IS NOT NULL)",
                        this.dsParameter.TBL_ParameterInfo.AddressColumn.ColumnName);

            //読込要求クラス
            RequestProcess req = null;

            //読込リクエスト発行データ生成用変数
            string setAddress = string.Empty;
            // Start address of the batch being collected; empty means no batch has started yet.
            string rollbackAddress = string.Empty;
            // Data length shared by every row in the current batch.
            byte datalen = 0;

            //パラメータ保存処理用リスト
            var saveRows = new List<DSParameter.TBL_ParameterInfoRow>();

            //ダミーアドレスのパラメータしかなかった場合の不正アドレス検知フラグ
            int dummycheck = -1;

            //バー制御用カウンタ
            int barcount = 0;

            // Rows arrive in address order, so each batch is a run of ascending addresses.
            foreach (DataRow row in sortedRows)
            {
                // The Select result holds typed rows, so this cast matches the table's row type.
                var recornow = (DSParameter.TBL_ParameterInfoRow)row;
                //同一パラメータ値を複数回読み込まないように
                if (!setAddress.Equals(recornow.Address.ToString("X6")))
                {
                    // Rows sharing an address sit next to each other after sorting; only the first
                    // is read, and later ones with that address receive no NowValue.
                    setAddress = recornow.Address.ToString("X6");
                    //先頭アドレスは代入のみ
                    if (string.IsNullOrEmpty(rollbackAddress))
                    {
                        // The first row only opens a batch; the flush test that follows then finds
                        // nothing to send.
                        rollbackAddress = recornow.Address.ToString("X6");
                        datalen = Byte.Parse(recornow.DataLen);
                    }

                    //同一データ長かつ15パラメータ未満で、連続パラメータなら継続
                    if (!datalen.Equals(Byte.Parse(recornow.DataLen)) || saveRows.Count >= 15 || (dummycheck >= 0 && recornow.Address != dummycheck))
                    {
                        //インターフェイスへデータ送信
                        req = new RequestProcess(Byte.Parse(this.axisManager.AxisNo, NumberStyles.HexNumber));
                        // Reached when the data length changes, 15 rows are collected, or this
                        // address is not the one expected after the previous row. The axis number
                        // is parsed as hex (e.g. "0A" is 10), and the request carries start
                        // address, length and row count.
                        req.SendService.Add(
                            AddressParameterReadService.CreateSendServiceString(rollbackAddress, datalen, (byte)saveRows.Count));

                        // A failed request aborts the whole reload; batches already written keep
                        // their new values and the rest keep their old ones.
                        AxisUtils.LoggedCommandRequest(req);
                        if (req.Result != CommunicationResult.Success) { throw new SetupApplicationException(Resources.Msg_ErrAmpRead); }

                        //読込結果を保存
                        setDataRowReadValue(saveRows, req, datalen);

                        // The current row opens the next batch.
                        rollbackAddress = recornow.Address.ToString("X6");
                        datalen = Byte.Parse(recornow.DataLen);
                        // Cleared only after the values are written, since setDataRowReadValue
                        // indexes this list.
                        saveRows.Clear();

                    }

                    // Next address expected for a contiguous run: a row at 0x1000 with length 2
                    // expects 0x1002, so a row at 0x1004 closes the batch.
                    dummycheck = recornow.Address + datalen;        //推定アドレス情報を更新
                    saveRows.Add(recornow);
                    barcount++;

                    //読込率情報
                    if (barcount >= setrecord)
                    {
                        // One bar step per setrecord rows; the final value is forced to
                        // barMaxCount after the loop regardless.
                        bar.Value += 1; barcount = 0;
                    }
                }
            }

            //最終数件を読込
            if (saveRows.Count > 0)
            {
                //インターフェイスへデータ送信
                req = new RequestProcess(Byte.Parse(this.axisManager.AxisNo, NumberStyles.HexNumber));
                // The loop only sends a batch when a later row breaks it, so the last batch is
                // sent here.
                req.SendService.Add(
                     AddressParameterReadService.CreateSendServiceString(rollbackAddress, datalen, (byte)saveRows.Count));

                AxisUtils.LoggedCommandRequest(req);
                if (req.Result != CommunicationResult.Success) { throw new SetupApplicationException(Resources.Msg_ErrAmpRead); }

                //読込結果を保存
                setDataRowReadValue(saveRows, req, datalen);
            }

            //最大値セット
            bar.Value = barMaxCount;
        }

        /// <summary>
        /// 新しいパラメータ情報データセットを生成します。
        /// </summary>
        /// <returns>パラメータ情報テーブル</returns>
        private DSParameter loadDSParameter()
        {
            // Used only when no dataset was supplied through SetDSParameter.
            var ds = new DSParameter();

            return ds;
        }

        /// <summary>
        /// パラメータ読込結果をセットする
        /// </summary>
        /// <param name="saveRows">PARAMETERINFOの行情報</param>
        /// <param name="req">読込完了済みのRequestProcess</param>
        /// <param name="datalen">読んだデータレングス</param>
        private void setDataRowReadValue(List<DSParameter.TBL_ParameterInfoRow> saveRows, RequestProcess req, byte datalen)
        {
            //インターフェイスの結果から値を取得
            String[] ampparam = AddressParameterReadService.ParseRecieveData(datalen, req.RecvService[0]);

            //ampparamの値は[1]から格納されている
            for (int i = 0; i < saveRows.Count; i++)
            {
                // Element 0 of the parsed reply holds no parameter value, so row i takes element i
                // + 1; rows and reply values share address order.
                saveRows[i]["NowValue"] = ampparam[i + 1];
            }

        }

        #endregion
        #endregion

    }
}
