/*
 * Shows the control-loop parameters of a servo amplifier measurement in one of two child panels: a
 * fixed six-slot panel for normal measurements and an extended panel for the ExtOpen, ExtClose and
 * CurrentLoop types. InitControls takes the amp ID and the TBL_500 address table from the
 * container and prepares the monitor targets of both panels. ReadParameter then reads the values
 * from the amplifier into the measurement's OpeLoopParameter list, and SetViewInfo writes them to
 * the panels and resizes this control to the visible one. The measureInfo, tbl500 and ampID fields
 * carry state between these calls, and the display calls are marshalled onto the UI thread when
 * made from another thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00082;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06300.Common;
using CalvaVik.SetupSystem.SS06300.ScreenMain;
using CalvaVik.SetupSystem.SS06300.UIParts;

namespace CalvaVik.SetupSystem.SS06300.LoopMonitor
{
    /// <summary>
    /// 制御ループモニタコントローラクラス
    /// </summary>
    /// コンポーネント利用フレームにより使用される為publicにしています。
    /// 他で使用しないでください。
    public partial class CtrlView : UserControlWithContainer
    {
        #region 定数

        /// <summary>
        /// コントロールの初期の高さ(MainCtrlの判定に使用)
        /// </summary>
        private const int DefaultHeight = 100;

        #endregion

        #region 内部変数

        /// <summary>
        /// アンプID
        /// </summary>
        private string ampID;

        /// <summary>
        /// TBL_500(調整アプリケーションアドレス情報)
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500;

        /// <summary>
        /// 計測情報保持クラス
        /// </summary>
        private MeasureInfo measureInfo;

        /// <summary>
        /// 制御ループモニタ情報保持クラス
        /// </summary>
        private DSSysanaInfo dsMonitorInfo;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtrlView()
        {
            // ctrlExt is created inside InitializeComponent, so the handler can only be attached
            // after it; in the other order the subscription would throw a NullReferenceException.
            InitializeComponent();
            // Pressing the extended panel's confirm button re-reads every extended parameter from
            // the amplifier and refreshes that panel.
            ctrlExt.EventConfirmEditData += new EventHandler(ctrlExt_EventConfirmEditData);
        }

        #endregion

        #region パブリック関数

        /// <summary>
        /// 初期化
        /// </summary>
        public void InitControls()
        {
            // Must run before any read: setNmlMonitorTarget needs tbl500 and setExtMonitorTarget
            // loads its monitor table by ampID. With a null table all six normal slots are set to
            // null rows.
            ampID = this.container.AmpID;
            tbl500 = this.container.Tbl500;
            // Prepares the targets of both panels and hides both until a measurement type is
            // shown.
            initParameterInfo();
        }

        /// <summary>
        /// 制御ループモニタの初期化
        /// </summary>
        public void InitDisplayed()
        {
            // Drops the previous measurement; ReadParameter and SetViewInfo each assign a new one
            // before they use it.
            this.measureInfo = null;
            // Invoke blocks until the UI thread has run initDisplayed, and the return keeps the
            // body from running a second time on the calling thread.
            if (this.InvokeRequired)
            {
                this.Invoke(
                    new MethodInvoker(() =>
                    {
                        this.initDisplayed();
                    })
                );
                return;
            }

            this.initDisplayed();
        }

        /// <summary>
        /// 計測設定情報より表示値をサーボアンプから読込み
        /// </summary>
        /// <param name="info"></param>
        public void ReadParameter(MeasureInfo info)
        {
            // The read appends to info.OpeLoopParameter without clearing it, so the caller decides
            // what the list holds beforehand.
            this.measureInfo = info;

            // Types not listed here, such as None, read nothing. The boolean result of either read
            // is not used here, and an IOException from the extended read passes on to the caller.
            switch (this.measureInfo.MeasType)
            {
                case SysAna.MeasType.Normal:
                    this.ReadParameterNml();
                    break;
                case SysAna.MeasType.ExtOpen:
                case SysAna.MeasType.ExtClose:
                case SysAna.MeasType.CurrentLoop:
                    this.ReadParameterExt();
                    break;
            }
        }

        /// <summary>
        /// 計測情報表示処理
        /// </summary>
        /// <param name="info"></param>
        public void SetViewInfo(MeasureInfo info)
        {
            // The field is set before marshalling, so the UI-thread call to updateViewInfo sees
            // this measurement.
            this.measureInfo = info;

            if (this.InvokeRequired)
            {
                this.Invoke(
                    new MethodInvoker(() =>
                    {
                        this.updateViewInfo();
                    })
                );
                return;
            }

            this.updateViewInfo();
        }

        /// <summary>
        /// 読込んだパラメータ値をオペレーションループパラメータに再設定する
        /// </summary>
        /// <param name="info"></param>
        public void ReloadOpeLoopParam(MeasureInfo info)
        {
            // Normal measurements keep their six positional values; only the extended types
            // rebuild the list from the panel.
            if (info.MeasType == SysAna.MeasType.Normal) {
                return;
            }
            // The list is rebuilt from the extended panel's current entries in ParamInfos order,
            // and only entries marked IsView are added.
            info.OpeLoopParameter.Clear();

            foreach (ExtLoopParamInfo paramInfo in ctrlExt.ParamInfos) {

                if (paramInfo.IsView) {
                    // Same mapping as in ReadParameterExt: a parameter entry stores its group ID
                    // and parameter ID, while an address entry stores the raw address and its
                    // data-length type cast to a byte.
                    InfoCtrlLoopParam.MonKind monKind = (paramInfo.IsAddressInput) ? InfoCtrlLoopParam.MonKind.Address : InfoCtrlLoopParam.MonKind.Param;
                    int id = 0;
                    byte tableID = 0;

                    if (false == paramInfo.IsAddressInput) {
                        id = paramInfo.GroupID;
                        tableID = paramInfo.ID;
                    }
                    else {
                        id = paramInfo.Address;
                        tableID = (byte)paramInfo.DataLengthType;
                    }

                    // ReadValue is the value from the last ReadParameterExt; no new communication
                    // happens here.
                    info.OpeLoopParameter.Add(new InfoCtrlLoopParam(paramInfo.ReadValue, monKind, id, tableID));
                }
            }
        }

        /// <summary>
        /// バイナリパラメータ情報の設定
        /// </summary>
        /// <param name="binaryMng">バイナリ情報</param>
        /// <param name="sysAnaMeasureInfo">計測情報</param>
        public void SetBinaryData(BinaryFileManager binaryMng, MeasureInfo sysAnaMeasureInfo)
        {
            // Replaces the list with values from a binary file, one per 16-bit word, each
            // converted with the TBL_500 row of the matching normal slot. With more than six words
            // the seventh throws with MSG_W714, after the list has already been cleared and six
            // entries added.
            sysAnaMeasureInfo.OpeLoopParameter.Clear();
            for (int i = 0; i < binaryMng.OpLoopParam.Length; i++)
            {
                // Overwritten by the switch on every pass; word i maps to slot PARAM(i+1).
                CtrlViewNml.INDEX targetIndex = CtrlViewNml.INDEX.PARAM1;

                switch (i)
                {
                    case 0:
                        targetIndex = CtrlViewNml.INDEX.PARAM1;
                        break;
                    case 1:
                        targetIndex = CtrlViewNml.INDEX.PARAM2;
                        break;
                    case 2:
                        targetIndex = CtrlViewNml.INDEX.PARAM3;
                        break;
                    case 3:
                        targetIndex = CtrlViewNml.INDEX.PARAM4;
                        break;
                    case 4:
                        targetIndex = CtrlViewNml.INDEX.PARAM5;
                        break;
                    case 5:
                        targetIndex = CtrlViewNml.INDEX.PARAM6;
                        break;
                    default:
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
                }

                // The row is the one stored for this slot by setNmlMonitorTarget, so its
                // conversion rules come from TBL_500.
                DSAmpInfo.TBL_500_SetupApplicationAddressRow row = ctrlNml.GetControlParamRow(targetIndex);

                ushort val = binaryMng.OpLoopParam[i];
                // The word is formatted as four uppercase hex digits before parsing, for example
                // 500 becomes "01F4", matching the hex text the amplifier read returns in
                // readParameterNml.
                decimal value = AxisUtils.ParseParameterHexValue(val.ToString("X4"), row);

                sysAnaMeasureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(value));
            }
        }

        /// <summary>
        /// ループ計測用制御パラメータの取得
        /// </summary>
        /// <returns></returns>
        public List<CtrlParameterDisp> GetControlNml()
        {
            return ctrlNml.GetControl();
        }

        /// <summary>
        /// 拡張ループ計測の取得
        /// </summary>
        /// <returns></returns>
        public List<ExtLoopParamInfo> GetParamInfos()
        {
            return ctrlExt.ParamInfos;
        }

        #endregion

        #region 内部イベントハンドラ

        /// <summary>
        /// 設定ボタン(ﾓｰﾄﾞに反映ボタン)押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlExt_EventConfirmEditData(object sender, EventArgs e)
        {
            try
            {
                // The read below talks to the amplifier synchronously, so the wait cursor stays up
                // until the finally block restores it.
                this.Cursor = Cursors.WaitCursor;
                // Besides updating each entry's read and display values, this read appends the
                // IsView entries to measureInfo.OpeLoopParameter.
                bool isResult = ReadParameterExt();

                // False means at least one display text could not be built, though all transfers
                // succeeded; the warning is shown but the panel is still refreshed.
                if (false == isResult)
                {
                    MessageManager.Show("MSG_09000_W001", this.Parent.TopLevelControl.Text);
                }

                // Runs after a partial failure as well, so the values that were read still appear.
                this.setValueExtParamter();
            }
            catch (System.IO.IOException ex)
            {
                // Only IOException is handled, which ReadParameterExt throws on a failed transfer;
                // other exceptions pass through after the cursor is restored.
                LogManager.WriteErrorLog(ex);
                MessageManager.Show("MSG_09000_W001", this.Parent.TopLevelControl.Text);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region 内部関数

        /// <summary>
        /// 制御ループモニタの初期化
        /// </summary>
        private void initDisplayed()
        {
            // In frequency-response tuning mode both panels are hidden and the extended panel gets
            // its tuning defaults; the monitor targets are not prepared again.
            if (this.container.IsFreqResTuning)
            {
                this.setViewType(SysAna.MeasType.None);
                this.ctrlExt.SetInitialControlParamterFreqResTune();
                return;
            }

            // Re-prepares both panels' targets and hides them, then picks the extended defaults by
            // whether an axis is connected.
            this.initParameterInfo();
            if (null != this.container.Axis)
            {
                this.ctrlExt.SetInitialControlParamter();
            }
            else
            {
                // WorkBench情報編集からメニューを起動したとき
                this.ctrlExt.SetInitialControlParamterOffline();
            }
        }

        /// <summary>
        /// 計測情報表示
        /// </summary>
        private void updateViewInfo()
        {
            // Values are written before the view switch; setViewType then sizes this control from
            // the height of the panel it makes visible.
            this.updateValue();
            this.setViewType(this.measureInfo.MeasType);
        }

        /// <summary>
        /// 計測設定情報より表示デザイン切替
        /// </summary>
        /// <param name="type"></param>
        private void setViewType(SysAna.MeasType type)
        {
            switch (type)
            {
                case SysAna.MeasType.Normal:
                    this.ctrlExt.Visible = false;
                    this.ctrlNml.Visible = true;
                    // Height fits the visible panel plus its vertical margins, e.g. a 120-pixel
                    // panel with top and bottom margins of 3 gives 126.
                    this.Height = this.ctrlNml.Height + this.ctrlNml.Margin.Top + this.ctrlNml.Margin.Bottom;
                    break;
                case SysAna.MeasType.ExtOpen:
                case SysAna.MeasType.ExtClose:
                case SysAna.MeasType.CurrentLoop:
                    this.ctrlNml.Visible = false;
                    this.ctrlExt.Visible = true;
                    this.Height = this.ctrlExt.Height + this.ctrlExt.Margin.Top + this.ctrlExt.Margin.Bottom;
                    break;
                default:
                    this.ctrlNml.Visible = false;
                    this.ctrlExt.Visible = false;
                    // None and any other type hide both panels and fall back to the fixed height
                    // of 100.
                    this.Height = CtrlView.DefaultHeight;
                    break;
            }
        }

        /// <summary>
        /// モニタ対象のパラメータ情報を準備する。
        /// </summary>
        private void initParameterInfo()
        {
            //モニタ対象パラメータ
            this.setTargetParam();

            //ビュー切替
            this.setViewType(SysAna.MeasType.None);
        }

        /// <summary>
        /// モニタ対象パラメータの設定
        /// </summary>
        private void setTargetParam()
        {
            // Both panels are prepared on every call, whatever the measurement type.
            setNmlMonitorTarget();
            setExtMonitorTarget();
        }

        /// <summary>
        /// 通常監視用の制御パラメータを設定
        /// </summary>
        private void setNmlMonitorTarget()
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressRow row = null;

            if (null != tbl500)
            {
                // Six consecutive keys under "180", "040" to "045", fill PARAM1 to PARAM6 in
                // order; each looked-up row is passed on as it is returned.
                row = tbl500.SelectRow("180", "040");
                ctrlNml.SetControlInfo(CtrlViewNml.INDEX.PARAM1, row);

                row = tbl500.SelectRow("180", "041");
                ctrlNml.SetControlInfo(CtrlViewNml.INDEX.PARAM2, row);

                row = tbl500.SelectRow("180", "042");
                ctrlNml.SetControlInfo(CtrlViewNml.INDEX.PARAM3, row);

                row = tbl500.SelectRow("180", "043");
                ctrlNml.SetControlInfo(CtrlViewNml.INDEX.PARAM4, row);

                row = tbl500.SelectRow("180", "044");
                ctrlNml.SetControlInfo(CtrlViewNml.INDEX.PARAM5, row);

                row = tbl500.SelectRow("180", "045");
                ctrlNml.SetControlInfo(CtrlViewNml.INDEX.PARAM6, row);
            }
            else
            {
                // Without a table every slot gets a null row, which later makes readParameterNml
                // return null for each slot.
                row = null;
                ctrlNml.SetControlInfo(CtrlViewNml.INDEX.PARAM1, row);
                ctrlNml.SetControlInfo(CtrlViewNml.INDEX.PARAM2, row);
                ctrlNml.SetControlInfo(CtrlViewNml.INDEX.PARAM3, row);
                ctrlNml.SetControlInfo(CtrlViewNml.INDEX.PARAM4, row);
                ctrlNml.SetControlInfo(CtrlViewNml.INDEX.PARAM5, row);
                ctrlNml.SetControlInfo(CtrlViewNml.INDEX.PARAM6, row);
            }

            // Resizes the normal panel after all six slots have their rows.
            ctrlNml.CtrlResize();
        }

        /// <summary>
        /// 拡張ループ計測のモニタデータを準備する。
        /// </summary>
        private void setExtMonitorTarget()
        {
            // A new data set is built on each call, so re-initialising discards the previous
            // monitor table and reloads it for the current amp ID.
            this.dsMonitorInfo = new DSSysanaInfo();
            this.dsMonitorInfo.LoadTBL_EXTLoopMonitorInfoDataTable(this.ampID);
            this.ctrlExt.InitParameterInfo(this.dsMonitorInfo.TBL_EXTLoopMonitorInfo);
        }

        #region パラメータ読込み処理(測定設定単位で分類)

        #region 通常

        /// <summary>
        /// 通常用の場合の再取得処理
        /// </summary>
        /// <returns>読込処理の成否結果(成功:true/失敗:false)</returns>
        private bool ReadParameterNml()
        {
            // Always appends exactly six entries in slot order, with 0 for any slot that could not
            // be read, and always returns true; this keeps the count check in setValueNmlParameter
            // satisfied.
            decimal? value = null;

            value = readParameterNml(CtrlViewNml.INDEX.PARAM1);
            if (value.HasValue)
            {
                this.measureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(value.Value));
            }
            else
            {
                this.measureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(0m));
            }

            value = readParameterNml(CtrlViewNml.INDEX.PARAM2);
            if (value.HasValue)
            {
                this.measureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(value.Value));
            }
            else
            {
                this.measureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(0m));
            }

            value = readParameterNml(CtrlViewNml.INDEX.PARAM3);
            if (value.HasValue)
            {
                this.measureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(value.Value));
            }
            else
            {
                this.measureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(0m));
            }

            value = readParameterNml(CtrlViewNml.INDEX.PARAM4);
            if (value.HasValue)
            {
                this.measureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(value.Value));
            }
            else
            {
                this.measureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(0m));
            }

            value = readParameterNml(CtrlViewNml.INDEX.PARAM5);
            if (value.HasValue)
            {
                this.measureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(value.Value));
            }
            else
            {
                this.measureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(0m));
            }

            value = readParameterNml(CtrlViewNml.INDEX.PARAM6);
            if (value.HasValue)
            {
                this.measureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(value.Value));
            }
            else
            {
                this.measureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(0m));
            }

            return true;
        }

        /// <summary>
        /// パラメータ値の読み込み
        /// </summary>
        /// <param name="idx">読み込み対象のパラメータを特定するための対象行番号</param>
        /// <returns>読み込んだ値(結果が取得できなかった場合はnull)</returns>
        private decimal? readParameterNml(CtrlViewNml.INDEX idx)
        {
            // A null row means the slot has no TBL_500 definition, and the caller then stores 0
            // for it.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow paramRow = this.ctrlNml.GetControlParamRow(idx);

            if (null != paramRow)
            {
                // The container returns the value as hex text; null or empty text counts as not
                // read rather than being parsed.
                string val = this.container.ReadParameter(paramRow);

                if (null == val || val.Length == 0)
                {
                    return null;
                }

                return AxisUtils.ParseParameterHexValue(val, paramRow);
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 拡張

        /// <summary>
        /// 拡張ループ計測用の場合の再取得処理
        /// </summary>
        /// <returns>読込処理の成否結果(成功:true/失敗:false)</returns>
        private bool ReadParameterExt()
        {
            // Stays true unless a display text fails; a failed transfer throws instead of setting
            // false.
            bool result = true;

            foreach (ExtLoopParamInfo paramInfo in this.ctrlExt.ParamInfos)
            {
                // The address is sent as six uppercase hex digits, e.g. 4096 becomes "001000".
                string hex = paramInfo.Address.ToString("X6");
                byte dataLen = paramInfo.DataLen;

                // Each parameter gets its own request on the container's axis number, so one
                // failure stops the remaining ones.
                RequestProcess proc = new RequestProcess(this.container.AxisNo);

                string request = AddressParameterReadService.CreateSendServiceString(hex, dataLen, 0x01);

                proc.SendService.Add(request);

                AxisUtils.LoggedCommandRequest(proc);

                if (proc.Result != CommunicationResult.Success)
                {
                    // A failed transfer aborts the whole loop by throwing. Entries already
                    // appended to OpeLoopParameter and ReadValue fields already updated stay as
                    // they are. The event handler catches the exception and shows a warning.
                    throw new System.IO.IOException(string.Empty);
                }

                // Takes the first parsed value of the first reply; it is stored before the list
                // entry is built, so the entry and the display use the new value.
                paramInfo.ReadValue = AddressParameterReadService.ParseRecieveValue(dataLen, proc.RecvService[0])[0];

                InfoCtrlLoopParam.MonKind monKind = (paramInfo.IsAddressInput) ? InfoCtrlLoopParam.MonKind.Address : InfoCtrlLoopParam.MonKind.Param;
                int groupID = (paramInfo.IsAddressInput) ? paramInfo.Address : paramInfo.GroupID;
                byte addressID = (paramInfo.IsAddressInput) ? (byte)paramInfo.DataLengthType : paramInfo.ID;

                // Hidden entries are still read and get display text, but are not added to the
                // measurement.
                if (paramInfo.IsView)
                {
                    this.measureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(paramInfo.ReadValue, monKind, groupID, addressID));
                }

                //
                // 表示値(直接入力以外は未設定)
                //
                string disp = string.Empty;

                // A null text or any exception leaves an empty display and sets the result to
                // false, and the loop goes on with the next entry.
                try
                {
                    //
                    // パラメータ読込み処理で値を取得した場合には、その値を採用する。
                    //
                    disp = SysAna.GetDispText(this.container.AmpID, paramInfo);

                    if (disp == null)
                    {
                        disp = string.Empty;
                        result = false;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex);
                    disp = string.Empty;
                    result = false;
                }

                // Parameter entries also copy the text to their linked row so both show the same
                // value; address entries have only their own.
                paramInfo.DispValue = disp;
                if (false == paramInfo.IsAddressInput)
                {
                    paramInfo.RowParamInfo.DispValue = disp;
                }
            }

            return result;
        }

        #endregion

        #endregion

        #region 画面表示パラメータ設定処理(測定設定単位で分類)

        /// <summary>
        /// 計測情報に表示値を設定
        /// </summary>
        private void updateValue()
        {
            // For None or other types the displayed values stay as they were.
            switch (this.measureInfo.MeasType)
            {
                case SysAna.MeasType.Normal:
                    this.setValueNmlParameter();
                    break;
                case SysAna.MeasType.ExtOpen:
                case SysAna.MeasType.ExtClose:
                case SysAna.MeasType.CurrentLoop:
                    this.setValueExtParamter();
                    break;
            }
        }

        /// <summary>
        /// 通常測定用のパラメータ値表示を行う。
        /// </summary>
        private void setValueNmlParameter()
        {
            List<InfoCtrlLoopParam> param = this.measureInfo.OpeLoopParameter;
            // With fewer than six entries all slots are blanked instead of indexing past the end,
            // e.g. a binary file with four words leaves four entries and an empty panel.
            if (param.Count < 6)
            {
                this.ctrlNml.SetControlValue(CtrlViewNml.INDEX.PARAM1, string.Empty);
                this.ctrlNml.SetControlValue(CtrlViewNml.INDEX.PARAM2, string.Empty);
                this.ctrlNml.SetControlValue(CtrlViewNml.INDEX.PARAM3, string.Empty);
                this.ctrlNml.SetControlValue(CtrlViewNml.INDEX.PARAM4, string.Empty);
                this.ctrlNml.SetControlValue(CtrlViewNml.INDEX.PARAM5, string.Empty);
                this.ctrlNml.SetControlValue(CtrlViewNml.INDEX.PARAM6, string.Empty);
                return;
            }

            // Positions 0 to 5 map to PARAM1 to PARAM6, the same order used by ReadParameterNml
            // and SetBinaryData.
            this.ctrlNml.SetControlValue(CtrlViewNml.INDEX.PARAM1, param[0].Value);
            this.ctrlNml.SetControlValue(CtrlViewNml.INDEX.PARAM2, param[1].Value);
            this.ctrlNml.SetControlValue(CtrlViewNml.INDEX.PARAM3, param[2].Value);
            this.ctrlNml.SetControlValue(CtrlViewNml.INDEX.PARAM4, param[3].Value);
            this.ctrlNml.SetControlValue(CtrlViewNml.INDEX.PARAM5, param[4].Value);
            this.ctrlNml.SetControlValue(CtrlViewNml.INDEX.PARAM6, param[5].Value);
        }

        /// <summary>
        /// 拡張ループ計測用のパラメータ値表示を行う。
        /// </summary>
        private void setValueExtParamter()
        {
            this.ctrlExt.SetReadControlValue();
        }

        #endregion

        #endregion
    }
}
