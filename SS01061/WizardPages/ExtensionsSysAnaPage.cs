/*
 * Runs one extended frequency-response measurement whenever the wizard enters this page, in
 * Extension1 or Extension2 mode. OnPageEntering picks the mode from the host's destination page,
 * and OnPageEntered calls startMeasurement. That method suspends the drive recorder, fills the
 * shared container with monitor items and measurement settings, opens the analysis control
 * session, switches the servo on and starts a one-shot timer. When the timer fires, execAction
 * reads monitor values, runs the FrmExtensionsFreqRes dialog, saves and shows results, and in
 * Extension1 starts AnalyzeThread, whose events finish on the UI thread in completeAnalyze or
 * procError. endCommunication clears the controller field, so the many error paths and
 * OnPageLeaving can each call it safely.
 */
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01061.File;
using CalvaVik.SetupSystem.SS01061.Util;
using CalvaVik.SetupSystem.SS06300;
using CalvaVik.SetupSystem.SS06300.Common;
using CalvaVik.SetupSystem.SS06300.Communication;
using CalvaVik.SetupSystem.SS06300.Running;
using CalvaVik.SetupSystem.SS06300.ScreenMain;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01061.WizardPages
{
    [ToolboxItem(false)]
    public partial class ExtensionsSysAnaPage : PageBase
    {
        private const string DBFreqResSysAnaDivision = "601";      // ﾌﾟﾘｾﾞｰﾝﾄﾚｽ感度解析動作
        private const string DBTestWorkingDivision = "150";        // 試運転動作制御

        /// <summary>
        /// Polling interval and timeout passed to AxisUtils.SuspendDriveRecorder; no other code
        /// uses them.
        /// </summary>
        private const int PollingTime_DrvRecSuspend = 500;
        private const int Timeout_DrvRecSuspend = 10000;

        /// <summary>
        /// Timer interval in milliseconds, so execAction starts about two seconds after
        /// startMeasurement returns.
        /// </summary>
        private const int WaitSysAnaTimeout = 2000;
        /// <summary>
        /// A new instance is created by each call to startMeasurement; its Tick handler stops it,
        /// so it fires once.
        /// </summary>
        private System.Windows.Forms.Timer WaitSysAnaTimer;

        /// <summary>
        /// Both are recorded in startMeasurement so that endMeasurement knows whether to call
        /// ResumeDriveRecorder.
        /// </summary>
        private bool supportDrvRec;
        private AxisUtils.DriveRecorderSuspendResult suspendResult;

        /// <summary>
        /// Copied from the host window text on entry and used as the caption of every message this
        /// page shows.
        /// </summary>
        private string MsgTitle;

        /// <summary>
        /// Set only in OnPageEntering. It picks the exec type written to the amplifier, whether
        /// saveFreqResFile writes anything, how results are shown, and whether the analysis thread
        /// runs.
        /// </summary>
        private FrmExtensionsFreqRes.SysAnaMode sysAnaMode;

        /// <summary>
        /// All three are created in startMeasurement. The same container instance is given to
        /// frmSysAna and later to FrmExtensionsFreqRes, so measurement results written by the
        /// dialog are what frmSysAna displays.
        /// </summary>
        private FrmSystemAnalysis frmSysAna;
        /// <summary>
        /// Holds a value only while a control session is open; endCommunication sets it back to
        /// null.
        /// </summary>
        private SysanaContoroller ComSysAnaContoroller;
        private ContainerSystemAnalysis container;

        /// <summary>
        /// Created only on the Extension1 path of execAction.
        /// </summary>
        private AnalyzeThread thAnalyze;

        public ExtensionsSysAnaPage()
        {
            InitializeComponent();
        }

        #region オーバーライド

        /// <summary>
        /// All three buttons stay disabled, so the page moves only through the NavigateNext and
        /// NavigateExit_Error calls made in code.
        /// </summary>
        public override Boolean AllowNavigateBack { get { return false; } }

        public override Boolean AllowNavigateNext { get { return false; } }

        public override Boolean AllowNavigateEnd { get { return false; } }

        /// <summary>
        /// Returning false refuses entry. Any destination other than the two extension pages is
        /// rejected, so sysAnaMode is always set before OnPageEntered runs.
        /// </summary>
        protected override Boolean OnPageEntering(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            MsgTitle = this.WizardHost.Text;

            FrmSS01061_FreqResTuning.PageIndex next = this.WizardHost.DestinationPage;
            switch (next)
            {
                case FrmSS01061_FreqResTuning.PageIndex.ExtensionsSystemAnalysis1:
                    sysAnaMode = FrmExtensionsFreqRes.SysAnaMode.Extension1;
                    dTopCaption.Text = Properties.Resources.TopCaption_Extensions1;
                    break;
                case FrmSS01061_FreqResTuning.PageIndex.ExtensionsSystemAnalysis2:
                    sysAnaMode = FrmExtensionsFreqRes.SysAnaMode.Extension2;
                    dTopCaption.Text = Properties.Resources.TopCaption_Extensions2;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A false result leaves the wizard through the error exit. An exception from
        /// startMeasurement, such as the Failed suspend case, is not caught here.
        /// </summary>
        protected override void OnPageEntered(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            if (!startMeasurement())
            {
                WizardHost.NavigateExit_Error();
            }
        }

        /// <summary>
        /// Always returns true, so leaving is never blocked; the same cleanup also runs when the
        /// page is left through the error exit.
        /// </summary>
        protected override Boolean OnPageLeaving(PageBase nextPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            endMeasurement();
            return true;
        }

        #endregion オーバーライド

        #region 一括解析ｽﾚｯﾄﾞｲﾍﾞﾝﾄ処理

        /// <summary>
        /// AnalyzeThread may raise this on its worker thread; procError marshals itself onto the UI
        /// thread.
        /// </summary>
        private void thAnalyze_Error(object sender, CalvaVik.SetupSystem.SS01061.File.AnalyzeThread.ErrorEventArgs e)
        {
            procError(e.exception);
        }

        /// <summary>
        /// Same as the error handler: completeAnalyze posts itself to the UI thread when needed.
        /// </summary>
        private void thAnalyze_Complete(object sender, EventArgs e)
        {
            completeAnalyze();
        }

        #endregion 一括解析ｽﾚｯﾄﾞｲﾍﾞﾝﾄ処理

        #region ICMテスト運転

        /// <summary>
        /// 計測遷移([一括解析2]からの起動)
        /// </summary>
        private Boolean startMeasurement()
        {
            //システム分析用コントローラの生成
            this.frmSysAna = new FrmSystemAnalysis();
            this.frmSysAna.OpenKBN = FrmSystemAnalysis.OPEN_KBN.AMP;
            this.frmSysAna.Axis = this.Axis;
            this.frmSysAna.Startup = CalvaVik.SetupSystem.SS06300.FrmSystemAnalysis.OpenMode.FreqReqTuneResonance;
            this.container = new ContainerSystemAnalysis();
            this.container.IsFreqResTuning = true;
            this.container.Tbl500 = Axis.TBL500SetupApplicationAddress;
            this.container.AmpID = Axis.AmpId;
            // The axis number string is read as hexadecimal, so "1A" becomes 26. Text that is not
            // hex throws a FormatException, and values above FF throw an OverflowException.
            this.container.AxisNo = byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);

            this.frmSysAna.SysAnaContainer = container;

            //------------------------------------------------

            //ICM駆動記録機能の抑止
            supportDrvRec = Axis.SupportFunctionStatus.DriveRecorder;
            // Defaults to NoSupport so that endMeasurement skips the resume call when the axis has
            // no drive recorder.
            suspendResult = AxisUtils.DriveRecorderSuspendResult.NoSupport;
            if (supportDrvRec)
            {
                suspendResult = AxisUtils.SuspendDriveRecorder(container.AxisNo,
                                                        PollingTime_DrvRecSuspend, Timeout_DrvRecSuspend,
                                                        req => true);

                // Success continues. Conflict returns false, and the page then exits with an
                // error. Failed and any other result throw a SetupApplicationException carrying
                // the MSG_W060 text.
                switch (suspendResult)
                {
                    case AxisUtils.DriveRecorderSuspendResult.Success:// 正常終了
                        break;
                    case AxisUtils.DriveRecorderSuspendResult.Conflict:// 使用中のため抑止できない
                        return false;
                    case AxisUtils.DriveRecorderSuspendResult.Failed:// その他失敗
                    default:
                        throw new SetupApplicationException
                            ( MessageManager.GetMessage("MSG_W060", this.MsgTitle) );
                }
            }
            #region ICMモニタリング項目を取得

            // Must run after the container exists. readLoopMonitor later walks the
            // ExtLoopParamInfos list that this call builds.
            initLoopParamInfo();

            #endregion ICMモニタリング項目を取得

            #region ICM観測情報の生成

            // Each value is copied from TuningInfo. Any nonzero misalignment-prevention value
            // becomes true through Convert.ToBoolean.
            container.MeasureInfo = new MeasureInfo();
            container.MeasureInfo.MeasType = SysAna.MeasType.ExtClose;
            container.MeasureInfo.SamplingCycle = (double)TuningInfo.mBaseSampling.value;
            container.MeasureInfo.Torque = TuningInfo.mTorqueLimit.value;
            container.MeasureInfo.LimitUpperFrequency = TuningInfo.mFrequencyUpper.value;
            container.MeasureInfo.LimitLowerFrequency = TuningInfo.mFrequencyLower.value;
            container.MeasureInfo.DeltaLogIndex = (Byte)TuningInfo.mFrequencyResolution.value;
            container.MeasureInfo.PreventionMisalignment = Convert.ToBoolean(TuningInfo.mMisalignmentPrevention.value);
            container.MeasureInfo.DeviationCounterOverflow = (UInt32)TuningInfo.mDevCounterOverflow.value;
            container.MeasureInfo.DeviationWarningLevel = (UInt32)TuningInfo.mDevWarningLevel.value;
            #endregion ICM観測情報の生成

            #region サーボON

            // The controller is stored in the field before the session starts, so endCommunication
            // can close it on every later failure.
            ComSysAnaContoroller = new SysanaContoroller(Axis, SysanaContoroller.Type.SysAnaClose);

            String Response;
            // ｼｽﾃﾑ解析開始要求　([KOS]機能拡張による展開処理参照)
            Response = ComSysAnaContoroller.StartSysanaControl();
            // Only "00" lets the sequence continue. A null response returns false without ending
            // communication; the controller is then closed later, when OnPageLeaving calls
            // endMeasurement. Any other code closes the session at once and shows the text from
            // GetResponseErrorString.
            switch (Response)
            {
                case "00":
                    break;
                case null:
                    return false;
                default:
                    // NGなら後始末して終了
                    endCommunication();

                    string err = SysanaContoroller.GetResponseErrorString(Response);
                    SS00002.MessageManager.Show(
                        "MSG_06300_W201",
                        MsgTitle,
                        err);
                    return false;
            }

            // The servo-on response is handled the same way as the start response above.
            Response = this.ComSysAnaContoroller.SendServoOn();
            switch (Response)
            {
                case "00":
                    break;
                case null:
                    return false;
                default:
                    endCommunication();
                    string err = SysanaContoroller.GetResponseErrorString(Response);
                    MessageManager.Show(
                        "MSG_06300_W201",
                        MsgTitle,
                        err);
                    return false;
            }

            #endregion サーボON

            #region 無負荷チェック実施指示

            Boolean result;
            try
            {
                // The parameter to write is looked up by division and number. A failed lookup or
                // write ends communication, shows the exception message and returns false.
                ApplicationAddressInfoManager.AppAddrInfo appAddrInfo = AppAddrInfo[DBTestWorkingDivision, "010"];
                Decimal value = 1;//学習モード＝無負荷模擬
                this.WriteAppParameter(appAddrInfo, value);
            }
            catch (Exception e)
            {
                this.endCommunication();
                MessageManager.Show(this, e.Message, this.MsgTitle,
                                MessageManager.MessageType.Error);
                return false;
            }

            //システム解析実行区分を(KOS)へ書き込み
            SysanaContoroller.ExecType execType =
                (this.sysAnaMode == FrmExtensionsFreqRes.SysAnaMode.Extension1) ? SysanaContoroller.ExecType.FreqReqTune1 : SysanaContoroller.ExecType.FreqReqTune2;

            // Extension1 writes FreqReqTune1, and every other mode writes FreqReqTune2. A false
            // result ends communication without showing a message.
            result = ComSysAnaContoroller.WriteExecType(execType);
            if (!result)
            {
                endCommunication();
                return false;
            }
            #endregion 無負荷チェック実施指示

            // A Windows Forms timer raises Tick on the UI thread, so execAction can use controls.
            // The handler stops the timer first so that execAction runs only once.
            WaitSysAnaTimer = new System.Windows.Forms.Timer();
            WaitSysAnaTimer.Tick += delegate
            {
                // タイマーを停止する
                WaitSysAnaTimer.Stop();
                execAction();
            };
            WaitSysAnaTimer.Interval = WaitSysAnaTimeout;
            WaitSysAnaTimer.Start();
            return true;
        }

        /// <summary>
        /// 計測終了
        /// </summary>
        private Boolean endMeasurement()
        {
            // This call does nothing if an error path has already ended communication.
            endCommunication();

            // ICM駆動記録機能の再開
            if (supportDrvRec && suspendResult != AxisUtils.DriveRecorderSuspendResult.NoSupport)
            {
                try
                {
                    // Any exception from the resume call is swallowed, so leaving the page always
                    // goes on.
                    AxisUtils.ResumeDriveRecorder(container.AxisNo);
                }
                catch { }//戻りの状態などは気にしない
            }
            return true;
        }

        #region 試運転結果処理
        /// <summary>
        /// 解析結果生成
        /// </summary>
        private void execAction()
        {
            Boolean result;
            try
            {
                // The finally block restores the cursor even if readLoopMonitor throws.
                this.Cursor = Cursors.WaitCursor;
                result = this.readLoopMonitor();
                if (!result)
                {
                    // By this point readLoopMonitor has already ended communication and shown its
                    // message.
                    this.WizardHost.NavigateExit_Error();
                    return;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            //測定結果ﾌｫｰﾑを起動
            using (FrmExtensionsFreqRes frmExt = new FrmExtensionsFreqRes())
            {
                // The dialog receives the same container, controller and MeasureInfo, so its
                // measurement results land in container.MeasureInfo.
                frmExt.SetContainerAllControls(container);
                frmExt.setSystemAnalysisMode(sysAnaMode);
                frmExt.Owner = this.WizardHost;
                frmExt.StartPosition = FormStartPosition.CenterParent;
                frmExt.Axis = Axis;
                #region ICM測定情報・ｺﾝﾄﾛｰﾗの引き継ぎ

                frmExt.ComSysAnaContoroller = ComSysAnaContoroller;
                frmExt.Measureinfo = container.MeasureInfo;

                #endregion ICM測定情報・ｺﾝﾄﾛｰﾗの引き継ぎ

                frmExt.StartExtMeasure();

                #region ICM測定情報・ｺﾝﾄﾛｰﾗの復帰

                // DialogResult is read after StartExtMeasure returns. Abort clears the partial
                // results. OK and Cancel are only handled by the check further down. Any other
                // value shows a message box first.
                switch (frmExt.DialogResult)
                {
                    //ICM測定の途中で終了アクションが実施された場合
                    //(現在時刻までの測定結果をICM測定情報へ保存して処理を抜ける)
                    case DialogResult.Abort:
                        container.MeasureInfo.ResultData.Clear();//途中終了しているため念のため測定結果をクリア
                        break;
                    //ICM測定結果に対して確定が行われた場合
                    //(下の分岐に任す)
                    case DialogResult.OK:
                        break;
                    //ICM測定結果に対して中止が行われた場合
                    //(下の分岐に任す)
                    case DialogResult.Cancel:
                        break;
                    default:
                        MessageBox.Show(this, "上記以外", this.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Question);
                        break;
                }

                #endregion ICM測定情報・ｺﾝﾄﾛｰﾗの復帰

                // Communication is ended whatever the dialog result was, before any result is
                // saved or shown.
                this.endCommunication();

                // Only OK goes on. Abort, Cancel and every other result leave through the error
                // exit.
                if (DialogResult.OK != frmExt.DialogResult)
                {
                    this.WizardHost.NavigateExit_Error();
                    return;
                }

                // In Extension2, saveFreqResFile writes nothing and returns true.
                if (!this.saveFreqResFile())
                {
                    this.WizardHost.NavigateExit_Error();
                    return;
                }

                // This runs inside the using block, while frmExt has not yet been disposed.
                this.showMeasureResult();
            }// end using

            // Extension2 ends here. Extension1 goes on to the gain-tuning transfer and the
            // extended analysis.
            if (this.sysAnaMode != FrmExtensionsFreqRes.SysAnaMode.Extension1)
            {
                this.WizardHost.NavigateNext();
                return;
            }

            #region 拡張解析 手順3 高精度ゲインチューニング高域限界値の付与

            // The freqA folder under DataFolder is also used by saveFreqResFile, showMeasureResult
            // and completeAnalyze.
            string folder = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA");
            // ゲインチューニング設定ファイル
            string filename = Properties.Resources.NameFreqNmlOutputFile01;
            string gainTuneFilepath = Path.Combine(folder, filename);

            try
            {
                // File.Delete does not throw when the file is simply absent, so only real
                // failures, such as a missing folder or a locked file, reach the catch block and
                // end in the error exit.
                System.IO.File.Delete(gainTuneFilepath);
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog(e);
                MessageManager.Show("MSG_06300_W200", MsgTitle);
                this.WizardHost.NavigateExit_Error();
                return;
            }

            // サーボアンプからＡＰに転送
            result = ATuningUtility.TransferAmpToAp1(gainTuneFilepath, this.Axis, this.WizardHost, true);
            if (!result)
            {
                this.WizardHost.NavigateExit_Error();
                return;
            }
            #endregion end task

            #region 拡張解析 手順4 拡張解析

            filename = Properties.Resources.NameFreqResExtConversionTool;
            // Each ArgFileInfo pairs a resource file name with a flag; AnalyzeThread receives both
            // lists together with the folder and the tool name.
            List<AnalyzeThread.ArgFileInfo> inputfileList = new List<AnalyzeThread.ArgFileInfo>
            {
                new AnalyzeThread.ArgFileInfo(Properties.Resources.NameFreqExtInputFile01, true),
                new AnalyzeThread.ArgFileInfo(Properties.Resources.NameFreqExtInputFile02, false),
                new AnalyzeThread.ArgFileInfo(Properties.Resources.NameFreqExtInputFile03, true),
            };

            List<AnalyzeThread.ArgFileInfo> outputfileList = new List<AnalyzeThread.ArgFileInfo>
            {
                new AnalyzeThread.ArgFileInfo(Properties.Resources.NameFreqExtOutputFile01, true),
                new AnalyzeThread.ArgFileInfo(Properties.Resources.NameFreqExtOutputFile08, true),
                new AnalyzeThread.ArgFileInfo(Properties.Resources.NameFreqExtOutputFile02, true),
                new AnalyzeThread.ArgFileInfo(Properties.Resources.NameFreqExtOutputFile03, true),
                new AnalyzeThread.ArgFileInfo(Properties.Resources.NameFreqExtOutputFile04, true),
                new AnalyzeThread.ArgFileInfo(Properties.Resources.NameFreqExtOutputFile05, true),
                new AnalyzeThread.ArgFileInfo(Properties.Resources.NameFreqExtOutputFile06, true),
                new AnalyzeThread.ArgFileInfo(Properties.Resources.NameFreqExtOutputFile07, true),
                new AnalyzeThread.ArgFileInfo(Properties.Resources.NameFreqExtOutputFile09, true),
            };

            // The handlers are attached before Start so that an early completion or error is not
            // missed. execAction then returns, and the rest of the flow runs through
            // thAnalyze_Complete or thAnalyze_Error.
            this.thAnalyze = new AnalyzeThread(folder, filename, inputfileList, outputfileList);
            this.thAnalyze.Error += new EventHandler<AnalyzeThread.ErrorEventArgs>(this.thAnalyze_Error);
            this.thAnalyze.Complite += new EventHandler(this.thAnalyze_Complete);
            this.thAnalyze.Start();
            #endregion end task
        }

        /// <summary>
        /// 測定時に使用するﾊﾟﾗﾒｰﾀﾘｽﾄの初期化処理
        /// </summary>
        private void initLoopParamInfo()
        {
            //拡張ループモニタの情報を取得
            DSSysanaInfo dsSysanaInfo = new DSSysanaInfo();
            // Rows are loaded for this axis's amplifier ID.
            dsSysanaInfo.LoadTBL_EXTLoopMonitorInfoDataTable(this.Axis.AmpId);

            //拡張ループモニタ情報を拡張ループパラメータ情報へ変換
            container.ExtLoopParamInfos = new List<SS06300.LoopMonitor.ExtLoopParamInfo>();
            int index = 0;
            foreach (DSSysanaInfo.TBL_EXTLoopMonitorInfoRow row in dsSysanaInfo.TBL_EXTLoopMonitorInfo)
            {
                //50個までしか表示されないことを考慮
                row.IsEnable = (index < 50) ? true : false; ;
                index++;
                SS06300.LoopMonitor.ExtLoopParamInfo extLoopInfo = new SS06300.LoopMonitor.ExtLoopParamInfo(row);
                container.ExtLoopParamInfos.Add(extLoopInfo);
            }
        }

        /// <summary>
        /// [KOS]ｼｽﾃﾑ解析ｺﾝﾄﾛｰﾗから吸い上げた生データを
        /// [計測環境]ICMﾓﾆﾀﾘﾝｸﾞ項目へ設定する
        /// </summary>
        /// <returns>終了区分 = True:正常終了/False:異常終了</returns>
        private Boolean readLoopMonitor()
        {
            // A value is read for every entry, but only entries with IsView set are added to
            // OpeLoopParameter. The first null display text ends communication, shows MSG_W714 and
            // returns false; entries already added stay in the list.
            foreach (SS06300.LoopMonitor.ExtLoopParamInfo extLoopParamInfo in container.ExtLoopParamInfos)
            {
                // ﾊﾟﾗﾒｰﾀ情報の相対ｱﾄﾞﾚｽを指定して、KOSﾌﾚｰﾑから値を読取る
                extLoopParamInfo.ReadValue = this.ReadParameter(extLoopParamInfo.Address, extLoopParamInfo.DataLen);

                InfoCtrlLoopParam.MonKind monKind = InfoCtrlLoopParam.MonKind.Param;
                Byte groupID = extLoopParamInfo.GroupID;
                Byte ID = extLoopParamInfo.ID;
                if (extLoopParamInfo.IsView)
                {
                    container.MeasureInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(extLoopParamInfo.ReadValue, monKind, groupID, ID));
                }
                // ICMﾃﾞｨｽﾌﾟﾚｲ文字列を取得する
                String dispStr = SysAna.GetDispText(container.AmpID, extLoopParamInfo);
                if (dispStr == null)
                {
                    // 読取り失敗
                    endCommunication();

                    MessageManager.Show(
                        this,
                        MessageManager.GetMessage("MSG_W714"),
                        this.MsgTitle,
                        MessageManager.MessageType.Error);
                    return false;
                }
                // ICMﾃﾞｨｽﾌﾟﾚｲ文字列を設定
                extLoopParamInfo.DispValue = dispStr;
                extLoopParamInfo.RowParamInfo.DispValue = dispStr;

                //フォーム側でBlocking
                Thread.Sleep(0);
            }
            return true;
        }

        /// <summary>
        /// 測定結果情報を表示する
        /// </summary>
        private void showMeasureResult()
        {
            ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;
            // Results are shown in Extension1 only when the DisplayFreqResTuningResult setting is
            // on, and in Extension2 always. Extension1 opens frmSysAna modally; Extension2 opens
            // it modeless.
            bool isSysAnaVisible = ((this.sysAnaMode == FrmExtensionsFreqRes.SysAnaMode.Extension1 && settings.DisplayFreqResTuningResult)
                || this.sysAnaMode == FrmExtensionsFreqRes.SysAnaMode.Extension2);
            if (isSysAnaVisible)
            {
                // 結果表示
                if (this.sysAnaMode == FrmExtensionsFreqRes.SysAnaMode.Extension1)
                {
                    WizardHost.LaunchModalFunction(frmSysAna);
                }
                else
                {
                    // Only in maintenance mode are the nine freqA result files attached to
                    // frmSysAna, before it is shown. This code does not check that the files
                    // exist.
                    Boolean isMaintenanceMode = settings.OperationLevel.Maintenance;
                    if (isMaintenanceMode)
                    {
                        String[] filenames = new String[]
                        {
                            Properties.Resources.NameFreqNmlInputFile03,
                            Properties.Resources.NameFreqNmlOutputFile03,
                            Properties.Resources.NameFreqNmlOutputFile04,
                            Properties.Resources.NameFreqExtInputFile03,
                            Properties.Resources.NameFreqExtOutputFile03,
                            Properties.Resources.NameFreqExtOutputFile04,
                            Properties.Resources.NameFreqExtOutputFile05,
                            Properties.Resources.NameFreqExtOutputFile06,
                            Properties.Resources.NameFreqExtOutputFile07,
                        };

                        String folder = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA");
                        foreach (String filename in filenames)
                        {
                            String fileFullPath = Path.Combine(folder, filename);
                            frmSysAna.AddResultFile(fileFullPath);

                            //フォーム側でBlocking
                            Thread.Sleep(0);
                        }
                    }
                    WizardHost.LaunchModelessFunction(frmSysAna);
                }
            }
        }

        /// <summary>
        /// Invoke is synchronous, so the worker thread waits until the UI thread has handled the
        /// error.
        /// </summary>
        private void procError(Exception exception)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ExceptionMethodInvoker(procError), new object[] { exception });
                return;
            }

            // Every exception type stops the thread and leaves through the error exit. A
            // ThreadAbortException additionally skips ending communication, logging and the
            // message.
            this.thAnalyze.Stop();

            if (!(exception is ThreadAbortException))
            {
                this.endCommunication();

                LogManager.WriteErrorLog(exception);
                MessageManager.Show("MSG_06300_W200", this.MsgTitle);
            }
            this.WizardHost.NavigateExit_Error();
        }

        private void completeAnalyze()
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke only posts the call, so the worker thread does not wait for the
                // UI-side work.
                this.BeginInvoke(new MethodInvoker(completeAnalyze));
                return;
            }

            #region ICMシステム解析ﾌｫｰﾑへICM観測情報の引き渡しと共に生成処理を行いｼｽﾃﾑ解析を実施

            // The high-precision settings produced by the analysis are read first. A null result
            // shows MSG_06300_W200 and ends in the error exit before any data reaches the
            // amplifier.
            String inputFilepath = PathEx.CombineAll(ApplicationSettingsManager.Instance.DataFolder, "freqA", Properties.Resources.NameFreqExtOutputFile02);
            FreqResFileCommon.SysanaHighprecisionSetting highprecisonSetting = FreqResFileCommon.ReadSysanaHighprecisionSettingFile(inputFilepath);
            if (highprecisonSetting == null)
            {
                MessageManager.Show("MSG_06300_W200", this.MsgTitle);
                this.WizardHost.NavigateExit_Error();
                return;
            }

            // Output file 01 must exist before it is transferred to the amplifier. A missing file
            // is logged and reported with MSG_W039 naming the file.
            inputFilepath = PathEx.CombineAll(ApplicationSettingsManager.Instance.DataFolder, "freqA", Properties.Resources.NameFreqExtOutputFile01);
            if (!System.IO.File.Exists(inputFilepath))
            {
                String message = String.Format(
                    MessageManager.GetMessage("MSG_W039"),
                    Properties.Resources.NameFreqExtOutputFile01);
                LogManager.WriteErrorLog(message);
                MessageManager.Show(message,
                    this.WizardHost.Text,
                    MessageManager.MessageType.Error);
                this.WizardHost.NavigateExit_Error();
                return;
            }

            try
            {
                // A false result, or an exception logged and reported as MSG_W035, both end in the
                // error exit.
                Boolean result = ATuningUtility.TransferAP1ToAmp(inputFilepath, this.Axis, this.WizardHost, true);
                if (!result)
                {
                    this.WizardHost.NavigateExit_Error();
                    return;
                }
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog(e);
                MessageManager.Show(MessageManager.GetMessage("MSG_W035"),
                    this.WizardHost.Text,
                    MessageManager.MessageType.Warning);
                this.WizardHost.NavigateExit_Error();
                return;
            }

            #endregion

            // TuningInfo is overwritten only after a successful transfer, with the limits,
            // resolution and misalignment setting from the analysis output; then the wizard moves
            // to the next page.
            TuningInfo.mFrequencyUpper.value = highprecisonSetting.LimitUpperFrequency;
            TuningInfo.mFrequencyLower.value = highprecisonSetting.LimitLowerFrequency;
            TuningInfo.mFrequencyResolution.value = highprecisonSetting.DeltaLogIndex;
            TuningInfo.mMisalignmentPrevention.value = highprecisonSetting.MisalignmentPrevention;

            this.WizardHost.NavigateNext();
        }

        /// <summary>
        /// Writes nothing in Extension2. In Extension1 it deletes the previous file, fills a
        /// FileManager with axis and version data plus fixed window and graph settings, and saves
        /// container.MeasureInfo. Exceptions from SaveFreqResTuning are not caught here.
        /// </summary>
        private Boolean saveFreqResFile()
        {
            if (this.sysAnaMode != FrmExtensionsFreqRes.SysAnaMode.Extension1)
            {
                return true;
            }

            String filename = Properties.Resources.NameFreqExtInputFile03;
            String folder = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA");
            String filepath = Path.Combine(folder, filename);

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

            SS06300.FileManager sysAnaMeasurement = new SS06300.FileManager(SS06300.FileManager.MeasKind.Extension);

            sysAnaMeasurement.AxisNo = Axis.AxisNo;
            sysAnaMeasurement.AxisName = Axis.AxisName;
            sysAnaMeasurement.AmpID = Axis.AmpId;

            sysAnaMeasurement.AmpType = Axis.AmpModel;
            sysAnaMeasurement.MotorType = Axis.MotorModel;
            sysAnaMeasurement.SetupVersion = ApplicationSettingsManager.Instance.ApplicationVersion;
            sysAnaMeasurement.DatabaseVersion = ApplicationSettingsManager.Instance.DatabaseVersion;
            sysAnaMeasurement.SoftVersion = Axis.SoftwareVertion;
            sysAnaMeasurement.ModuleVersion = Axis.ModuleVersion;
            sysAnaMeasurement.VariableDecimal1Point = Axis.VariableDecimalPlace1;
            sysAnaMeasurement.VariableDecimal1Unit = Axis.VariableUnit1;
            sysAnaMeasurement.VariableDecimal2Point = Axis.VariableDecimalPlace2;
            sysAnaMeasurement.VariableDecimal2Unit = Axis.VariableUnit2;
            sysAnaMeasurement.WindowWidth = 1200;
            sysAnaMeasurement.WindowHeight = 650;
            sysAnaMeasurement.GainOn = true;
            sysAnaMeasurement.PhaseOn = true;

            sysAnaMeasurement.MeasureDate = DateTime.Now;
            // The date text uses DateTime.ToString, so its format follows the current culture.
            sysAnaMeasurement.Date = sysAnaMeasurement.MeasureDate.ToString();

            sysAnaMeasurement.MeasureComment = String.Empty;
            sysAnaMeasurement.MeasureCtrlNo = String.Empty;

            sysAnaMeasurement.SaveFreqResTuning(filepath, container.MeasureInfo);
            return true;
        }

        #endregion 試運転結果処理

        #endregion ICMテスト運転

        #region サーボアンプとの通信

        /// <summary>
        /// A connected axis ends the control session normally, while a disconnected one gets a stop
        /// request and disposal. Clearing the field makes every later call do nothing.
        /// </summary>
        private void endCommunication()
        {
            if (this.ComSysAnaContoroller != null)
            {
                if (Axis.IsConnected)
                {
                    this.ComSysAnaContoroller.EndSysanaControl();
                }
                else
                {
                    this.ComSysAnaContoroller.StopRequest();
                    this.ComSysAnaContoroller.Dispose();
                }
                this.ComSysAnaContoroller = null;
            }
        }

        #endregion サーボアンプとの通信

        /// <summary>
        /// Lets procError pass its exception argument through Control.Invoke.
        /// </summary>
        private delegate void ExceptionMethodInvoker(Exception ex);

        /// <summary>
        /// Disposes the designer component container, then lets the base class finish disposal.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
