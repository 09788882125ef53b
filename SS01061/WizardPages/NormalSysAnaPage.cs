/*
 * Runs one normal frequency-response measurement for an axis and hands its data to an external
 * conversion tool. On entry, startMeasurement builds a fresh system-analysis form and container,
 * writes measurement parameters, suspends the drive recorder, starts SysanaContoroller and turns
 * the servo on. A one-shot timer then calls execAction. That method requests the analysis loop and
 * shows a modal running dialog while response events track the buffer. When the buffer is full,
 * readData runs on a worker thread, stores the samples and closes the dialog. execAction then
 * saves three input files and starts AnalyzeThread. completeAnalyze either remeasures with a new
 * frequency range or writes the extension parameters and moves to the next page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS01061.Util;
using CalvaVik.SetupSystem.SS06300;
using CalvaVik.SetupSystem.SS06300.Communication;
using CalvaVik.SetupSystem.SS06300.ScreenMain;
using CalvaVik.SetupSystem.SS06300.Running;
using CalvaVik.SetupSystem.SS01061.File;
using CalvaVik.SetupSystem.SS01061.Properties;

namespace CalvaVik.SetupSystem.SS01061.WizardPages
{
    /// <summary>
    /// 通常測定ページ クラスです。
    /// </summary>
    [ToolboxItem(false)]
    public class NormalSysAnaPage : PageBase
    {
        #region 定数定義

        /// <summary>
        /// 周波数特性解析用division
        /// </summary>
        private const string DBFreqResSysAnaDivision = "601"; // 外部設定ファイルへ固定アドレス値で設定するパラメータが存在するため固定値
        /// <summary>
        /// システム解析への書込用division
        /// </summary>
        private const string DBSystemAnalysisDivision = "180";
        /// <summary>
        /// 試運転機能division
        /// </summary>
        private const string DBTestWorkingDivision = "150";
        /// <summary>
        /// ドライブレコーダの中断を待つ時間
        /// </summary>
        private const int PollingTime_DrvRecSuspend = 500;
        /// <summary>
        /// ドライブレコーダの中断を待つ時間の最大値
        /// </summary>
        private const int Timeout_DrvRecSuspend = 10000;
        
        /// <summary>
        /// システム解析開始指令タイマーの待ち時間 2000ms
        /// </summary>
        private const int WaitSysAnaTimeout = 2000;
        /// <summary>
        /// １回あたりの読込点数
        /// </summary>
        private const int iReadPointCount = 32;
        /// <summary>
        /// １点当たりのデータ長
        /// </summary>
        private const int iDataLen = 4;
        /// <summary>
        /// 解析時使用するデータの点数
        /// </summary>
        private const int iPointDataCount = 2;
        #endregion

        #region コンポーネント
        /// <summary>
        /// A new timer is created on every startMeasurement call. Its Tick handler stops it before
        /// calling execAction, so it acts as a single 2000 ms delay on the UI thread between the
        /// test-run write and the analysis request.
        /// </summary>
        private System.Windows.Forms.Timer WaitSysAnaTimer;
        #endregion

        #region クラス変数
        /// <summary>
        /// ドライブレコーダ対応
        /// </summary>
        private bool supportDrvRec;
        /// <summary>
        /// ドライブレコーダ中断結果
        /// </summary>
        private AxisUtils.DriveRecorderSuspendResult suspendResult;

        /// <summary>
        /// フォームのタイトル
        /// </summary>
        private string MsgTitle;

        // システム解析画面
        private FrmSystemAnalysis frmSysAna;
        /// <summary>
        /// システム解析通信変数
        /// </summary>
        // システム解析通信クラス
        private SysanaContoroller ComSysAnaContoroller;

        // システム解析コンテナ
        private ContainerSystemAnalysis container;

        /// <summary>
        /// 測定回数（パラメータへの書込用）
        /// </summary>
        private int mMeasureCount;
        /// <summary>
        /// 測定ループ設定/測定回数
        /// </summary>
        private int mMeasureMaxTimes = 1;

        /// <summary>
        /// システム解析リードボタン押下中フラグ
        /// </summary>
        private bool isStartReadData = false;

        /// <summary>
        /// 実行中画面
        /// </summary>
        private FrmNmlRunMsg frmNormalRunning;
        #endregion

        #region プロパティ
        /// <summary>
        /// 「戻る」ボタンを押下可能か
        /// </summary>
        public override bool AllowNavigateBack
        {
            // The back, next and end buttons are all disabled. The page leaves only through its
            // own calls to WizardHost.NavigateNext from completeAnalyze or to NavigateExit_Error
            // from the failure paths.
            get { return false; }
        }

        /// <summary>
        /// 「次へ」ボタンを押下可能か
        /// </summary>
        public override bool AllowNavigateNext
        {
            get { return false; }
        }

        /// <summary>
        /// 「完了」ボタンを押下可能か
        /// </summary>
        public override bool AllowNavigateEnd
        {
            get { return false; }
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// 通常測定回数
        /// </summary>
        private int mMeasurementCount;

        /// <summary>
        /// バッファ数
        /// </summary>
        private int mBufferingPointLength;

        /// <summary>
        /// Created in execAction after the input files are written. Its Error and Complite handlers
        /// check InvokeRequired, so they work from whichever thread raises them.
        /// </summary>
        private AnalyzeThread thAnalyze;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 通常測定ページクラスのコンストラクタです。
        /// </summary>
        public NormalSysAnaPage()
        {
            InitializeComponent();
        }

        #endregion

        #region 例外ハンドラ定義
        /// <summary>
        /// procError uses this delegate to call itself again on the UI thread when an analysis
        /// error arrives from another thread.
        /// </summary>
        private delegate void ExceptionMethodInvoker(Exception ex);

        #endregion

        #region   OnPrepareLoad

        /// <summary>
        /// ページの表示準備処理を実行します。
        /// </summary>
        protected override void OnPrepareLoad()
        {
        }

        #endregion

        #region   OnPageEntering

        /// <summary>
        /// ページ再表示初期化を行います。
        /// </summary>
        /// <param name="prevPage">前ページへのポインタ</param>
        /// <param name="reason">遷移要因</param>
        /// <returns>ページのアクセスが可能な時はTrue、そうでないときはFalse</returns>
        protected override bool OnPageEntering(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            // The wizard title is cached here because every message box and dialog that this page
            // opens uses it as its caption.
            this.MsgTitle = WizardHost.Text;

            // The caption shows a 1-based measurement number. mMeasurementCount is 0 on the first
            // entry, so the caption shows 1. completeAnalyze raises it for each remeasurement, and
            // OnPageLeaving resets it.
            dTopCaption.Text = string.Format(Resources.TopCaption_Normal, (mMeasurementCount + 1));

            return true;
        }

        #endregion

        #region   OnPageEntered

        /// <summary>
        /// ページに入った後の処理を行います。
        /// </summary>
        /// <param name="prevPage">留まっていたページ</param>
        /// <param name="reason">前のページからの遷移要因</param>
        protected override void OnPageEntered(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            //バッファリング点数
            mBufferingPointLength = SysAna.GetBufferingPoint(Axis.TBL500SetupApplicationAddress.IsSupportG1());

            // mBufferingPointLength is fetched before measuring because the running dialog, the
            // progress in continueResultAction and the block count in readData all depend on it. A
            // false result here covers communication refusals, a drive recorder timeout and
            // parameter write failures.
            if (!startMeasurement())
            {
                WizardHost.NavigateExit_Error();
            }
        }

        #endregion

        #region   OnPageLeaving

        /// <summary>
        /// ページ終了時の処理を行います。
        /// </summary>
        /// <param name="nextPage">遷移先ページ</param>
        /// <param name="reason">遷移要因</param>
        /// <returns>ページの離脱が可能な時はTrue、そうでないときはFalse</returns>
        protected override bool OnPageLeaving(PageBase nextPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            // Closes communication and resumes the drive recorder. Both steps do nothing if
            // execAction already did them: endCommunication nulls the controller, and the resume
            // resets suspendResult to NoSupport.
            endMeasurement();

            // The reset makes the caption start at 1 again the next time the page is entered.
            mMeasurementCount = 0;

            return true;

        }

        #endregion

        #region thAnalyze_Error


        private void thAnalyze_Error(object sender, AnalyzeThread.ErrorEventArgs e)
        {
            // procError marshals to the UI thread itself, so this handler can be called from the
            // analysis thread.
            procError(e.exception);
        }
        #endregion

        #region thAnalyze_Complete

        private void thAnalyze_Complete(object sender, EventArgs e)
        {
            // When called off the UI thread, completeAnalyze posts itself back with BeginInvoke,
            // so this handler does not block the analysis thread.
            completeAnalyze();
        }
        #endregion

        #region startMeasurement
        /// <summary>
        /// 測定開始
        /// </summary>
        private bool startMeasurement()
        {
            // This open mode selects the resonance-tuning startup of the form that
            // showMeasureResult later shows modally.
            FrmSystemAnalysis.OpenMode openMode = FrmSystemAnalysis.OpenMode.FreqReqTuneResonance;

            //=======================================
            // システム解析のオブジェクトを設定
            frmSysAna = new FrmSystemAnalysis();
            // The form and container are rebuilt on every call, including each remeasurement
            // started from completeAnalyze. Each pass therefore collects into an empty
            // MeasureInfo.
            frmSysAna.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
            frmSysAna.Axis = this.Axis;
            frmSysAna.Startup = openMode;
            //システム解析画面に引数を設定
            container = new ContainerSystemAnalysis();
            container.Tbl500 = Axis.TBL500SetupApplicationAddress;
            container.AmpID = Axis.AmpId;
            // The axis number is stored as hex text, so "1F" parses to 31. byte.Parse throws on
            // non-hex text or on values above FF. The resulting byte is what the drive recorder
            // suspend and resume calls use.
            container.AxisNo = byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
            frmSysAna.SysAnaContainer = container;
            //=======================================

            //測定回数で一時保存
            if (!writeFreqTuningSettingB_Normal())
            {
                WizardHost.NavigateExit_Error();
                return false;
            }

            //ドライブレコーダ中断
            supportDrvRec = Axis.SupportFunctionStatus.DriveRecorder;
            // Starting from NoSupport makes resumeDriveRecorderOnExit skip the resume when the
            // axis has no drive recorder support.
            suspendResult = AxisUtils.DriveRecorderSuspendResult.NoSupport;
            if (supportDrvRec)
            {
                // Polls the recorder every 500 ms for at most 10000 ms. The callback returns true
                // for every request, so nothing in it ends the wait early.
                suspendResult = AxisUtils.SuspendDriveRecorder(container.AxisNo,
                PollingTime_DrvRecSuspend, Timeout_DrvRecSuspend,
                req => {
                    // ドライブレコーダの中断を待つ間、要求を成功したものとみなす。
                    return true;
                });
                // Timeout returns false without a message. Because suspendResult then holds
                // Timeout rather than NoSupport, a later resumeDriveRecorderOnExit still tries to
                // resume. Any other result except Success throws MSG_W060 out of this method.
                switch (suspendResult)
                {
                    case AxisUtils.DriveRecorderSuspendResult.Success:
                        break;
                    case AxisUtils.DriveRecorderSuspendResult.Timeout:
                        return false;
                    default:
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W060", MsgTitle));
                }
            }

            //-------------------------------------------//
            container.MeasureInfo = new MeasureInfo();
            container.MeasureInfo.MeasType = SysAna.MeasType.Normal;
            // The measurement settings are copied from TuningInfo into the new MeasureInfo. The
            // frequency range is cast to byte and printed as two uppercase hex digits, so 12
            // becomes "0C". A decimal above 255 makes the cast throw OverflowException.
            container.MeasureInfo.SamplingCycle = (double)TuningInfo.mBaseSampling.value; //基本サンプリング周期
            container.MeasureInfo.Torque = TuningInfo.mTorqueLimit.value; //トルク制限
            container.MeasureInfo.Frequency = ((byte)TuningInfo.mFrequencyRange.value).ToString("X2");    //周波数レンジ
            //-------------------------------------------//

            //通信開始
            ComSysAnaContoroller = new SysanaContoroller(Axis, SysanaContoroller.Type.Normal);
            // The handlers are attached before StartSysanaControl so that every response from the
            // request loop reaches onOperationResponse. The previous controller was already set to
            // null by endCommunication.
            ComSysAnaContoroller.ResponseReceivedEvent += this.comSysAnaResponseReceived;
            ComSysAnaContoroller.RequestErrorEvent += this.comSysAnaRequestError;

            // A null reply returns false with no message and without ending communication. "00"
            // continues. Any other code ends communication, shows its translated error text and
            // returns false.
            string rtn = ComSysAnaContoroller.StartSysanaControl();
            switch (rtn)
            {
                case null:
                    return false;
                case "00":
                    break;
                default:
                    {
                        endCommunication();
                        string errorText = SysanaContoroller.GetResponseErrorString(rtn);
                        MessageManager.Show("MSG_06300_W201", MsgTitle, errorText);
                        return false;
                    }
            }

            //Servo ON
            rtn = ComSysAnaContoroller.SendServoOn();
            // The servo-on reply is handled exactly like the start reply: "00" continues, null
            // fails silently, and other codes end communication and show their error text.
            switch (rtn)
            {
                case null:
                    return false;
                case "00": // サーボON
                    break;
                default:
                    {
                        endCommunication();
                        string errorText = SysanaContoroller.GetResponseErrorString(rtn);
                        MessageManager.Show("MSG_06300_W201", MsgTitle, errorText);
                        return false;
                    }
            }
            
            // Only the test-run write and the timer setup are inside this try. An exception ends
            // communication, shows the exception text and returns false.
            try
            {
                //測定開始
                CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo ap1 = AppAddrInfo[DBTestWorkingDivision, "010"]; // testRunMode
                // The test-run item of division 150 is set to 1 before the timer is armed, so the
                // 2000 ms delay is counted from this write.
                decimal demandValue = 1;
                WriteAppParameter(ap1, demandValue);

                //リクエストループ開始
                WaitSysAnaTimer = new System.Windows.Forms.Timer();
                // Stopping first matters because execAction opens modal dialogs. Their message
                // loops would otherwise let this Windows Forms timer tick again and run execAction
                // a second time.
                WaitSysAnaTimer.Tick += ((s,a) =>
                    {
                        WaitSysAnaTimer.Stop();
                        execAction();
                    }
                );
                WaitSysAnaTimer.Interval = WaitSysAnaTimeout;
                WaitSysAnaTimer.Start();

                // True only means the measurement is under way. The result arrives later through
                // the timer, the response events and AnalyzeThread.
                return true;
            }
            catch (Exception err)
            {
                endCommunication();
                MessageManager.Show(this, err.Message ,MsgTitle ,MessageManager.MessageType.Error);
                return false;
            }
        }
        #endregion

        #region endMeasurement
        /// <summary>
        /// 測定終了処理
        /// </summary>
        private bool endMeasurement()
        {
            // Communication is closed before the drive recorder is resumed, which is the same
            // order execAction uses.
            endCommunication();
            resumeDriveRecorderOnExit();

            return true;
        }
        #endregion

        #region システム解析通信

        /// <summary>
        /// 測定の実行
        /// </summary>
        private void execAction()
        {
            // リードループ時モニタ実行処理
            bool rtn = readLoopMonitor();
            // readLoopMonitor returns true whenever it reaches its end. A false result exits the
            // wizard before any analysis request is sent.
            if (rtn == false)
            {
                WizardHost.NavigateExit_Error();
                return;
            }

            //-------------------------------------------//
            // フラグ操作
            isStartReadData = false;
            //-------------------------------------------//

            //--
            if (ComSysAnaContoroller == null) return;
            // isStartReadData is cleared before this request so that continueResultAction can
            // start readData exactly once for this measurement. The null check above skips the
            // request if an error event has already ended communication.
            string rtSndRet = ComSysAnaContoroller.RequestSysanaAction();

            // "00" continues to the running dialog. "01" ends communication and shows its error
            // text. Any other value, including null, exits the wizard without a message.
            switch (rtSndRet)
            {
                case "00":
                    break;
                case "01":
                    {
                        endCommunication();
                        string str_t = SysanaContoroller.GetResponseErrorString(rtSndRet);
                        MessageManager.Show("MSG_06300_W201", MsgTitle, str_t);
                        WizardHost.NavigateExit_Error();
                        return;
                    }
                default:
                    WizardHost.NavigateExit_Error();
                    return;
            }

            //実行中画面表示
            switch (this.showRunningMessage())
            {
                // execAction blocks here while the dialog is open. readData closes it with OK
                // after the last measurement, and the error handlers close it with Abort. Cancel
                // and Abort exit the wizard, and any other result continues.
                case DialogResult.Cancel:
                    WizardHost.NavigateExit_Error();
                    return;
                case DialogResult.Abort:
                    WizardHost.NavigateExit_Error();
                    return;
                default:
                    break;
            }

            // Communication and the drive recorder are both ended before the analyzing dialog and
            // the file output, so neither stays active during those steps.
            endCommunication();

            //ドライブレコーダ再開
            resumeDriveRecorderOnExit();

            // The analyzing dialog receives the MeasureInfo filled by readLoopMonitor and
            // readData. The using block disposes it whether or not the user cancels.
            using (FrmNmlAnalyzing frmAnalyzing = new FrmNmlAnalyzing(container.MeasureInfo))
            {
                frmAnalyzing.Owner = WizardHost;
                frmAnalyzing.Text = MsgTitle;
                frmAnalyzing.StartPosition = FormStartPosition.CenterParent;

                //解析中画面を表示
                if (frmAnalyzing.ShowDialog() == DialogResult.Cancel)
                {
                    WizardHost.NavigateExit_Error();
                    return;
                }
            }

            //パラメータファイルを出力協調パラメータB/システム解析Ⅱ-EAP/EANファイルに出力
            if (!saveParameterFile())
            {
                // The three save steps follow the order of analyzeInputFiles below: file 01 holds
                // the amplifier parameters, 02 the tuning settings and 03 the measurement data.
                // The first failure exits before the later files are written.
                WizardHost.NavigateExit_Error();
                return;
            }
            if (!saveFreqResTuningSettingFile())
            {
                WizardHost.NavigateExit_Error();
                return;
            }
            //設定、モニタファイルの保存してサブプロセス起動する
            if (!saveFreqResFile())
            {
                WizardHost.NavigateExit_Error();
                return;
            }

            // 結果表示
            showMeasureResult();

            // Every file this page reads or writes lives in the freqA folder under DataFolder.
            // That folder is also passed to the conversion tool.
            string option = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA");
            string exeFileName = Resources.NameFreqResNmlConversionTool;
            // These inputs are exactly the three files just saved. Of the outputs, completeAnalyze
            // reads 01 through postAnalyzeWriteAp1 and reads 02 as the settings file that decides
            // between remeasuring and finishing.
            List < AnalyzeThread.ArgFileInfo > analyzeInputFiles = new List<AnalyzeThread.ArgFileInfo>()
            {
                new AnalyzeThread.ArgFileInfo(Resources.NameFreqNmlInputFile01, true)
                , new AnalyzeThread.ArgFileInfo(Resources.NameFreqNmlInputFile02, true)
                , new AnalyzeThread.ArgFileInfo(Resources.NameFreqNmlInputFile03, true)
            };
            List < AnalyzeThread.ArgFileInfo > analyzeOutputFiles = new List<AnalyzeThread.ArgFileInfo>()
            {
                new AnalyzeThread.ArgFileInfo(Resources.NameFreqNmlOutputFile01, true)
                , new AnalyzeThread.ArgFileInfo(Resources.NameFreqNmlOutputFile02, true)
                , new AnalyzeThread.ArgFileInfo(Resources.NameFreqNmlOutputFile03, true)
                , new AnalyzeThread.ArgFileInfo(Resources.NameFreqNmlOutputFile04, true)
            };
            // Start returns at once, so execAction ends here. The page then waits for
            // AnalyzeThread to raise Error or Complite.
            thAnalyze = new AnalyzeThread(option, exeFileName, analyzeInputFiles, analyzeOutputFiles);
            thAnalyze.Error += thAnalyze_Error;
            thAnalyze.Complite += thAnalyze_Complete;
            thAnalyze.Start();

            return;
        }

        /// <summary>
        /// ドライブレコーダ再開（中断１回につき１回だけ）
        /// </summary>
        private void resumeDriveRecorderOnExit()
        {
            // Resumes at most once per suspension. execAction calls this after measuring, and
            // OnPageLeaving calls it again through endMeasurement. The second call finds NoSupport
            // and does nothing.
            if (supportDrvRec && suspendResult != AxisUtils.DriveRecorderSuspendResult.NoSupport)
            {
                try
                {
                    AxisUtils.ResumeDriveRecorder(container.AxisNo);
                }
                catch
                {
                    // ドライブレコーダ再開は失敗しても制御を継続する。
                }
                // suspendResult is reset even when ResumeDriveRecorder throws, so a failed resume
                // is never retried.
                suspendResult = AxisUtils.DriveRecorderSuspendResult.NoSupport;
            }
        }

        #region readLoopMonitor
        /// <summary>
        /// ループ実行処理にて、モニタデータを取得
        /// </summary>
        private bool readLoopMonitor()
        {
            // Reads six control-loop values of division 180, items 040 to 045. The
            // InfoCtrlLoopParam entries carry only a value, so their position in OpeLoopParameter
            // is the only thing that identifies each gain. The reads must stay in this order.
            CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo ap1;
            decimal value;

            //周期ロードデータ取得
            ap1 = AppAddrInfo[DBSystemAnalysisDivision, "040"]; // LoopCycle
            value = ReadAppParameter(ap1);
            // container and MeasureInfo are recreated on each startMeasurement, so each
            // measurement pass starts this list empty and ends with six entries.
            container.MeasureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(value));

            //位置ループゲイン
            ap1 = AppAddrInfo[DBSystemAnalysisDivision, "041"]; // LoopPosGain
            value = ReadAppParameter(ap1);
            container.MeasureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(value));

            //速度ループゲイン
            ap1 = AppAddrInfo[DBSystemAnalysisDivision, "042"]; // LoopSpeedGain
            value = ReadAppParameter(ap1);
            container.MeasureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(value));

            //速度積分ゲイン
            ap1 = AppAddrInfo[DBSystemAnalysisDivision, "043"]; // LoopSpeedIntegration
            value = ReadAppParameter(ap1);
            container.MeasureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(value));

            //速度補助ゲイン
            ap1 = AppAddrInfo[DBSystemAnalysisDivision, "044"]; // LoopSpeedAssist
            value = ReadAppParameter(ap1);
            container.MeasureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(value));

            //トルクフィルタ時定数
            ap1 = AppAddrInfo[DBSystemAnalysisDivision, "045"]; // LoopTorqueFilter
            value = ReadAppParameter(ap1);
            container.MeasureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(value));


            return true;
        }
        #endregion
        #region writeMeasureCount
        /// <summary>
        /// 測定回数を書き込む
        /// </summary>
        /// <param name="value">書込み値</param>
        /// <returns>成功可否</returns>
        private bool writeMeasureCount(int value)
        {
            //パラメータへの書込データは16進表記として使用する必要があるので
            //(なぜなら、書込データの小数点表記は必ず0となるため)
            bool signed = true;
            // Data type codes "02" and "04" are written as unsigned, and every other code as
            // signed. convertReceiveData applies the same rule when reading.
            if (TuningInfo.mMeasureCount.row.DataTypeCode == "02" || TuningInfo.mMeasureCount.row.DataTypeCode == "04")
            {
                signed = false;
            }

            // Decimal places come from PointUnderLen, or 0 when it is null. The address is
            // formatted as unpadded hex, so 0x1A4 becomes "1A4". DataLen sets both the hex width
            // of the value and the write length.
            byte vde = 0;
            if (!TuningInfo.mMeasureCount.row.IsPointUnderLenNull())
                vde = byte.Parse(TuningInfo.mMeasureCount.row.PointUnderLen);

            return WriteParameter(TuningInfo.mMeasureCount.row.Address.ToString("X"),
                   ConvertUtil.ToHex((decimal)value, byte.Parse(TuningInfo.mMeasureCount.row.DataLen), signed, vde),
                   byte.Parse(TuningInfo.mMeasureCount.row.DataLen));
        }
        #endregion

        #region showRunningMessage
        /// <summary>
        /// 実行中メッセージの表示
        /// </summary>
        private DialogResult showRunningMessage()
        {
            // Any earlier running dialog whose handle was created is disposed, and each
            // measurement gets a fresh instance.
            if (this.frmNormalRunning != null && !this.frmNormalRunning.IsDisposed && frmNormalRunning.IsHandleCreated)
            {
                this.frmNormalRunning.Dispose();
            }
            this.frmNormalRunning = new FrmNmlRunMsg();
            this.frmNormalRunning.Text = this.MsgTitle;
            this.frmNormalRunning.Owner = WizardHost;
            this.frmNormalRunning.StartPosition = FormStartPosition.CenterParent;
            this.frmNormalRunning.MODE = FrmNmlRunMsg.MODE_TYPE.Measure;
            // When mMeasureMaxTimes is 1, writeFreqTuningSettingB_Normal has set mMeasureCount to
            // 0, so the dialog starts at count 0.
            this.frmNormalRunning.TIMES = mMeasureCount;     //何回測定中か
            this.frmNormalRunning.MaxTimes = mMeasureMaxTimes;
            // BufferingPoint is the total that progress counts toward. continueResultAction and
            // readData both report NowBufferPoint on this same scale of points.
            this.frmNormalRunning.BufferingPoint = this.mBufferingPointLength;
            // The dialog is modal, so execAction stays here until readData or an error handler
            // closes it.
            return this.frmNormalRunning.ShowDialog();
        }
        #endregion

        #region comSysAnaResponseReceived
        /// <summary>
        /// リクエストループ開始時のレスポンスイベント
        /// </summary>
        private void comSysAnaResponseReceived(object sender, SysanaContoroller.RequestResponseEventArgs e)
        {
            // A response batch can hold several entries, and each one is dispatched in arrival
            // order.
            foreach (var rspData in e.ResponseData)
            {
                this.onOperationResponse(rspData);
            }
        }

        private void comSysAnaRequestError(object sender, SysanaContoroller.RequestErrorEventArgs e)
        {
            // Any request error ends communication. It then aborts the running dialog, so
            // showRunningMessage returns Abort, and exits the wizard.
            endCommunication();
            if (this.frmNormalRunning != null && !this.frmNormalRunning.IsDisposed && frmNormalRunning.IsHandleCreated)
            {
                this.frmNormalRunning.Close(DialogResult.Abort);
            }
            WizardHost.NavigateExit_Error();
        }
        #endregion
        #region onOperationResponse
        /// <summary>
        /// リクエストループ中イベント
        /// </summary>
        private void onOperationResponse(SysanaContoroller.ResponseData rspData)
        {
            // Only ServoOff, ServoOn and Continue replies are acted on. Replies to any other
            // request are ignored.
            switch (rspData.Request)
            {
                case SysanaContoroller.Request.ServoOff:
                    servoOffResultAction(rspData);
                    break;
                case SysanaContoroller.Request.ServoOn:
                    servoOnResultAction(rspData);
                    break;
                case SysanaContoroller.Request.Continue:
                    continueResultAction(rspData);
                    break;
                default:
                    break;
            }
        }

        private void servoOffResultAction(SysanaContoroller.ResponseData rspData)
        {
            // For servo off, "00" and the mode errors "07" to "09" are all accepted without
            // action. Every other code ends communication, aborts the running dialog and exits.
            switch (rspData.ResultCode)
            {
                case "00": // ServoOFF正常
                case "07": // モードエラー（動作異常）
                case "08": // モードエラー（トルク異常）
                case "09": // モードエラー（原点異常）
                    break;
                case "01": // ServoOFF異常
                default:
                    string str = SysanaContoroller.GetResponseErrorString(rspData.ResultCode);
                    MessageManager.Show("MSG_06300_W201", MsgTitle, str);
                    endCommunication();

                    //失敗時にループ終了
                    if (this.frmNormalRunning != null && !this.frmNormalRunning.IsDisposed && frmNormalRunning.IsHandleCreated)
                    {
                        this.frmNormalRunning.Close(DialogResult.Abort);
                    }
                    WizardHost.NavigateExit_Error();
                    break;
            }
        }

        /// <summary>
        /// サーボON
        /// </summary>
        private void servoOnResultAction(SysanaContoroller.ResponseData rspData)
        {
            // For servo on, the mode errors "07" to "09" first send servo off and then fail. "01"
            // and any other code fail without sending servo off.
            switch (rspData.ResultCode)
            {
                case "00":
                    break;
                case "07": // モードエラー（動作異常）
                case "08": // モードエラー（トルク異常）
                case "09": // モードエラー（原点異常）
                    // Servo off must be sent before endCommunication, because endCommunication
                    // sets the controller to null.
                    ComSysAnaContoroller.SendServoOff();// STOP
                    {
                        string str = SysanaContoroller.GetResponseErrorString(rspData.ResultCode);
                        MessageManager.Show("MSG_06300_W201", MsgTitle, str);
                        endCommunication();

                        //失敗時にループ終了
                        if (this.frmNormalRunning != null && !this.frmNormalRunning.IsDisposed && frmNormalRunning.IsHandleCreated)
                        {
                            this.frmNormalRunning.Close(DialogResult.Abort);
                        }
                        WizardHost.NavigateExit_Error();
                    }
                    break;
                case "01":
                default:
                    {
                        string str = SysanaContoroller.GetResponseErrorString(rspData.ResultCode);
                        MessageManager.Show("MSG_06300_W201", MsgTitle, str);
                        endCommunication();

                        //失敗時にループ終了
                        if (this.frmNormalRunning != null && !this.frmNormalRunning.IsDisposed && frmNormalRunning.IsHandleCreated)
                        {
                            this.frmNormalRunning.Close(DialogResult.Abort);
                        }
                        WizardHost.NavigateExit_Error();
                        break;
                    }
            }
        }

        private void continueResultAction(SysanaContoroller.ResponseData rspData)
        {
            switch (rspData.ResultCode)
            {
                case "00": // リクエストループ調整処理正常
                    {
                        //--
                        int remainBufferSize = (int)ConvertUtil.ToNumber(rspData.SizeRemainBuff, 0, false);
                        // The remaining buffer is parsed as unsigned with 0 decimals, and progress
                        // is buffer size minus remainder. For example, 1024 points with 256
                        // remaining shows 768. Progress is not reported once reading has begun,
                        // because readData reports its own progress.
                        if (this.frmNormalRunning != null
                            && !this.frmNormalRunning.IsDisposed
                                && this.frmNormalRunning.Visible
                                  && !isStartReadData
                                    && frmNormalRunning.IsHandleCreated)
                        {
                            invokeSetProgress(this.mBufferingPointLength - remainBufferSize);
                        }

                        // Reading starts only when the remainder reaches 0 and no read is under
                        // way. Later "00" replies return here.
                        if (isStartReadData || remainBufferSize != 0)
                            return;

                        //--
                        isStartReadData = true;
                        // isStartReadData is set before the thread starts, so a reply arriving
                        // meanwhile cannot start a second read. The reading runs off the UI thread
                        // and uses the culture that CommonUtil.SetCulture applies.
                        var t = new Thread(readData);
                        CommonUtil.SetCulture(t);
                        t.Start();
                        break;
                    }
                case "07": // モードエラー
                case "08": // モードエラー
                case "09": // モードエラー
                    {
                        // The mode errors "07" to "09" during the loop stop the servo and then
                        // take the same abort path as "01".
                        ComSysAnaContoroller.SendServoOff();// STOP
                        string str = SysanaContoroller.GetResponseErrorString(rspData.ResultCode);
                        MessageManager.Show("MSG_06300_W201", MsgTitle, str);
                        endCommunication();

                        //失敗時にループ終了
                        if (this.frmNormalRunning != null && !this.frmNormalRunning.IsDisposed && frmNormalRunning.IsHandleCreated)
                        {
                            this.frmNormalRunning.Close(DialogResult.Abort);
                        }
                        WizardHost.NavigateExit_Error();
                        break;
                    }
                case "01": // リクエストループ調整処理異常
                default:
                    {
                        string str = SysanaContoroller.GetResponseErrorString(rspData.ResultCode);
                        MessageManager.Show("MSG_06300_W201", MsgTitle, str);
                        endCommunication();

                        //失敗時にループ終了
                        if (this.frmNormalRunning != null && !this.frmNormalRunning.IsDisposed && frmNormalRunning.IsHandleCreated)
                        {
                            this.frmNormalRunning.Close(DialogResult.Abort);
                        }
                        WizardHost.NavigateExit_Error();
                        break;
                    }
            }
        }
        #endregion

        #region readData
        /// <summary>
        /// 測定データの読込
        /// </summary>
        private void readData()
        {
            // Runs on the worker thread started by continueResultAction and switches the running
            // dialog to its read mode.
            frmNormalRunning.MODE = FrmNmlRunMsg.MODE_TYPE.Read;

            //-------------------------------------------//
            // バッファ一括読みし計算

            int iReadCount = (iDataLen * iPointDataCount * mBufferingPointLength) / (iReadPointCount * iDataLen);
            int adr = (int)TuningInfo.mAddressBufferStart.value;
            
            
            
            
            // 解析処理で使用するため、保存しておく。
            MeasureNormalData normalData = new MeasureNormalData();
            // 一括送信
            StringBuilder sbReceive = new StringBuilder();
            adr = (int)TuningInfo.mAddressBufferStart.value;

            // Each read fetches 32 four-byte words, which is 16 point pairs, so adr advances 128
            // bytes and percent advances 16 points. With 1024 buffering points, iReadCount is
            // 8*1024/128 = 64 reads, and percent ends at 1024.
            int percent = 0;
            //-------------------------------------------//
            // 解析データ波形生成
            for (int i = 0; i < iReadCount; i++)
            {
                // A closed or disposed dialog stops reading at once. Nothing is stored and
                // mMeasureCount is not raised.
                if (this.frmNormalRunning == null || this.frmNormalRunning.IsDisposed || !this.frmNormalRunning.Visible|| !frmNormalRunning.IsHandleCreated)
                    return;

                // Each block uses its own RequestProcess for the hex axis number. A failed read
                // returns without storing any data.
                RequestProcess req = new RequestProcess(byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
                req.SendService.Add(AddressParameterReadService.CreateSendServiceString(adr.ToString("X"), iDataLen, iReadPointCount));
                Send(req);
                if (req.Result != CommunicationResult.Success)
                {
                    return;
                }

                // リード結果を配列に入れる
                sbReceive.Append(AddressParameterReadService.GetValueString(req.RecvService[0]));
                // Blocks are appended in address order, so sbReceive holds the buffer laid out
                // from its start address.
                adr += 128;
                percent += 16;
                this.invokeSetProgress(percent);
            }
            
            // トリガポイント取得
            RequestProcess requestTP = new RequestProcess(byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
            // The trigger point and the pre-trigger count are each read with their own row's
            // address and DataLen. convertReceiveData then scales them by that row's type rules.
            requestTP.SendService.Add(AddressParameterReadService.CreateSendServiceString(TuningInfo.mTriggerPoint.row.Address.ToString("X"), byte.Parse(TuningInfo.mTriggerPoint.row.DataLen)));
            Send(requestTP);
            if (requestTP.Result != CommunicationResult.Success) return;
            decimal val = convertReceiveData(TuningInfo.mTriggerPoint.row, AddressParameterReadService.GetValueString(requestTP.RecvService[0]));
            int trgPoint = (int)val;

            //測定開始バッファ格納点数取得
            RequestProcess requestBT = new RequestProcess(byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
            requestBT.SendService.Add(AddressParameterReadService.CreateSendServiceString(TuningInfo.mBeforeTrigger.row.Address.ToString("X"), byte.Parse(TuningInfo.mBeforeTrigger.row.DataLen)));
            Send(requestBT);
            if (requestBT.Result != CommunicationResult.Success) return;
            val = convertReceiveData(TuningInfo.mBeforeTrigger.row, AddressParameterReadService.GetValueString(requestBT.RecvService[0]));
            int bt = (int)val;

            //実際のトリガポイントに直す
            int shiftPoint = trgPoint - bt;

            // shiftPoint is the buffer index of the first point to output. A negative value wraps
            // around the ring buffer. For example, with 1024 points, trigger 100 and pre-trigger
            // 300, the shift is -200, which becomes 824.
            if (shiftPoint < 0)
            {
                shiftPoint = mBufferingPointLength + shiftPoint;
            }

            //配列を出力する
            string result = null;

            // Each point pair takes 16 characters, so the rotation cuts at shiftPoint*16. A shift
            // of 824 moves the text from character 13184 to the front. A shift of 0 keeps the
            // buffer order.
            if (shiftPoint > 0)
            {
                result = sbReceive.ToString().Substring(shiftPoint * iDataLen * 2 * iPointDataCount) + sbReceive.ToString().Substring(0, shiftPoint * iDataLen * 2 * iPointDataCount);
            }
            else
            {
                result = sbReceive.ToString();
            }

            // 配列
            normalData.MeasureData1.Clear();
            normalData.MeasureData2.Clear();

            // Each 16-character record gives its first 8 characters to MeasureData1 and the next 8
            // to MeasureData2, so the two lists always have the same length.
            for (int i = 0; i < result.Length; i += iDataLen * 2 * iPointDataCount) // iDataLen*2*iPointDataCount　4byte*16進2文字*2点
            {
                if (this.frmNormalRunning == null || this.frmNormalRunning.IsDisposed || !this.frmNormalRunning.Visible|| !frmNormalRunning.IsHandleCreated)
                    return;
                normalData.MeasureData1.Add(result.Substring(i, 8));
                normalData.MeasureData2.Add(result.Substring(i + 8, 8));
            }

            // Trigger stores the pre-trigger count, not the raw trigger point. After the rotation,
            // the data starts that many points before the trigger.
            normalData.Trigger = bt;

            // データ保存
            container.MeasureInfo.MeasureNormalData.Add(normalData);

            // データ数
            this.container.MeasureInfo.NormalBufferingPoint = normalData.DataCount;

            //--
            this.mMeasureCount++;

            // The data is already stored at this point. A dialog closed in the meantime only skips
            // the closing step.
            if (this.frmNormalRunning == null || this.frmNormalRunning.IsDisposed || !this.frmNormalRunning.Visible|| !frmNormalRunning.IsHandleCreated)
                return;

            // With mMeasureMaxTimes at 1, the count goes from 0 to 1, the condition is false and
            // the dialog closes with OK. With 3, the count 2 would be written and the dialog would
            // wait for the next measurement instead.
            if ((mMeasureMaxTimes > 1) && (mMeasureCount <= mMeasureMaxTimes))
            {
                //次の測定開始
                this.writeMeasureCount(this.mMeasureCount);
                //--
                this.frmNormalRunning.MODE = FrmNmlRunMsg.MODE_TYPE.Measure;
                this.frmNormalRunning.TIMES = this.mMeasureCount;
                //--
                return;
            }

            // OK lets showRunningMessage return so that execAction goes on to end communication
            // and analyze.
            this.frmNormalRunning.Close(DialogResult.OK);
        }
        #endregion

        #region setProgress
        /// <summary>
        /// 進捗状況表示クロススレッド処理
        /// </summary>
        private delegate void setProgressHandler(int cnt);

        /// <summary>
        /// Called from readData's worker thread and from the response handlers. It marshals through
        /// the dialog's Invoke when needed, then sets the value on the UI thread.
        /// </summary>
        private void invokeSetProgress(int cnt)
        {
            if (this.frmNormalRunning == null || this.frmNormalRunning.IsDisposed || !this.frmNormalRunning.Visible|| !frmNormalRunning.IsHandleCreated)
                return;

            if (this.InvokeRequired)
            {
                try
                {
                    this.frmNormalRunning.Invoke(new setProgressHandler(invokeSetProgress), cnt);
                }
                catch (ObjectDisposedException)
                {
                    // Close完了後にこの処理が呼ばれて例外発生がありうるため、例外破棄する
                }
                return;
            }

            // The value is in points on the same scale as BufferingPoint, for example 768 of 1024.
            this.frmNormalRunning.NowBufferPoint = cnt;
        }
        #endregion

        #region convertReceiveData
        /// <summary>
        /// データ処理
        /// </summary>
        /// <param name="row">パラメータのデータ型</param>
        /// <param name="value">受信値</param>
        /// <returns>変換済み受信値</returns>
        private decimal convertReceiveData(SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressRow row, string value)
        {
            // The sign follows the same "02"/"04" rule as writeMeasureCount. Decimal places come
            // from the axis for type "80" or "81", otherwise from PointUnderLen, or 0 when that is
            // null.
            bool signed = true;
            if (row.DataTypeCode.Equals("02") || row.DataTypeCode.Equals("04"))
            {
                signed = false;
            }

            byte vde = 0;
            if (row.DataTypeCode.Equals("80"))
                vde = Axis.VariableDecimalPlace1;
            else if (row.DataTypeCode.Equals("81"))
                vde = Axis.VariableDecimalPlace2;
            else if (!row.IsPointUnderLenNull())
                vde = byte.Parse(row.PointUnderLen);

            return ConvertUtil.ToNumber(value, vde, signed);

        }

        #endregion

        #region showMeasureResult
        /// <summary>
        /// 測定結果の表示
        /// </summary>
        private void showMeasureResult()
        {
            // When result display is off, frmSysAna is neither shown nor disposed here. The next
            // startMeasurement replaces it.
            var settings = ApplicationSettingsManager.Instance;
            if (!settings.DisplayFreqResTuningResult)
                return;

            // Shows the system-analysis form modally with the collected container, then disposes
            // it and clears the field.
            WizardHost.LaunchModalFunction(this.frmSysAna);

            this.frmSysAna.Dispose();
            this.frmSysAna = null;
        }
        #endregion

        #region procError
        /// <summary>
        /// 解析処理のエラー処理を実行します。
        /// </summary>
        private void procError(Exception exception)
        {
            // The synchronous Invoke makes the analysis thread wait until the error has been
            // handled on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new ExceptionMethodInvoker(procError), exception);
                return;
            }

            this.thAnalyze.Stop();

            // A ThreadAbortException is neither logged nor shown, but the wizard still exits with
            // an error.
            if (!(exception is System.Threading.ThreadAbortException))
            {
                LogManager.WriteErrorLog(exception);
                MessageManager.Show("MSG_06300_W200", this.MsgTitle);
            }

            WizardHost.NavigateExit_Error();
        }

        #endregion

        #region completeAnalyze
        /// <summary>
        /// 解析完了処理
        /// </summary>
        private void completeAnalyze()
        {
            bool rtn = false;
            MethodInvoker methodInvoker = default(MethodInvoker);
            // BeginInvoke is asynchronous, so the analysis thread returns at once while the UI
            // thread runs this method again.
            if (this.InvokeRequired)
            {
                if (methodInvoker == null)
                {
                    methodInvoker = new MethodInvoker(() => { completeAnalyze(); });
                }

                this.BeginInvoke(methodInvoker);

                return;
            }

            //出力用協調パラメータB反映
            rtn = postAnalyzeWriteAp1();
            // Output file 01 is written back to the amplifier before the settings file is read. A
            // failure exits without reading it.
            if (rtn == false)
            {
                WizardHost.NavigateExit_Error();
                return;
            }

            // 読込　サブプロセス出力結果設定ファイル
            string output = PathEx.CombineAll(ApplicationSettingsManager.Instance.DataFolder, "freqA", Resources.NameFreqNmlOutputFile02);
            
            FreqResFileCommon.sysanaNormalsetting sysanaSetting = FreqResFileCommon.ReadSysanaNormalSettingFile(output);
            // A null result from reading output file 02 is reported with MSG_06300_W200, and the
            // wizard exits.
            if (sysanaSetting == null)
            {
                MessageManager.Show("MSG_06300_W200", this.MsgTitle);
                WizardHost.NavigateExit_Error();
                return;
            }
            // 実行回数状態を取得する。
            // 1なら完了、それ以外なら再測定
            if (sysanaSetting.Complete != 1)
            {
                // 再測定なら再実行
                TuningInfo.mFrequencyRange.value = sysanaSetting.FrequencyRange;
                // A Complete value other than 1 means measure again with the analysis's frequency
                // range. The counter is raised first, so after the first pass the caption shows 2.
                // startMeasurement then rebuilds the container and controller and suspends the
                // recorder again.
                this.mMeasurementCount++;
                dTopCaption.Text = string.Format(Resources.TopCaption_Normal, (this.mMeasurementCount + 1));

                // 測定
                if (!startMeasurement())
                {
                    WizardHost.NavigateExit_Error();
                }

                return;
            }

            // On completion, four results from the settings file are copied into TuningInfo so
            // that writeFreqTuningSettingB_Extensions can write them.
            TuningInfo.mFrequencyUpper.value = sysanaSetting.LimitUpperFrequency;//制限上限周波数
            TuningInfo.mFrequencyLower.value = sysanaSetting.LimitLowerFrequency; // 制限下限周波数
            TuningInfo.mFrequencyResolution.value = sysanaSetting.DeltaLogIndex; // 周波数分解能生成指数
            TuningInfo.mMisalignmentPrevention.value = sysanaSetting.MisalignmentPrevention; // 機械共振対策レベル

            // 周波数特性解析用とシステム解析の拡張機能用をパラメータ設定する。
            rtn = this.writeFreqTuningSettingB_Extensions();
            if (!rtn)
            {
                WizardHost.NavigateExit_Error();
                return;
            }

            // This is the only path that moves the wizard forward, and only a settings file with
            // Complete equal to 1 leads here.
            WizardHost.NavigateNext();
        }

        #endregion

        #region postAnalyzeWriteAp1
        /// <summary>
        /// 出力用協調パラメータBの書込を行う
        /// </summary>
        private bool postAnalyzeWriteAp1()
        {
            bool rtn = false;
            string filename = Resources.NameFreqNmlOutputFile01;            
            string filepath = PathEx.CombineAll(ApplicationSettingsManager.Instance.DataFolder, "freqA", filename);
            // A missing output file is logged and shown with MSG_W039 and the file name. A
            // transfer exception is logged and shown with MSG_W035. A false transfer result
            // returns false with no message from this method.
            if (!System.IO.File.Exists(filepath))
            {
                string msg = string.Format(MessageManager.GetMessage("MSG_W039"), filename);
                LogManager.WriteErrorLog(msg);
                MessageManager.Show(msg, WizardHost.Text, MessageManager.MessageType.Error);
                return false;
            }

            try
            {
                rtn = ATuningUtility.TransferAP1ToAmp(filepath, Axis, WizardHost, true);
                if (!rtn)
                {
                    return false;
                }
            }
            catch (Exception ep1)
            {
                LogManager.WriteErrorLog(ep1);
                MessageManager.Show(MessageManager.GetMessage("MSG_W035"), WizardHost.Text, MessageManager.MessageType.Error);
                return false;
            }
            return rtn;
        }
        #endregion

        #region writeFreqTuningSettingB_Normal
        /// <summary>
        /// 測定前の周波数特性解析(通常解析)パラメータを書き込む。
        /// </summary>
        private bool writeFreqTuningSettingB_Normal()
        {
            // 通常測定はシステム解析で使用するものを一時的に使用する

            try
            {
                // 測定回数
                mMeasureCount = (mMeasureMaxTimes > 1) ? 1 : 0;
                // With mMeasureMaxTimes at 1, the count is 0. The count is stored in TuningInfo
                // and written through writeMeasureCount, and a failed write stops before the mode
                // write.
                TuningInfo.mMeasureCount.value = (decimal)mMeasureCount;
                if (!writeMeasureCount(mMeasureCount))
                {
                    return false;
                }

                // 測定モード
                CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo ap1 = AppAddrInfo[DBFreqResSysAnaDivision, "000"]; // MeasMode
                // MeasMode 0 selects the normal measurement; writeFreqTuningSettingB_Extensions
                // writes 1 later. Writes that succeed before an exception stay in place, and the
                // catch returns false.
                TuningInfo.mMeasMode.value = (decimal)0;
                WriteAppParameter(ap1, TuningInfo.mMeasMode.value);
                // トルク制限値
                ap1 = AppAddrInfo[DBFreqResSysAnaDivision, "020"]; // TorqueLimit
                WriteAppParameter(ap1, TuningInfo.mTorqueLimit.value);
                // 周波数レンジ
                ap1 = AppAddrInfo[DBFreqResSysAnaDivision, "025"]; // FrequencyRange
                // On a remeasurement, this writes the frequency range that completeAnalyze copied
                // from the analysis output.
                WriteAppParameter(ap1, TuningInfo.mFrequencyRange.value);
            }
            catch
            {
                //パラメータ確定失敗
                return false;
            }

            return true;
        }
        #endregion

        #region writeFreqTuningSettingB_Extensions
        /// <summary>
        /// 拡張モード用のパラメータを書き込む。
        /// </summary>
        private bool writeFreqTuningSettingB_Extensions()
        {
            // 拡張モード用のパラメータ書き込みを実行
            try
            {
                // 測定モード
                CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo ap1 = AppAddrInfo[DBFreqResSysAnaDivision, "000"]; // MeasMode
                // Writes MeasMode 1 and seven more items of division 601, in order: torque, upper
                // and lower frequency, resolution, misalignment level and the two deviation
                // limits. Any exception returns false.
                TuningInfo.mMeasMode.value = (decimal)1;
                WriteAppParameter(ap1, TuningInfo.mMeasMode.value);
                // トルク制限値
                ap1 = AppAddrInfo[DBFreqResSysAnaDivision, "020"]; // TorqueLimit
                WriteAppParameter(ap1, TuningInfo.mTorqueLimit.value);
                // 制限上限周波数
                ap1 = AppAddrInfo[DBFreqResSysAnaDivision, "122"]; // FrequencyUpper
                WriteAppParameter(ap1, TuningInfo.mFrequencyUpper.value);
                // 制限下限周波数
                ap1 = AppAddrInfo[DBFreqResSysAnaDivision, "123"]; // FrequencyLower
                WriteAppParameter(ap1, TuningInfo.mFrequencyLower.value);
                // 周波数分解能生成指数
                ap1 = AppAddrInfo[DBFreqResSysAnaDivision, "124"]; // FrequencyResolution
                WriteAppParameter(ap1, TuningInfo.mFrequencyResolution.value);
                // 機械共振対策レベル
                ap1 = AppAddrInfo[DBFreqResSysAnaDivision, "130"]; // MisalignmentPrevention
                WriteAppParameter(ap1, TuningInfo.mMisalignmentPrevention.value);
                // 機械共振対策指令強制停止用 偏差リミット設定
                ap1 = AppAddrInfo[DBFreqResSysAnaDivision, "131"]; // DevCounterOverflow
                WriteAppParameter(ap1, TuningInfo.mDevCounterOverflow.value);
                // 偏差警告レベル
                ap1 = AppAddrInfo[DBFreqResSysAnaDivision, "132"]; // DevWarningLevel
                WriteAppParameter(ap1, TuningInfo.mDevWarningLevel.value);

            }
            catch
            {
                //パラメータ確定失敗
                return false;
            }

            return true;
        }
        #endregion

        #region saveParameterFile
        /// <summary>
        /// パラメータファイルを保存
        /// </summary>
        private bool saveParameterFile()
        {
            string filename = Resources.NameFreqNmlInputFile01;
            string fld = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA");
            string filepath = Path.Combine(fld, filename);


            try
            {
                // File.Delete does not fail on a missing file, but a missing folder or a locked
                // file throws. That error is logged and shown as MSG_06300_W200.
                System.IO.File.Delete(filepath);
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog(e);
                MessageManager.Show("MSG_06300_W200", this.MsgTitle);
                return false;
            }

            // TransferAmpToAp1 writes the amplifier's parameters to input file 01, and its result
            // is returned as is.
            bool result = ATuningUtility.TransferAmpToAp1(filepath, Axis, WizardHost, true);
                return result;
        }
        #endregion

        #region saveFreqResTuningSettingFile
        /// <summary>
        /// 通常測定用周波数特性解析設定ファイルを保存
        /// </summary>
        private bool saveFreqResTuningSettingFile()
        {

            string filename = Resources.NameFreqNmlInputFile02;
            string fld = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA");
            string filepath = Path.Combine(fld, filename);

            try
            {
                System.IO.File.Delete(filepath);
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog(e);
                MessageManager.Show("MSG_06300_W200", this.MsgTitle);
                return false;
            }

            bool rtn;

            // Writes the current TuningInfo to input file 02, with a failure message when the save
            // returns false.
            rtn = FreqResFileCommon.SaveFreqTuningSetting(filepath, TuningInfo);
            if(!rtn)
            {
                MessageManager.Show("MSG_06300_W200", this.MsgTitle);
                return false;
            }

            return true;
        }
        #endregion

        #region saveFreqResFile
        /// <summary>
        /// 通常測定用周波数特性解析ファイルを保存
        /// </summary>
        private bool saveFreqResFile()
        {
            // Writes input file 03 from container.MeasureInfo, with axis, version and display
            // fields. It returns true once SaveFreqResTuning returns.
            string filename = Resources.NameFreqNmlInputFile03;
            string fld = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA");
            string filepath = Path.Combine(fld, filename);

            try
            {
                System.IO.File.Delete(filepath);
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog(e);
                MessageManager.Show("MSG_06300_W200", this.MsgTitle);
                return false;
            }

            //ファイルマネージャ
            FileManager saveManager = new FileManager(FileManager.MeasKind.Normal);
            //情報の割り当て
            saveManager.AxisNo = Axis.AxisNo;
            saveManager.AxisName = Axis.AxisName;
            saveManager.AmpID = Axis.AmpId;
            saveManager.AmpType = Axis.AmpModel;
            saveManager.MotorType = Axis.MotorModel;
            //ソフトウェア情報
            saveManager.SetupVersion = ApplicationSettingsManager.Instance.ApplicationVersion;
            saveManager.DatabaseVersion = ApplicationSettingsManager.Instance.DatabaseVersion;
            saveManager.SoftVersion = Axis.SoftwareVertion;
            saveManager.ModuleVersion = Axis.ModuleVersion;
            //可変データ情報
            saveManager.VariableDecimal1Point = Axis.VariableDecimalPlace1;
            saveManager.VariableDecimal1Unit = Axis.VariableUnit1;
            saveManager.VariableDecimal2Point = Axis.VariableDecimalPlace2;
            saveManager.VariableDecimal2Unit = Axis.VariableUnit2;
            //タブ種類情報
            saveManager.WindowWidth = 1200;
            saveManager.WindowHeight = 650;
            saveManager.GainOn = true;
            saveManager.PhaseOn = true;
            // MeasureDate is local time, and Date is that value's default string form under the
            // current culture.
            saveManager.MeasureDate = System.DateTime.Now;
            saveManager.Date = saveManager.MeasureDate.ToString();
            saveManager.MeasureComment = string.Empty;
            saveManager.MeasureCtrlNo = string.Empty;

            saveManager.SaveFreqResTuning(filepath, this.container.MeasureInfo);
            
            return true;
        }
        #endregion

        #region システム解析通信終了処理
        /// <summary>
        /// システム解析通信を終了します。
        /// </summary>
        private void endCommunication()
        {
            // A connected axis ends control through EndSysanaControl. An unconnected one gets
            // StopRequest and Dispose instead. Setting the field to null makes repeat calls do
            // nothing and lets execAction detect ended communication.
            if (this.ComSysAnaContoroller != null)
            {
                //接続状態で判断
                if (Axis.IsConnected)
                {
                    ComSysAnaContoroller.EndSysanaControl();
                }
                else
                {
                    ComSysAnaContoroller.StopRequest();
                    ComSysAnaContoroller.Dispose();
                }
                this.ComSysAnaContoroller = null;
            }
        }
        #endregion
        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 測定中の見出し
        /// </summary>
        private System.Windows.Forms.Label dTopCaption;

        /// <summary>
        /// 待機中画像
        /// </summary>
        private System.Windows.Forms.PictureBox dWatingImage;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. frmNormalRunning, frmSysAna and the
            // timer are not part of it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NormalSysAnaPage));
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dWatingImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dWatingImage)).BeginInit();
            this.SuspendLayout();
            // 
            // dTopCaption
            // 
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.Name = "dTopCaption";
            // 
            // dWatingImage
            // 
            resources.ApplyResources(this.dWatingImage, "dWatingImage");
            this.dWatingImage.Image = Resources.Anim_RebootWaiting;
            this.dWatingImage.Name = "dWatingImage";
            this.dWatingImage.TabStop = false;
            // 
            // NormalSysAnaPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dWatingImage);
            this.Controls.Add(this.dTopCaption);
            this.Name = "NormalSysAnaPage";
            ((System.ComponentModel.ISupportInitialize)(this.dWatingImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
