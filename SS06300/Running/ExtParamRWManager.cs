/*
 * Reads and writes the frequency-response measurement values of the running axis through
 * address-based parameter requests. InitParamterInfo must run first and return true: it looks up
 * five address rows in the axis's setup-address table, and until it does, those row fields are
 * null. WriteFrequencyFx converts a decimal to a hex string and sends one write request.
 * ReadMeasureData issues five separate read requests in a fixed order and packs the results into a
 * MeasureExtPointData. Any failed communication raises an IOException instead of returning a
 * status.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06300.ScreenMain;

namespace CalvaVik.SetupSystem.SS06300.Running
{
    /// <summary>
    /// 詳細測定データRW処理クラス
    /// </summary>
    public class ExtParamRWManager
    {
        /// <summary>
        ///運転中軸
        /// </summary>
        private AxisManager axisMng;
        
        /// <summary>
        /// 周波数Fx
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowMeasFreq;

        /// <summary>
        /// 入力実部Re{X}
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowInputReal;

        /// <summary>
        /// 入力虚部Im{X}
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowInputImag;

        /// <summary>
        /// 出力実部Re{Y}
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowOutputReal;

        /// <summary>
        /// 出力虚部Im{Y}
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowOutputImag;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExtParamRWManager(ContainerSystemAnalysis container)
        {
            // Only the axis manager is kept; every request targets its AxisNumber, and the address
            // rows come from its table.
            this.axisMng = container.Axis;//運転中軸
        }

        /// <summary>
        /// アンプ情報の初期化
        /// </summary>
        /// <returns>初期化結果（True：成功、False：失敗）</returns>
        public bool InitParamterInfo()
        {
            // A false result means at least one row was not found; calling WriteFrequencyFx or
            // ReadMeasureData afterwards dereferences a null row.
            return loadParameterInfo();
        }

        /// <summary>
        /// 周波数Fxの書込み
        /// </summary>
        /// <param name="freq">周波数状態量</param>
        public void WriteFrequencyFx(decimal freq)
        {
            //書込み値の変換
            string writeFreq = AxisUtils.ParameterToHexString(freq, rowMeasFreq);

            //パラメータ書込み要求
            RequestProcess request = new RequestProcess(this.axisMng.AxisNumber, PriorityLevel.Usually);
            // The address is sent as six uppercase hex digits, for example 0x1A2 becomes "0001A2".
            // DataLen is held as a string and parsed to a byte, so non-numeric text throws a
            // FormatException here.
            request.SendService.Add(AddressParameterWriteService.CreateSendServiceString(this.rowMeasFreq.Address.ToString("X6"), byte.Parse(this.rowMeasFreq.DataLen), writeFreq));
            AxisUtils.LoggedCommandRequest(request);
            // Result is read after LoggedCommandRequest has returned, and any value other than
            // Success is turned into an exception.
            CommunicationResult cResult = request.Result;
            if (cResult != CommunicationResult.Success)
            {
                throw new IOException("Parameter write error.");
            }
        }

        /// <summary>
        /// 詳細測定機能の測定値を読込む
        /// </summary>
        /// <returns>測定値</returns>
        public MeasureExtPointData ReadMeasureData()
        {
            // The reads run one after another; the first one that fails throws, and the remaining
            // values are not requested.
            try
            {
                // 周波数Fx
                decimal freq = this.readParameter(this.rowMeasFreq);
                // 入力実部Re{X}
                decimal inReal = this.readParameter(this.rowInputReal);
                // 入力虚部Im{X}
                decimal inImag = this.readParameter(this.rowInputImag);
                // 出力実部Re{Y}
                decimal outReal = this.readParameter(this.rowOutputReal);
                // 出力虚部Im{Y}
                decimal outImag = this.readParameter(this.rowOutputImag);
                // No motion value is read here, so the point always carries 0 for it.
                decimal motionData = 0;
                return new MeasureExtPointData(freq, inReal, inImag, outReal, outImag, motionData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// パラメータ情報をロードする際に利用します
        /// </summary>
        private bool loadParameterInfo()
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable table = axisMng.TBL500SetupApplicationAddress;

            // Each row is chosen by a pair of key strings, and all five share the first key;
            // SelectRow's result is checked for null just below.
            this.rowMeasFreq = table.SelectRow("180", "120");
            this.rowInputReal = table.SelectRow("180", "184");
            this.rowInputImag = table.SelectRow("180", "185");
            this.rowOutputReal = table.SelectRow("180", "186");
            this.rowOutputImag = table.SelectRow("180", "187");

            // All five rows are required, because ReadMeasureData reads every one of them.
            if (this.rowMeasFreq == null || this.rowInputReal == null || this.rowInputImag == null 
                || this.rowOutputReal == null || this.rowOutputImag == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// パラメータを読込む
        /// </summary>
        /// <param name="tuneRow">パラメータのRow</param>
        /// <returns>パラメータ情報</returns>
        private decimal readParameter(DSAmpInfo.TBL_500_SetupApplicationAddressRow tuneRow)
        {
            //パラメータ文字列取得
            RequestProcess request = new RequestProcess(this.axisMng.AxisNumber, PriorityLevel.Usually);
            // The read request has the same address and length format as the write in
            // WriteFrequencyFx, just without a value.
            request.SendService.Add(AddressParameterReadService.CreateSendServiceString(tuneRow.Address.ToString("X6"), byte.Parse(tuneRow.DataLen)));
            AxisUtils.LoggedCommandRequest(request);
            CommunicationResult cResult = request.Result;

            if (cResult != CommunicationResult.Success)
            {
                throw new IOException("Parameter write error.");
            }
            // Only the first received service and the first parsed value are used, because each
            // request asks for a single address.
            string[] list = AddressParameterReadService.ParseRecieveValue(byte.Parse(tuneRow.DataLen), request.RecvService[0]);
            string rValue = list[0];

            //16進数表記の文字列から10進数表記の数値への変換
            decimal retVal = AxisUtils.ParseParameterHexValue(rValue, tuneRow);

            // The hex text is converted to a decimal by AxisUtils.ParseParameterHexValue using the
            // row's own metadata, so values read with different rows may be scaled differently.
            return retVal;
        }

    }
}
