/*
 * Runs the auto-tuning result save session with the drive on one axis. On load it loops through a
 * confirmation dialog and a Ready command until the drive answers with an accepted code. It then
 * reads the tuning mode and two setting parameters and builds monitor rows from the group "152"
 * address rows. Two background threads share the form: one re-reads every row and sleeps 500 ms,
 * and one sends the command held in typTimer after each timer tick and posts the response code to
 * the UI thread. Save sends Action and clears isContinueMessageShowed, so later responses are
 * judged as the save phase until "05" arrives. Disconnects, failed sends and closing stop both
 * threads, and DisposeWindow sends End before disposing.
 */
#region Using

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS00510.Properties;

#endregion

namespace CalvaVik.SetupSystem.SS04130
{
    /// -------------------------------------------------
    /// <summary>
    /// 自動同調結果保存画面。
    /// </summary>
    /// -------------------------------------------------
    public class FrmSS04130 : FrmSS00101
    {
        /// <summary>
        /// 画面を破棄する。定期要求を止め、アンプへ終了要求を送ってから破棄する（ワーカースレッドからは UI スレッドへ回す）
        /// </summary>
        protected void DisposeWindow()
        {
            // DisposeWindow is also reached from the sending thread's catch block, so it is posted
            // to the UI thread and this call returns without touching the form.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.DisposeWindow));
                return;
            }
            // The method can run more than once, for example from OnFormClosed and from a call
            // posted earlier by the sending thread, so a second call after disposal does nothing.
            if (this.IsDisposed)
            {
                return;
            }
            // Both threads stop before End is sent, so the sending thread cannot send Continue
            // after the End command.
            this.StopMonitor();
            this.StopAutoTuning();
            // End is sent only while connected. Any exception, including the one RequestAutoTuning
            // throws on a failed send, is swallowed so Dispose still runs.
            if (this.Axis != null && this.Axis.IsConnected)
            {
                try
                {
                    this.RequestAutoTuning(SendType.End);
                }
                catch
                {
                }
            }
            this.Dispose();
        }

        /// <summary>
        /// App codes under group "152", shown in this order. Codes without a row are skipped.
        /// </summary>
        private static readonly string[] MonitorParameterAppCodes = new string[]
        {
            "030", "031", "032", "033", "034", "035", "036", "037", "038", "039"
        };
        /// <summary>
        /// Handled like MonitorParameterAppCodes, but these rows go to the setting panel, which is
        /// refreshed again when a save completes.
        /// </summary>
        private static readonly string[] SettingParameterAppCodes = new string[]
        {
            "040", "041", "042", "043", "044", "045", "046", "047", "048", "049"
        };

        protected enum SendResult
        {
            None,
            /// <summary>再送可能</summary>
            Continue,
            /// <summary>初めからやり直し</summary>
            Reset,
            /// <summary>中止</summary>
            Exit,
            /// <summary>エラー</summary>
            Error,
        }

        /// <summary>送信区分</summary>
        protected enum SendType
        {
            /// <summary>
            /// None means no command. RequestAutoTuning returns null for it, and StopAutoTuning
            /// sets it so the sending loop sends nothing.
            /// </summary>
            None = 0,
            /// <summary>同調終了コマンド</summary>
            End,
            /// <summary>同調準備コマンド</summary>
            Ready,
            /// <summary>同調実行コマンド</summary>
            Action,
            /// <summary>同調継続コマンド</summary>
            Continue,
            /// <summary>同調強制終了コマンド</summary>
            Stop,
        }

        /// <summary>
        /// Used to post LoadWindow(true) from the sending thread, and to invoke it from the Save
        /// handler.
        /// </summary>
        private delegate void LoadWindowEventHandler(bool isRetry);
        /// <summary>
        /// Used by the sending thread to hand each command type and response code to TimerAction on
        /// the UI thread.
        /// </summary>
        private delegate void TimerActionHandler(SendType type, String code);

        /// <summary>タイマ継続周期</summary>
        private const int MONITOR_SPAN = 500;
        /// <summary>
        /// Serves both as the timer period and as the WaitOne timeout in TimerThread, so a pass
        /// runs at least every 500 ms even without a tick.
        /// </summary>
        private const int CONTINUE_SPAN = 500;
        /// <summary>
        /// Set in SetSaveParameter from row "020" as six hex digits and used as the write address
        /// in WriteSettingParameter.
        /// </summary>
        private string strSaveParamAddress = string.Empty;
        /// <summary>
        /// Set in SetAutoTuningResponse from row "021" and used as the write address for the
        /// response input.
        /// </summary>
        private string strAutoTuningResponseAddress = string.Empty;
        private string strTitle = string.Empty;

        /// <summary>モニタ</summary>
        private Thread thMonitor = null;
        /// <summary>タイマ</summary>
        private System.Threading.Timer timerAutoTuning;
        /// <summary>タイマ実行種別</summary>
        private SendType typTimer = SendType.None;
        /// <summary>同調継続確認メッセージ処理済フラグ</summary>
        private bool isContinueMessageShowed = false;

        // サーボアンプにはデータの長さというおまけ情報はなかったので，自分でためた
        private byte bySaveParamDatalen;
        /// <summary>
        /// DataLen of row "021" parsed as a byte. It is passed as the data length when the response
        /// value is written.
        /// </summary>
        private byte byAutoTuningResponseDatalen;

        // 一時的にモード状態を手動にするタイミング
        // 保存ボタンを押したときと，同調中に完了モニさためがったとき
        private const int TuningModeFixedWaitTime = 1000; /* (ms) */
        /// <summary>
        /// Written to the row "025" parameter after a save completes, when the option is checked.
        /// </summary>
        private const byte TuningModeFixedManualValue = 2/*手動*/;
        /// <summary>
        /// Built in LoadProcess from the optional row "025". While it stays null the manual-mode
        /// option panel is hidden.
        /// </summary>
        private ApplicationAddressInfoManager.AppAddrInfo tuneModeManualInfo = null;

        /// <summary>
        /// Full form size captured in LoadProcess, with the explanation panel shown.
        /// updateExplainShow subtracts from it.
        /// </summary>
        private Size defFormSize;
        /// <summary>
        /// Reset to false at the start of every pass of the confirmation loop, and set to true only
        /// after the drive accepts Ready.
        /// </summary>
        private bool isLoad;

        /// <summary>
        /// Only the designer controls are created here. Table lookups, drive reads and threads
        /// start in LoadProcess.
        /// </summary>
        public FrmSS04130()
        {
            InitializeComponent();
        }

        //プロパティ
        protected virtual String WindowName
        {
            // Used for the window title and as the parameter of every message shown by this form.
            get
            {
                return SystemConstant.GetModuleName(SystemConstant.Module_Type.AUTO_TUNING_RESULT_SAVE);
            }
        }
        //
        /// <summary>画面読込前処理。</summary>
        /// <remarks>
        /// <para>画面呼び出し開始時に行う処理を記述</para>
        /// <para>アンプの状態を確認し、使用出来ない場合はエラーメッセージを表示し</para>
        /// <para>画面オープンを中止する。</para>
        /// </remarks>
        public override bool PrepareLoad()
        {
            // パスワードチェック
            return Axis.PasswordCheck(this);
        }
        //
        /// <summary>画面多重起動可否確認。</summary>
        /// <remarks>
        /// 他の画面を起動可能か判定する。<para/>
        /// 以下の判定を行う。<para/>
        /// ・オープン許可フラグ<para/>
        /// ・排他制御チェック<para/>
        /// </remarks>
        public override bool IsNewFormOpen(FrmSS00101 frm)
        {
            // Stays true unless another form on the same axis also claims the Autotuning exclusive
            // flag.
            bool status = true;
            // Only forms opened normally on this same axis are checked.
            if (frm.OpenKBN == OPEN_KBN.AMP && frm.Axis != null && frm.Axis.AxisNo.Equals(Axis.AxisNo))
            {
                // A second instance of this same form is refused without a message. A different
                // form type that holds the Autotuning flag shows the exclusive message first and
                // is then refused.
                if ((frm.ExclusiveForms & FORM_TYPE.Autotuning) == FORM_TYPE.Autotuning)
                {
                    //すでに起動中なら同画面起動のみできない。
                    if (!frm.GetType().Equals(this.GetType()))
                    {
                        // 自動同調画面
                        ShowExclusiveMessage();
                    }
                    // Set in both branches, so any matching form with the Autotuning flag blocks
                    // the open.
                    status = false;
                }
            }
            return status;
        }
        //
        /// <summary>排他制御プロパティフラグプロパティ。</summary>
        public override FORM_TYPE ExclusiveForms
        {
            get
            {
                // The result is the union of SystemAnalysis, Autotuning, TestOperation and Tuning.
                // OR-ing Autotuning more than once adds nothing.
                return FORM_TYPE.SystemAnalysis |
                   FORM_TYPE.Autotuning |
                   FORM_TYPE.TestOperation |
                   FORM_TYPE.Tuning |
                   FORM_TYPE.Autotuning |
                   FORM_TYPE.Autotuning;
            }
        }
        //
        /// <summary>プロパティフラグ「デフォルトデータ読込行うかどうか」。</summary>
        public override bool IsDefaultLoad
        {
            get
            {
                // Always false. This form reads its values from the drive in ReadAmpData.
                return false;
            }
        }
        /// <summary>ロード完了処理。</summary>
        protected override void LoadProcess()
        {
            // ウインドウタイトル設定
            SetWindowTitle(this.WindowName);

            // Losing the connection stops the tuning loop and monitoring.
            Axis.ConnectStateChanged += this._axis_ConnectStateChanged;

            // Group "152" rows hold each item's address, data length, type code, decimal places
            // and limits.
            var tbl500 = Axis.TBL500SetupApplicationAddress;
            // Row "025" is optional. Without it the manual-mode option is hidden and never
            // written.
            var info = tbl500.SelectRow("152", "025");
            if (info != null)
            {
                // Kept as AppAddrInfo because AxisUtils.WriteParameterValue takes that type when
                // the save finishes.
                tuneModeManualInfo = new ApplicationAddressInfoManager.AppAddrInfo(info);
            }
            // The option panel's visibility is one of the three conditions checked before the
            // manual-mode write in ContinueResultActionSave.
            dOptionPanel.Visible = (tuneModeManualInfo != null);

            // Labels, combo data and the generated monitor rows are built once here, before
            // LoadWindow reads values into them.
            ReadNameUnit();

            // Taken as the full size with the explanation shown. updateExplainShow shrinks from
            // it, e.g. height 600 with a 120 panel gives 480.
            defFormSize = Size;
            this.PerformLayoutDescendant();
            updateExplainShow(dExplainShow.Checked);
            // Subscribed after the first call, so only later toggles resize the form.
            dExplainShow.CheckedChanged += (s, a) => updateExplainShow(dExplainShow.Checked);
            // false skips the retry warning on the first pass of the confirmation loop.
            LoadWindow(false);
        }

        /// <summary>
        /// Only the height changes. Hiding removes exactly the explanation panel's height from the
        /// saved full size, and showing restores the full size.
        /// </summary>
        private void updateExplainShow(bool show)
        {
            if (show) {
                Size = defFormSize;
            } else {
                Size = new Size(defFormSize.Width, defFormSize.Height - dExplainPanel.Height);
            }
        }
        
        /// <summary>
        /// 画面の初期化
        /// </summary>
        /// <remarks>
        /// データ異常などを考慮し画面の構成要素を初期化する。
        /// </remarks>
        private void LoadWindow(bool isRetry)
        {
            // The form stays hidden while the confirmation and warning dialogs run, and is shown
            // only after the drive accepts Ready.
            Hide();

            // True means "not in the save phase", which makes the timer thread apply the stricter
            // response check.
            isContinueMessageShowed = true;

            while (true) // 同調許可のループ
            {
                // Cleared on every pass, so a retry pass starts as not loaded until Ready is
                // accepted again.
                this.isLoad = false;

                // 再試行時のみ、同調できません。を表示する。
                if (isRetry)
                {
                    MessageManager.Show("MSG_W060", Text, new String[] { WindowName });
                }
                else
                {
                    // After the first pass, every further pass shows the retry warning before the
                    // confirmation.
                    isRetry = true;
                }

                // Cancelling the confirmation closes the window.
                if (MessageManager.Show("MSG_C060", Text, new String[] { WindowName }) != DialogResult.OK)
                {
                    DisposeWindow();
                    return;
                }

                try
                {
                    // A failed send throws from RequestAutoTuning, after SendMessage has stopped
                    // both threads, and the catch below closes the window.
                    String[] result = RequestAutoTuning(SendType.Ready);
                    // Element 2 of the parsed response is the response code.
                    switch (result[2])
                    {
                        case "00": break;
                        case "07":
                        case "08":
                        case "09":
                        // "00", "01", "07", "08" and "09" are all accepted as ready.
                        case "01": break;
                        // "02" shows its own warning and closes without retrying.
                        case "02":
                            MessageManager.Show("MSG_W061", Text, new String[] { WindowName });
                            DisposeWindow();
                            return;
                        // Any other code goes back to the top of the loop: retry warning, then
                        // confirmation.
                        default: continue;
                    }
                    // Set only after the drive accepted the ready request.
                    this.isLoad = true;

                    // 既定のフォーカスを設定する
                    cmbSaveParam.Select();

                    // AMP情報テーブルから各値を読み込む
                    ReadAmpData();

                    // Shown only after ReadAmpData, so the inputs and monitor rows already hold
                    // drive values when the form appears.
                    Show();

                    // The monitor thread starts before the sending thread.
                    StartMonitor();
                    // From here the drive receives the Continue command every 500 ms.
                    StartAutoTuning(SendType.Continue);
                }
                catch
                {
                    // A failed send throws. Any exception here closes the window.
                    DisposeWindow();
                }
                // Reached after a successful start or after the catch, so the loop repeats only
                // through the default case's continue.
                break;
            }
        }

        /// <summary>
        /// Shows the name whose KanriID column equals the row's ParameterCode, taken from the table
        /// GetNameTable loaded.
        /// </summary>
        private void SetName(DSAmpInfo.TBL_500_SetupApplicationAddressRow rowAppAdd, DS901DataName.TBL_901_DataNameDataTable dtnm, Label lblTarget)
        {
            // The label is left unchanged when the row or the name table is null, and cleared when
            // no name row matches.
            if (rowAppAdd != null && dtnm != null)
            {
                var list = new DS901DataName();
                list.LoadTBL_901_DataName(3, Axis.TBL010Amp[0].PatternCode, Axis.TBL010Amp[0].AmpMainID, rowAppAdd.ParameterCode, ApplicationSettingsManager.Instance.DbLanguageCode);

                // The filter compares the column with the code as written, e.g. ParameterCode 101
                // gives "<KanriID column>=101".
                var nmRows = (DS901DataName.TBL_901_DataNameRow[])dtnm.Select(dtnm.KanriIDColumn.ColumnName + "=" + rowAppAdd.ParameterCode);
                if (nmRows != null && nmRows.Length > 0)
                {
                    lblTarget.Text = nmRows[0].NameString;
                }
                else
                {
                    lblTarget.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Appends the ParameterCode of row ("152", appcode) unless it is already in arr, so the
        /// list keeps first-seen order without duplicates.
        /// </summary>
        private void GetParameterCode(ArrayList arr, string appcode)
        {
            var tbl500 = Axis.TBL500SetupApplicationAddress;
            var info = tbl500.SelectRow("152", appcode);
            // An absent row adds nothing, so optional items do not break the name query.
            if (info == null)
            {
                return;
            }
            if (!arr.Contains(info.ParameterCode))
            {
                arr.Add(info.ParameterCode);
            }
        }

        private DS901DataName.TBL_901_DataNameDataTable GetNameTable()
        {
            // Collects the distinct parameter codes of every row used here, so names load in one
            // query. Codes without a row are skipped, e.g. codes 101, 102 and 205 give
            // "101,102,205".
            var arr = new ArrayList();

            // The four fixed items come first: the two tuning mode rows and the two setting
            // parameter rows.
            GetParameterCode(arr, "010");
            GetParameterCode(arr, "011");
            GetParameterCode(arr, "020");
            GetParameterCode(arr, "021");

            foreach (var code in MonitorParameterAppCodes) {
                GetParameterCode(arr, code);
            }
            foreach (var code in SettingParameterAppCodes) {
                GetParameterCode(arr, code);
            }

            // Joins the codes with commas and no spaces. An empty list gives an empty string.
            var sb = new StringBuilder();
            foreach (var str in arr)
            {
                if (sb.Length > 0)
                {
                    sb.Append(",");
                }
                sb.Append(str);
            }

            DS901DataName dtnm = new DS901DataName();
            // One load covers every code in the list, in the database language from the
            // application settings.
            dtnm.LoadTBL_901_DataName(3, Axis.TBL010Amp[0].PatternCode, Axis.TBL010Amp[0].AmpMainID, sb.ToString(), ApplicationSettingsManager.Instance.DbLanguageCode);
            return dtnm.TBL_901_DataName;
        }

        // 各ベンダによって設定項目が異なるので，まずは戻り値で設定項目を抜き出す必要がある．
        private void ReadNameUnit()
        {
            // テーブルから名称を取得する
            var dtnm = GetNameTable();

            // 初期化
            SetTuningMode(dtnm, tbllblTuningMode, lblTuningModeTitle, "010");
            // Both tuning mode labels use the same builder, and each needs its row to exist.
            SetTuningMode(dtnm, tbllblAutoTuning, lblAutoTuningTitle, "011");

            // Besides filling the combo box, this stores the write address and data length used by
            // WriteSettingParameter.
            SetSaveParameter(dtnm, cmbSaveParam, lblSaveParam, "020");
            // Also stores the response item's address and length, and sets its input's type,
            // decimal places and limits.
            SetAutoTuningResponse(dtnm, edhiAutoTuningResponse, lblAutoTuningResponse, "021");

            // Layout is suspended while the panels are rebuilt. Clear drops the designer
            // placeholder controls.
            using (new LayoutSuspender(dMonitorControlsPanel))
            using (new LayoutSuspender(dMonitorParametersPanel))
            using (new LayoutSuspender(dSettingParametersPanel)) {
                // Removes the designer placeholders, so only rows generated from the table remain
                // in the panels.
                dMonitorParametersPanel.Controls.Clear();
                dSettingParametersPanel.Controls.Clear();
                // The query is deferred, so makeMonitorControl runs during the foreach below,
                // while layout is still suspended.
                var monitorParameterControls = from appCode in MonitorParameterAppCodes
                    select makeMonitorControl(dtnm, appCode) into ctrl
                    where ctrl != null
                    select ctrl;
                // With Dock Top, BringToFront places each new control below the ones added before,
                // so the rows appear in app code order.
                foreach (var ctl in monitorParameterControls) {
                    dMonitorParametersPanel.Controls.Add(ctl);
                    ctl.BringToFront();
                }
                var settingParameterControls = from appCode in SettingParameterAppCodes
                    select makeMonitorControl(dtnm, appCode) into ctrl
                    where ctrl != null
                    select ctrl;
                // Same ordering rule as the monitor panel: BringToFront after each Add keeps app
                // code order from top to bottom.
                foreach (var ctl in settingParameterControls) {
                    dSettingParametersPanel.Controls.Add(ctl);
                    ctl.BringToFront();
                }
            }
        }
        /// <summary>
        /// The row for strCode must exist. SetName tolerates null, but MasterCode does not.
        /// </summary>
        private void SetTuningMode(DS901DataName.TBL_901_DataNameDataTable dtnm, TableLabel tbllblTarget, Label lblTarget, string strCode)
        {
            var tbl500 = Axis.TBL500SetupApplicationAddress;
            var info = tbl500.SelectRow("152", strCode);
            
            SetName(info, dtnm, lblTarget);

            var dsAmp = new DSAmpInfo();
            // MasterCode, parsed as a short, selects which TBL_121 value list is loaded for the
            // current amp main and sub IDs.
            dsAmp.LoadTBL_121_AmpTableItemValue(Axis.TBL010Amp[0].AmpMainID, Axis.TBL010Amp[0].AmpSubID, short.Parse(info.MasterCode));

            // Rebuilds the value list as a two-column NAME/CODE table for the label's data source.
            DataTable dt = new DataTable();
            dt.Columns.Add("NAME");
            dt.Columns.Add("CODE");
            foreach (var val in dsAmp.EXT_TBL_121_AmpTableItemValue)
            {
                var dr = dt.NewRow();
                dr["NAME"] = val.TableValueNameString;
                dr["CODE"] = val.TableValue;
                dt.Rows.Add(dr);
            }

            // ReadAmpData later assigns the value read from the drive to SelectedValue, and that
            // value is matched against the CODE column.
            tbllblTarget.ValueMember = "CODE";
            tbllblTarget.NameMember = "NAME";
            tbllblTarget.DisplayValueName = false;
            tbllblTarget.DataSourceTable = dt;
        }
        /// <summary>
        /// Like SetTuningMode, the row for strCode must exist, since Address, DataLen and
        /// MasterCode are read from it.
        /// </summary>
        private void SetSaveParameter(DS901DataName.TBL_901_DataNameDataTable dtnm, ComboBox cmb, Label lblTarget, string strCode)
        {
            var tbl500 = Axis.TBL500SetupApplicationAddress;
            var info = tbl500.SelectRow("152", strCode);

            SetName(info, dtnm, lblTarget);

            // Six-digit upper-case hex, e.g. address 0x1A2B becomes "001A2B".
            strSaveParamAddress = info.Address.ToString("X6");
            // DataLen is text in the row, e.g. "2" gives a length of 2 for later writes.
            bySaveParamDatalen = byte.Parse(info.DataLen);

            var dsAmp = new DSAmpInfo();
            dsAmp.LoadTBL_121_AmpTableItemValue(Axis.TBL010Amp[0].AmpMainID, Axis.TBL010Amp[0].AmpSubID, short.Parse(info.MasterCode));

            DataTable dt = new DataTable();
            dt.Columns.Add("NAME");
            dt.Columns.Add("CODE");
            foreach (var val in dsAmp.EXT_TBL_121_AmpTableItemValue)
            {
                var dr = dt.NewRow();
                dr["NAME"] = val.TableValueNameString;
                dr["CODE"] = val.TableValue;
                dt.Rows.Add(dr);
            }

            // SelectedValue therefore holds the CODE of the chosen row, which
            // WriteSettingParameter writes as text.
            cmb.ValueMember = "CODE";
            cmb.DisplayMember = "NAME";
            cmb.DataSource         = dt;
        }
        /// <summary>
        /// Configures the numeric input from row strCode. The row's type, decimal places and limits
        /// replace the designer's 0 to 15 range.
        /// </summary>
        private void SetAutoTuningResponse(DS901DataName.TBL_901_DataNameDataTable dtnm, ExtDecimalHexaInput hex, Label lblTarget, string strCode)
        {
            var tbl500 = Axis.TBL500SetupApplicationAddress;
            var info = tbl500.SelectRow("152", strCode);

            SetName(info, dtnm, lblTarget);

            strAutoTuningResponseAddress = info.Address.ToString("X6");
            byAutoTuningResponseDatalen = byte.Parse(info.DataLen);

            bool isSigned = true;
            // Data type codes "02" and "04" are unsigned. Every other code is treated as signed.
            if (info.DataTypeCode.Equals("02") || info.DataTypeCode.Equals("04"))
            {
                isSigned = false;
            }
            // The length and sign choose the input's data type, e.g. DataLen "2" with type code
            // "02" passes 2 bytes, unsigned.
            hex.DataType = DataTypeUtil.GetDataType(int.Parse(info.DataLen), isSigned);
            // PointUnderLen, LimitUpper and LimitLower are parsed from text, so a row that holds
            // non-numeric text throws here.
            hex.DecimalPlaces = byte.Parse(info.PointUnderLen);
            hex.MaxValue = decimal.Parse(info.LimitUpper);
            hex.MinValue = decimal.Parse(info.LimitLower);
        }

        private ParamMonitorControl makeMonitorControl(DS901DataName.TBL_901_DataNameDataTable dtnm, string appCode)
        {
            var tbl500 = Axis.TBL500SetupApplicationAddress;
            var info = tbl500.SelectRow("152", appCode);
            if (info == null) {
                return null;
            }
            // Returns null when group "152" has no row for the code. The queries in ReadNameUnit
            // drop those, so missing items are skipped.
            var monitor = new ParamMonitorControl();
            // With Dock Top every row spans the panel width and the rows stack vertically.
            monitor.Dock = DockStyle.Top;
            monitor.TabStop = false;
            monitor.ParameterName = info.Symbol;
            // The unit is shown in brackets, e.g. unit "ms" gives "[ms]".
            monitor.ParameterUnit = "[" + info.Unit + "]";
            var nameRows = (DS901DataName.TBL_901_DataNameRow[])dtnm.Select(dtnm.KanriIDColumn.ColumnName + "=" + info.ParameterCode);
            // The tooltip is set only when a name row exists for the parameter code.
            if (0 < nameRows.Length) {
                monitor.ParameterNameTip = nameRows[0].NameString + "(" + info.Symbol + ")";
            }
            // Signedness comes from CommonUtil for these rows, and byte length from DataLen, e.g.
            // "4" gives 4.
            bool isSigned = CommonUtil.IsDataTypeSigned(info.DataTypeCode);
            int byteNum = int.Parse(info.DataLen);
            monitor.ParameterValueControl.DataType = DataTypeUtil.GetDataType(byteNum, isSigned);
            monitor.ParameterValueControl.UnderLen = int.Parse(info.PointUnderLen);
            // The row's limits are copied to the value control as decimals.
            monitor.ParameterValueControl.MaxValue = decimal.Parse(info.LimitUpper);
            monitor.ParameterValueControl.MinValue = decimal.Parse(info.LimitLower);
            // The row kept in Tag is what refreshMonitorParameters reads from the drive.
            monitor.Tag = info;
            return monitor;
        }
        /// <summary>
        /// Called from the monitor thread, but the whole refresh, including the drive reads, is
        /// re-invoked on the UI thread. An empty read marks that control as error and keeps its
        /// last text.
        /// </summary>
        private void refreshMonitorParameters(Control container)
        {
            // Invoke is synchronous, so the monitor thread waits until both drive reads and
            // display updates finish before it sleeps.
            if (InvokeRequired) {
                Invoke((MethodInvoker)(() => refreshMonitorParameters(container)));
                return;
            }
            // Only ParamMonitorControl children are read, and after ReadNameUnit those are the
            // rows it generated, each with a row in Tag.
            foreach (var monitor in container.Controls.OfType<ParamMonitorControl>()) {
                var val = GetValue((DSAmpInfo.TBL_500_SetupApplicationAddressRow)monitor.Tag, PriorityLevel.NonPriority);
                // On an empty result the previous text stays and only the error state is set.
                if (string.IsNullOrEmpty(val)) {
                    monitor.ParameterValueControl.IsError = true;
                } else {
                    monitor.ParameterValueControl.TextX = val;
                }
            }
        }
        /// -------------------------------------------------
        /// <summary>
        /// 通信処理の結果に従った通信を行う。
        /// </summary>
        /// <param name="row"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        /// -------------------------------------------------
        private string GetValue(DSAmpInfo.TBL_500_SetupApplicationAddressRow row, PriorityLevel level)
        {
            // The axis number is held as hex text, e.g. "0A" becomes 10.
            var request = new RequestProcess(byte.Parse(Axis.AxisNo, NumberStyles.HexNumber), level);
            // The read address is formatted with at least two hex digits, e.g. 0x5 gives "05" and
            // 0x1A2B gives "1A2B".
            request.SendService.Add(AddressParameterReadService.CreateSendServiceString(row.Address.ToString("X2"), byte.Parse(row.DataLen)));
            // Send fills in request.Result and, on success, RecvService, which are checked next.
            Send(request);
            // Callers treat an empty string as a failed read.
            if (request.Result != CommunicationResult.Success)
            {
                return string.Empty;
            }
            // The row's data length is needed to parse the read response.
            String[] result = AddressParameterReadService.ParseRecieveData(byte.Parse(row.DataLen), request.RecvService[0]);
            // Element 1 of the parsed read response is the value text.
            return result[1];
        }
        /// <summary>
        /// Reads current drive values into the controls built by ReadNameUnit, and must run after
        /// it.
        /// </summary>
        private void ReadAmpData() 
        {
            var tbl500 = Axis.TBL500SetupApplicationAddress;
            var row = tbl500.SelectRow("152", "010");
            var idx = GetValue(row, PriorityLevel.NonPriority);
            // A failed read gives an empty string, which is assigned as the selected value.
            tbllblTuningMode.SelectedValue = idx;
            row = tbl500.SelectRow("152", "011");
            idx = GetValue(row, PriorityLevel.NonPriority);
            tbllblAutoTuning.SelectedValue = idx;

            // The rows are stored in Tag before ReadSettingParameter, which reads them back from
            // Tag.
            row = tbl500.SelectRow("152", "020");
            // Tag is the only link ReadSettingParameter has to these rows, so it must be set
            // before that call.
            cmbSaveParam.Tag = row;

            row = tbl500.SelectRow("152", "021");
            edhiAutoTuningResponse.Tag = row;

            // Reads the two setting parameters into the combo box and the numeric input.
            ReadSettingParameter();
            // One refresh here fills the rows before the form is shown and before the monitor
            // thread starts.
            refreshMonitorParameters(dMonitorParametersPanel);
            refreshMonitorParameters(dSettingParametersPanel);
        }

        /// <summary>
        /// Close goes through OnClosing, which may ask for confirmation and cancel.
        /// </summary>
        private void mnuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// OnFormClosed then runs DisposeWindow, which stops both threads and sends End.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // The confirmation is asked only while the axis is connected. Declining keeps the form
            // open.
            if (Axis != null && Axis.IsConnected) {
                if (MessageManager.Show("MSG_C069", Text, new String[] {WindowName}) != DialogResult.OK){
                    e.Cancel = true;
                    return;
                }
            }

            // Reached when the axis is disconnected or the user confirms.
            base.OnClosing(e);
        }
        
        /// <summary>
        /// 終了処理
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Base handling runs first, then the threads stop, End is sent if connected, and the
            // form is disposed.
            base.OnFormClosed(e);

            DisposeWindow();
        }

        /// <summary>
        /// A disconnect stops both threads but leaves the form open. Nothing in this handler
        /// restarts them on reconnect.
        /// </summary>
        private void _axis_ConnectStateChanged(object sender, EventArgs e)
        {
            if (!Axis.IsConnected)
            {
                StopAutoTuning();
                StopMonitor();
            }
        }

        /// <summary>
        /// A failure to open the help page is logged and reported with a generic error message.
        /// </summary>
        private void mnuItemHelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                WebManager.Instance.Exce_HelpPage(this, Resources_OperatingManual.Manual_SaveAutoTuneResult);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", Text);
            }
        }

        #region スレッド
        /// -------------------------------------------------
        /// <summary>
        /// モニタ用スレッドを生成し、スレッド開始。
        /// </summary>
        /// -------------------------------------------------
        private void StartMonitor()
        {
            // モニタを開始する前にスレッド開始時のカルチャ情報をセットする。
            StopMonitor();

            // Any previous monitor thread was aborted by the StopMonitor call above, so at most
            // one runs.
            thMonitor = new Thread(new ThreadStart(MonitorAction));
            CommonUtil.SetCulture(thMonitor);
            // The thread loops in MonitorAction until the form is disposed or StopMonitor aborts
            // it.
            thMonitor.Start();
        }


        /// -------------------------------------------------
        /// <summary>
        /// モニタを停止。
        /// </summary>
        /// -------------------------------------------------
        private void StopMonitor()
        {
            // Abort raises ThreadAbortException in MonitorAction, whose catch-all ends the thread.
            // The field is cleared so StartMonitor creates a new one.
            if (thMonitor != null)
            {
                thMonitor.Abort();
                thMonitor = null;
            }
        }

        /// -------------------------------------------------
        /// <summary>
        /// モニタ処理
        /// </summary>
        /// -------------------------------------------------
        private void MonitorAction()
        {
            // Refreshes both panels every 500 ms until the form is disposed. Any exception,
            // including ThreadAbortException from StopMonitor, ends the thread quietly.
            try
            {
                // Each pass refreshes both panels through the UI thread and then sleeps, so the
                // period is 500 ms plus the time the reads take.
                while (true)
                {
                    // 終了イベント
                    if (IsDisposed) break;

                    refreshMonitorParameters(dMonitorParametersPanel);
                    refreshMonitorParameters(dSettingParametersPanel);
                 
                    // A thread sleeping here is woken by Abort from StopMonitor.
                    Thread.Sleep(MONITOR_SPAN);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region タイマ
        /// <summary>
        /// 同調タイマを開始する
        /// </summary>
        /// <param name="typ">送信区分</param>
        private AutoResetEvent eveWait;
        /// <summary>
        /// Calling again with the current type does nothing, so repeated switches to Stop from the
        /// timer thread act only once. The timer and the sending thread are created once and
        /// reused.
        /// </summary>
        private void StartAutoTuning(SendType typ) 
        {
            // A change of type, such as Continue to Stop, updates typTimer, and the running thread
            // sends the new command on its next pass.
            if (typ == typTimer) return;

            // typTimer is set before the timer and thread start, so the first pass already sends
            // the new command.
            typTimer = typ;
            if (timerAutoTuning == null)
            {
                // Created with no due time. It starts firing only at the Change call below.
                timerAutoTuning = new System.Threading.Timer(TimerTick);
            }

            if (eveWait == null)
            {
                // Starts signalled, so the first WaitOne of a new thread returns at once.
                eveWait = new AutoResetEvent(true);
            }

            // Fires every 500 ms, and each tick only releases the sending thread.
            timerAutoTuning.Change(CONTINUE_SPAN, CONTINUE_SPAN);

            // thTimer is null at first and after StopAutoTuning, so a new sending thread starts
            // then. Otherwise the running thread reads the new typTimer.
            if (thTimer == null)
            {
                thTimer = new Thread(new ThreadStart(TimerThread));
                CommonUtil.SetCulture(thTimer);
                thTimer.Start();
            }
        }

        /// <summary>
        /// 同調タイマを終了する
        /// </summary>
        private void StopAutoTuning() 
        {
            // Cleared first, so a sending loop that is not aborted (when this runs on that thread
            // itself) makes no further requests.
            typTimer = SendType.None;

            // When this runs on the sending thread, that thread is not aborted. It sees None and
            // either returns or throws on its own path.
            if (thTimer != null)
            {
                // The timer thread may call this on itself through SendMessage or its reload path,
                // and must not abort itself there.
                if (thTimer.IsAlive && thTimer != Thread.CurrentThread)
                {
                    thTimer.Abort();
                }
                // The field is cleared even when the thread was not aborted, so the next
                // StartAutoTuning starts a fresh thread.
                thTimer = null;
            }
            
            if (timerAutoTuning != null)
            {
                // Both -1 (infinite) disable the timer without disposing it, so StartAutoTuning
                // can reuse it.
                timerAutoTuning.Change(-1, -1);
            }

            if (eveWait != null)
            {
                // Releases a thread blocked in WaitOne, so it sees the cleared type at once.
                eveWait.Set();
            }
        }

        /// <summary>
        /// The current sending thread. Null before the first start and after each StopAutoTuning.
        /// </summary>
        private Thread thTimer = null;

        /// <summary>
        /// 同調タイマ動作
        /// </summary>
        /// <param name="o">null</param>
        private void TimerTick(Object o)
        {
            // Runs on a pool thread for each tick. Several Set calls before the next WaitOne
            // collapse into one wake-up of the AutoResetEvent.
            if (eveWait != null)
            {
                eveWait.Set();
            }
        }

        /// <summary>
        /// Sends the current tuning command on its own thread, so a slow exchange never overlaps
        /// the next timer tick. Each pass waits for a timer tick, a stop signal or 500 ms, sends
        /// the command held in typTimer and hands the response code to the UI thread. It ends on
        /// abort, on disposal, or after it reloads the window.
        /// </summary>
        private void TimerThread()
        {
            // Hold the command and response of the current pass.
            String[] result = null;
            SendType typ = SendType.None;

            // スレッド
            try
            {
                while (true)
                {
                    // The event starts signalled, so the first pass sends at once without waiting
                    // a full period.
                    eveWait.WaitOne(CONTINUE_SPAN, false);    // CONTINUE_SPANms間隔で継続送信。

                    // typ holds the type read for this pass. The checks below and TimerAction use
                    // it, even if another thread changes typTimer during the send.
                    typ = typTimer;
                    // A failed send throws here after SendMessage has stopped both threads, and
                    // the general catch then closes the window.
                    result = RequestAutoTuning(typTimer);
                    // Null only when typTimer is None, so a stopped timer makes no request and the
                    // loop waits again.
                    if (result == null) continue;

                    // 実行中断
                    if (typ == SendType.Stop) continue;

                    // 保存中以外
                    if (isContinueMessageShowed)
                    {
                        // Outside the save phase, anything but "00" ends tuning and starts the
                        // confirmation loop again with the retry warning.
                        switch (result[2])
                        {
                            case "00":
                                // 通常処理
                                break;
                            default:
                                // 同調を中断し、画面を読み込み直す
                                StopMonitor();
                                StopAutoTuning();
                                // LoadWindow shows dialogs, so it is posted to the UI thread. This
                                // thread then returns, because StopAutoTuning has already cleared
                                // thTimer.
                                BeginInvoke(new LoadWindowEventHandler(LoadWindow), new object[]{true});
                                return;
                        }
                    }
                    else 
                    {
                        // During the save phase "05" (save done) is also normal. Any other code
                        // switches the command to a forced end.
                        switch (result[2])
                        {
                            case "00":
                            case "05":
                                // 通常処理
                                break;
                            default: 
                                // 異常応答 - 同調を強制終了する
                                StartAutoTuning(SendType.Stop);
                                break;
                        }
                    }

                    // Posted so the result handlers touch controls only on the UI thread. typ is
                    // the command read at the top of this pass.
                    BeginInvoke(new TimerActionHandler(TimerAction), new object[]{typ, result[2]});
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch
            {
                // Any other failure, including a send error thrown by RequestAutoTuning, closes
                // the window.
                DisposeWindow();
            }
        }

        /// <summary>
        /// Runs on the UI thread with the type and code posted by TimerThread. Only Continue
        /// responses are acted on, and every other type is ignored.
        /// </summary>
        private void TimerAction(SendType type, String code) 
        {
            switch (type)
            {
                case SendType.Continue:
                    // The save phase flag picks the handler. Outside the save phase,
                    // ContinueResultAction is an empty virtual hook here.
                    if (isContinueMessageShowed) 
                    {
                        ContinueResultAction(code);
                    }
                    else 
                    {
                        ContinueResultActionSave(code);
                    }
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// 同調時継続確認処理の結果。
        /// </summary>
        /// <param name="code">レスポンスコード</param>
        protected virtual void ContinueResultActionSave(String code)
        {
            // Runs on the UI thread for Continue responses while the save phase flag is false.
            switch (code)
            {
                case "00":
                    // 保存中
                    break;
                // "05" is acted on only while the save phase flag is still false. Setting it back
                // to true in finishSaveTuning returns the loop to normal checks and enables Save
                // again.
                case "05":
                    // 保存完了
                    if (!isContinueMessageShowed)
                    {
                        // The order matters: the flag returns the loop to normal checks, the
                        // setting panel shows the saved values, and then Save is enabled again.
                        Action finishSaveTuning = () => {
                            isContinueMessageShowed = true;
                            refreshMonitorParameters(dSettingParametersPanel);
                            btnSave.Enabled = true;
                        };
                        // Only when the option row "025" exists, its panel is shown and the box is
                        // checked. Otherwise the save finishes at once.
                        if (dOptionPanel.Visible && dOptTuningModeManual.Checked
                            && tuneModeManualInfo != null) {

                            // 同調モードを手動モードにしているとき
                            // またなぜか３割増で長くつづいてしまうため
                            // UIスレッドの邪魔にならないようにして
                            // ゲイン更新が終わって安定してから
                            // 同調モードを手動に戻す
                            ThreadPool.QueueUserWorkItem(_ => {
                                // Runs on a pool thread so the 1000 ms wait and the parameter
                                // write never block the UI thread. The save phase flag stays false
                                // until finishSaveTuning runs.
                                Thread.Sleep(TuningModeFixedWaitTime);
                                // Writes the manual value to the row "025" parameter through
                                // AxisUtils, directly and not through this form's request path.
                                AxisUtils.WriteParameterValue(AxisNo, tuneModeManualInfo, TuningModeFixedManualValue);
                                // The form may be closed during the wait, and BeginInvoke then
                                // throws. That case is ignored.
                                try {
                                    BeginInvoke((MethodInvoker)(() => finishSaveTuning()));
                                } catch {}
                            });
                        } else {
                            // Already on the UI thread through TimerAction, so the save finishes
                            // at once.
                            finishSaveTuning();
                        }
                    }
                    break;
                default:
                    // Any other code during saving shows the warning once and closes the window.
                    // Setting the flag first keeps later responses from showing it again.
                    if (false == isContinueMessageShowed) {
                        isContinueMessageShowed = true;
                        MessageManager.Show("MSG_W063", Text,
                                            new String[] {
                                                WindowName,
                                                MessageManager.GetMessage("MSG_04130_S001"), // 保存中
                                            });
                        // DisposeWindow stops both threads and sends End if still connected.
                        DisposeWindow();
                    }
                    break;
            }
        }

        /// <summary>
        /// 同調時継続確認処理の結果。
        /// </summary>
        /// <param name="code">レスポンスコード</param>
        protected virtual void ContinueResultAction(String code)
        {
        }

        /// <summary>
        /// 同調要求送信並びに受信データ解析し転送
        /// </summary>
        /// <param name="typ">種類</param>
        /// <returns>戻り配列</returns>
        private String[] RequestAutoTuning(SendType typ)
        {
            // The tuning type is always GAIN_CHANGE. Only the request code depends on typ.
            TestOperationTuningService.TestOperationTuningType type = TestOperationTuningService.TestOperationTuningType.AutoTuningResultSave;
            // A SendType not listed below keeps Code_00, the same code End sends.
            TestOperationTuningService.RequestCode code = TestOperationTuningService.RequestCode.Code_00;
            switch (typ)
            {
                case SendType.End:      code = TestOperationTuningService.RequestCode.Code_00; break;
                case SendType.Ready:    code = TestOperationTuningService.RequestCode.Code_01;      break;
                case SendType.Action:   code = TestOperationTuningService.RequestCode.Code_04;         break;
                case SendType.Continue: code = TestOperationTuningService.RequestCode.Code_06;        break;
                case SendType.Stop:     code = TestOperationTuningService.RequestCode.Code_07;      break;
                // None sends nothing and returns null, and TimerThread skips it.
                case SendType.None: return null;
                default: break;
            }

            // Tuning commands go out at High priority. Value reads use Monitoring.
            var request = new RequestProcess(byte.Parse(Axis.AxisNo, NumberStyles.HexNumber), PriorityLevel.Priority);
            // One service per request. Every tuning command uses the AutoTuningResultSave type.
            request.SendService.Add(TestOperationTuningService.CreateSendServiceString(type, code));

            // 送信に成功したとき
            if (SendMessage(request))
            {
                // Callers read element 2 of the parsed array as the response code.
                return TestOperationTuningService.ParseRecieveData(request.RecvService[0]);
            }
            
            // A plain Exception marks a failed exchange. Every caller catches it and closes or
            // abandons the window, and both threads are already stopped by SendMessage.
            throw new Exception();
        }

        /// <summary>
        /// メッセージの送信処理
        /// </summary>
        /// <param name="req">プロセスデータ</param>
        /// <returns></returns>
        private bool SendMessage(RequestProcess req)
        {
            // Returns true only for CommunicationResult.Success.
            Send(req);
            if (req.Result == CommunicationResult.Success)
            {
                return true;
            }

            // A failed exchange ends monitoring and the tuning loop before the caller reacts.
            StopMonitor();
            StopAutoTuning();
            return false;
        }
        #endregion

        #region イベント
        /// <summary>
        /// 同調結果を保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(Object sender, EventArgs e)
        {
            // タイマ停止
            StopAutoTuning();

            // 保存ボタンを押下した時は「アクション」コマンドを送信する。
            // note : ノンMのビットは必ず保存を行う値なので何も設定せずに送信する
            try 
            {
                // The sending thread was stopped first, so this Action exchange cannot interleave
                // with a Continue sent by the timer.
                String[] result = RequestAutoTuning(SendType.Action);

                // 戻り値を判断し通信失敗もしくは同調失敗
                switch (result[2]) 
                {
                    // "00" starts the save phase: Save is disabled and the flag goes false until
                    // the drive reports "05" or an error.
                    case "00": 
                        // 継続フラグ初期化
                        btnSave.Enabled  = false;
                        isContinueMessageShowed = false;

                        // タイマスタート（同調継続し、継続確認処理を行う）
                        StartAutoTuning(SendType.Continue);
                        // A new sending thread starts, because StopAutoTuning above cleared
                        // thTimer.
                        break;
                    // Unlike the Ready check in LoadWindow, where these codes count as accepted,
                    // they are failures for Action.
                    case "01":
                    case "07":
                    case "08":
                    case "09":
                    // Every other code ends monitoring and reruns the confirmation loop with the
                    // retry warning.
                    default:
                        // 失敗
                        StopMonitor();
                        // Already on the UI thread, so Invoke runs LoadWindow directly. If it
                        // succeeds, it restarts both threads itself.
                        Invoke(new LoadWindowEventHandler(LoadWindow), new object[]{true});
                        break;
                }    
            } 
            catch
            {
                // A send failure throws from RequestAutoTuning. Threads are already stopped by
                // then, and the window closes.
                DisposeWindow();
            }
        }
        /// <summary>
        /// 設定ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(Object sender, EventArgs e)
        {
            // The work is in a virtual method, so derived forms can change what Set enables.
            OnSetButtonClick();
        }
        /// <summary>
        /// Unlocks both setting inputs and the commit and cancel buttons, and disables Set until
        /// OnSettingEnd restores it.
        /// </summary>
        protected virtual void OnSetButtonClick()
        {
            cmbSaveParam.Enabled   = true;
            edhiAutoTuningResponse.ReadOnly = false;
            btnInputCommit.Enabled = true;
            btnInputCanncel.Enabled   = true;
            btnSet.Enabled   = false;
        }

        /// <summary>
        /// Commit and cancel share this handler, and sender tells them apart.
        /// </summary>
        private void btnInputCommitCancel_Click(object sender, System.EventArgs e)
        {
            if (sender == btnInputCommit)
            {
                // Only commit is validated. Cancel always ends editing.
                if (cmbSaveParam.IsError || edhiAutoTuningResponse.IsError)
                {
                    //入力エラー
                    MessageManager.Show("MSG_W311", Text, new String[] {  grpCondition.Text });
                    return;
                }
            }
            // Reached on cancel, or on commit when both inputs are valid.
            OnSettingEnd(sender);
        }

        private void OnSettingEnd(object sender)
        {
            // Only commit writes to the drive.
            if (sender == btnInputCommit)
            {
                // A failed write leaves the inputs editable and skips the re-read.
                if (!WriteSettingParameter()) return;
            }

            // After commit or cancel, the inputs show the values read back from the drive, not
            // what was typed.
            ReadSettingParameter();

            // Restores the read-only state that OnSetButtonClick changed.
            btnSet.Enabled = true;
            btnSet.Focus();
            cmbSaveParam.Enabled = false;
            edhiAutoTuningResponse.ReadOnly = true;
            btnInputCommit.Enabled = false;
            btnInputCanncel.Enabled = false;
        }

        /// <summary>
        /// Writes the combo value to the save parameter address, then the response value to its
        /// address. Returns true when every attempted write succeeded or both were skipped.
        /// </summary>
        private bool WriteSettingParameter()
        {
            // An input in error is not written. If the first write fails, the second is not
            // attempted.
            if (!cmbSaveParam.IsError)
            {
                // Built without a priority argument, unlike the reads and tuning commands.
                var saveParamRequest = new RequestProcess(byte.Parse(Axis.AxisNo, NumberStyles.HexNumber));
                // SelectedValue is the CODE of the chosen combo row, sent as text with the stored
                // length.
                saveParamRequest.SendService.Add(AddressParameterWriteService.CreateSendServiceString(strSaveParamAddress, bySaveParamDatalen, cmbSaveParam.SelectedValue.ToString()));
                Send(saveParamRequest);
                if (saveParamRequest.Result != CommunicationResult.Success)
                {
                    //送信エラー
                    MessageManager.Show("MSG_04130_W001", Text);
                    return false;
                }
            }

            // 覚え書き
            // IsError は次の場合 true になります
            // - 数値が範囲外
            // - 数値を全く入力していない
            // users should not be able to input out of range
            if (!edhiAutoTuningResponse.IsError)
            {
                var responseRequest = new RequestProcess(byte.Parse(Axis.AxisNo, NumberStyles.HexNumber));
                // TextX, the input's text form of the value, is sent with the response item's
                // stored length.
                responseRequest.SendService.Add(AddressParameterWriteService.CreateSendServiceString(strAutoTuningResponseAddress, byAutoTuningResponseDatalen, edhiAutoTuningResponse.TextX));
                Send(responseRequest);
                if (responseRequest.Result != CommunicationResult.Success)
                {
                    //送信エラー
                    MessageManager.Show("MSG_04130_W001", Text);
                    return false;
                }
            }
            // Also true when both inputs were in error and nothing was written.
            return true;
        }

        private void ReadSettingParameter()
        {
            // Tag is set in ReadAmpData, so this method must not run before it.
            var row = (DSAmpInfo.TBL_500_SetupApplicationAddressRow)cmbSaveParam.Tag;
            var val = GetValue(row, PriorityLevel.NonPriority);
            // A failed read assigns an empty string to the combo box.
            cmbSaveParam.SelectedValue = val;

            row = (DSAmpInfo.TBL_500_SetupApplicationAddressRow)edhiAutoTuningResponse.Tag;
            val = GetValue(row, PriorityLevel.NonPriority);
            // On a failed read the response input is marked as error and keeps its previous value.
            // The combo box has already been given the empty result.
            if (val.Length < 1)
            {
                edhiAutoTuningResponse.IsError = true;
                return;
            }
            // Same sign rule as SetAutoTuningResponse: only type codes "02" and "04" are unsigned.
            bool isSigned = true;
            if (row.DataTypeCode.Equals("02") || row.DataTypeCode.Equals("04"))
            {
                isSigned = false;
            }
            // The read text is converted with the row's decimal places and sign before it is
            // shown.
            edhiAutoTuningResponse.Value = ConvertUtil.ToNumber(val, byte.Parse(row.PointUnderLen), isSigned);
        }
        #endregion

        #region コンポーネント デザイナ生成コード

        /// <summary>
        /// Releases the designer component container, then lets the base form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The dDesignDummy rows and the 0 to 15 input range are
        /// replaced at load by ReadNameUnit and SetAutoTuningResponse, and the manual-mode option
        /// starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS04130));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbllblAutoTuning = new CalvaVik.SetupSystem.SS00020.TableLabel();
            this.tbllblTuningMode = new CalvaVik.SetupSystem.SS00020.TableLabel();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.lblAutoTuningTitle = new System.Windows.Forms.Label();
            this.lblTuningModeTitle = new System.Windows.Forms.Label();
            this.grpCondition = new System.Windows.Forms.GroupBox();
            this.edhiAutoTuningResponse = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.cmbSaveParam = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.lblAutoTuningResponse = new System.Windows.Forms.Label();
            this.lblSaveParam = new System.Windows.Forms.Label();
            this.btnInputCanncel = new System.Windows.Forms.Button();
            this.btnInputCommit = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dMonitorParametersPanel = new System.Windows.Forms.Panel();
            this.dDesignDummyMonitorParam6 = new ParamMonitorControl();
            this.dDesignDummyMonitorParam5 = new ParamMonitorControl();
            this.dDesignDummyMonitorParam4 = new ParamMonitorControl();
            this.dDesignDummyMonitorParam3 = new ParamMonitorControl();
            this.dDesignDummyMonitorParam2 = new ParamMonitorControl();
            this.dDesignDummyMonitorParam1 = new ParamMonitorControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dSettingParametersPanel = new System.Windows.Forms.Panel();
            this.dDesignDummySettingParam6 = new ParamMonitorControl();
            this.dDesignDummySettingParam5 = new ParamMonitorControl();
            this.dDesignDummySettingParam4 = new ParamMonitorControl();
            this.dDesignDummySettingParam3 = new ParamMonitorControl();
            this.dDesignDummySettingParam2 = new ParamMonitorControl();
            this.dDesignDummySettingParam1 = new ParamMonitorControl();
            this.dExplain = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.mnuMain = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.mnuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemHelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.stateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dMonitorControlsPanel = new System.Windows.Forms.Panel();
            this.dExplainPanel = new System.Windows.Forms.Panel();
            this.dSettingControlsPanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dOptionPanel = new System.Windows.Forms.Panel();
            this.dOptionGroup = new System.Windows.Forms.GroupBox();
            this.dOptTuningModeManual = new System.Windows.Forms.CheckBox();
            this.dExplainControlPanel = new System.Windows.Forms.Panel();
            this.dExplainShow = new System.Windows.Forms.CheckBox();
            this.pnlBase.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpCondition.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.dMonitorParametersPanel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.dSettingParametersPanel.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.dMonitorControlsPanel.SuspendLayout();
            this.dExplainPanel.SuspendLayout();
            this.dSettingControlsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.dOptionPanel.SuspendLayout();
            this.dOptionGroup.SuspendLayout();
            this.dExplainControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbllblAutoTuning);
            this.groupBox1.Controls.Add(this.tbllblTuningMode);
            this.groupBox1.Controls.Add(this.label50);
            this.groupBox1.Controls.Add(this.label49);
            this.groupBox1.Controls.Add(this.lblAutoTuningTitle);
            this.groupBox1.Controls.Add(this.lblTuningModeTitle);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tbllblAutoTuning
            // 
            this.tbllblAutoTuning.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbllblAutoTuning.DataSourceTable = null;
            this.tbllblAutoTuning.DisplayValueName = true;
            resources.ApplyResources(this.tbllblAutoTuning, "tbllblAutoTuning");
            this.tbllblAutoTuning.Name = "tbllblAutoTuning";
            this.tbllblAutoTuning.NameMember = "";
            this.tbllblAutoTuning.SelectedValue = null;
            this.tbllblAutoTuning.ValueMember = "";
            // 
            // tbllblTuningMode
            // 
            this.tbllblTuningMode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbllblTuningMode.DataSourceTable = null;
            this.tbllblTuningMode.DisplayValueName = true;
            resources.ApplyResources(this.tbllblTuningMode, "tbllblTuningMode");
            this.tbllblTuningMode.Name = "tbllblTuningMode";
            this.tbllblTuningMode.NameMember = "";
            this.tbllblTuningMode.SelectedValue = null;
            this.tbllblTuningMode.ValueMember = "";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // lblAutoTuningTitle
            // 
            resources.ApplyResources(this.lblAutoTuningTitle, "lblAutoTuningTitle");
            this.lblAutoTuningTitle.Name = "lblAutoTuningTitle";
            // 
            // lblTuningModeTitle
            // 
            resources.ApplyResources(this.lblTuningModeTitle, "lblTuningModeTitle");
            this.lblTuningModeTitle.Name = "lblTuningModeTitle";
            // 
            // grpCondition
            // 
            this.grpCondition.Controls.Add(this.edhiAutoTuningResponse);
            this.grpCondition.Controls.Add(this.cmbSaveParam);
            this.grpCondition.Controls.Add(this.label52);
            this.grpCondition.Controls.Add(this.label51);
            this.grpCondition.Controls.Add(this.lblAutoTuningResponse);
            this.grpCondition.Controls.Add(this.lblSaveParam);
            this.grpCondition.Controls.Add(this.btnInputCanncel);
            this.grpCondition.Controls.Add(this.btnInputCommit);
            this.grpCondition.Controls.Add(this.btnSet);
            resources.ApplyResources(this.grpCondition, "grpCondition");
            this.grpCondition.Name = "grpCondition";
            this.grpCondition.TabStop = false;
            // 
            // edhiAutoTuningResponse
            // 
            this.edhiAutoTuningResponse.AllowsReadOnlyUpDown = false;
            this.edhiAutoTuningResponse.BackColor = System.Drawing.SystemColors.Control;
            this.edhiAutoTuningResponse.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.edhiAutoTuningResponse.DecimalPlaces = 0;
            this.edhiAutoTuningResponse.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.edhiAutoTuningResponse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.edhiAutoTuningResponse.HexaZeroPadding = true;
            this.edhiAutoTuningResponse.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edhiAutoTuningResponse.InputBackColor = System.Drawing.SystemColors.Control;
            this.edhiAutoTuningResponse.IsError = false;
            resources.ApplyResources(this.edhiAutoTuningResponse, "edhiAutoTuningResponse");
            this.edhiAutoTuningResponse.MaxValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.edhiAutoTuningResponse.MaxValueHex = "F";
            this.edhiAutoTuningResponse.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edhiAutoTuningResponse.MinValueHex = "0";
            this.edhiAutoTuningResponse.Name = "edhiAutoTuningResponse";
            this.edhiAutoTuningResponse.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edhiAutoTuningResponse.ReadOnly = true;
            this.edhiAutoTuningResponse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edhiAutoTuningResponse.TextX = "00000000";
            this.edhiAutoTuningResponse.ThousandsSeparator = false;
            this.edhiAutoTuningResponse.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // cmbSaveParam
            // 
            this.cmbSaveParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbSaveParam, "cmbSaveParam");
            this.cmbSaveParam.FormattingEnabled = true;
            this.cmbSaveParam.IsError = false;
            this.cmbSaveParam.Name = "cmbSaveParam";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // lblAutoTuningResponse
            // 
            resources.ApplyResources(this.lblAutoTuningResponse, "lblAutoTuningResponse");
            this.lblAutoTuningResponse.Name = "lblAutoTuningResponse";
            // 
            // lblSaveParam
            // 
            resources.ApplyResources(this.lblSaveParam, "lblSaveParam");
            this.lblSaveParam.Name = "lblSaveParam";
            // 
            // btnInputCanncel
            // 
            resources.ApplyResources(this.btnInputCanncel, "btnInputCanncel");
            this.btnInputCanncel.Name = "btnInputCanncel";
            this.btnInputCanncel.UseVisualStyleBackColor = true;
            this.btnInputCanncel.Click += new System.EventHandler(this.btnInputCommitCancel_Click);
            // 
            // btnInputCommit
            // 
            resources.ApplyResources(this.btnInputCommit, "btnInputCommit");
            this.btnInputCommit.Name = "btnInputCommit";
            this.btnInputCommit.UseVisualStyleBackColor = true;
            this.btnInputCommit.Click += new System.EventHandler(this.btnInputCommitCancel_Click);
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.dMonitorParametersPanel);
            this.groupBox3.MinimumSize = new System.Drawing.Size(283, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // dMonitorParametersPanel
            // 
            resources.ApplyResources(this.dMonitorParametersPanel, "dMonitorParametersPanel");
            this.dMonitorParametersPanel.Controls.Add(this.dDesignDummyMonitorParam6);
            this.dMonitorParametersPanel.Controls.Add(this.dDesignDummyMonitorParam5);
            this.dMonitorParametersPanel.Controls.Add(this.dDesignDummyMonitorParam4);
            this.dMonitorParametersPanel.Controls.Add(this.dDesignDummyMonitorParam3);
            this.dMonitorParametersPanel.Controls.Add(this.dDesignDummyMonitorParam2);
            this.dMonitorParametersPanel.Controls.Add(this.dDesignDummyMonitorParam1);
            this.dMonitorParametersPanel.Name = "dMonitorParametersPanel";
            // 
            // dDesignDummyMonitorParam6
            // 
            resources.ApplyResources(this.dDesignDummyMonitorParam6, "dDesignDummyMonitorParam6");
            this.dDesignDummyMonitorParam6.Name = "dDesignDummyMonitorParam6";
            // 
            // dDesignDummyMonitorParam5
            // 
            resources.ApplyResources(this.dDesignDummyMonitorParam5, "dDesignDummyMonitorParam5");
            this.dDesignDummyMonitorParam5.Name = "dDesignDummyMonitorParam5";
            // 
            // dDesignDummyMonitorParam4
            // 
            resources.ApplyResources(this.dDesignDummyMonitorParam4, "dDesignDummyMonitorParam4");
            this.dDesignDummyMonitorParam4.Name = "dDesignDummyMonitorParam4";
            // 
            // dDesignDummyMonitorParam3
            // 
            resources.ApplyResources(this.dDesignDummyMonitorParam3, "dDesignDummyMonitorParam3");
            this.dDesignDummyMonitorParam3.Name = "dDesignDummyMonitorParam3";
            // 
            // dDesignDummyMonitorParam2
            // 
            resources.ApplyResources(this.dDesignDummyMonitorParam2, "dDesignDummyMonitorParam2");
            this.dDesignDummyMonitorParam2.Name = "dDesignDummyMonitorParam2";
            // 
            // dDesignDummyMonitorParam1
            // 
            resources.ApplyResources(this.dDesignDummyMonitorParam1, "dDesignDummyMonitorParam1");
            this.dDesignDummyMonitorParam1.Name = "dDesignDummyMonitorParam1";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.dSettingParametersPanel);
            this.groupBox4.MinimumSize = new System.Drawing.Size(294, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // dSettingParametersPanel
            // 
            resources.ApplyResources(this.dSettingParametersPanel, "dSettingParametersPanel");
            this.dSettingParametersPanel.Controls.Add(this.dDesignDummySettingParam6);
            this.dSettingParametersPanel.Controls.Add(this.dDesignDummySettingParam5);
            this.dSettingParametersPanel.Controls.Add(this.dDesignDummySettingParam4);
            this.dSettingParametersPanel.Controls.Add(this.dDesignDummySettingParam3);
            this.dSettingParametersPanel.Controls.Add(this.dDesignDummySettingParam2);
            this.dSettingParametersPanel.Controls.Add(this.dDesignDummySettingParam1);
            this.dSettingParametersPanel.Name = "dSettingParametersPanel";
            // 
            // dDesignDummySettingParam6
            // 
            resources.ApplyResources(this.dDesignDummySettingParam6, "dDesignDummySettingParam6");
            this.dDesignDummySettingParam6.Name = "dDesignDummySettingParam6";
            // 
            // dDesignDummySettingParam5
            // 
            resources.ApplyResources(this.dDesignDummySettingParam5, "dDesignDummySettingParam5");
            this.dDesignDummySettingParam5.Name = "dDesignDummySettingParam5";
            // 
            // dDesignDummySettingParam4
            // 
            resources.ApplyResources(this.dDesignDummySettingParam4, "dDesignDummySettingParam4");
            this.dDesignDummySettingParam4.Name = "dDesignDummySettingParam4";
            // 
            // dDesignDummySettingParam3
            // 
            resources.ApplyResources(this.dDesignDummySettingParam3, "dDesignDummySettingParam3");
            this.dDesignDummySettingParam3.Name = "dDesignDummySettingParam3";
            // 
            // dDesignDummySettingParam2
            // 
            resources.ApplyResources(this.dDesignDummySettingParam2, "dDesignDummySettingParam2");
            this.dDesignDummySettingParam2.Name = "dDesignDummySettingParam2";
            // 
            // dDesignDummySettingParam1
            // 
            resources.ApplyResources(this.dDesignDummySettingParam1, "dDesignDummySettingParam1");
            this.dDesignDummySettingParam1.Name = "dDesignDummySettingParam1";
            // 
            // dExplain
            // 
            resources.ApplyResources(this.dExplain, "dExplain");
            this.dExplain.Name = "dExplain";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // mnuMain
            // 
            this.mnuMain.AllowMerge = false;
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemFile,
            this.mnuItemHelp});
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.Name = "mnuMain";
            // 
            // mnuItemFile
            // 
            this.mnuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemClose});
            this.mnuItemFile.Name = "mnuItemFile";
            resources.ApplyResources(this.mnuItemFile, "mnuItemFile");
            // 
            // mnuItemClose
            // 
            this.mnuItemClose.Name = "mnuItemClose";
            resources.ApplyResources(this.mnuItemClose, "mnuItemClose");
            this.mnuItemClose.Click += new System.EventHandler(this.mnuItemClose_Click);
            // 
            // mnuItemHelp
            // 
            this.mnuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemHelpManual});
            this.mnuItemHelp.Name = "mnuItemHelp";
            resources.ApplyResources(this.mnuItemHelp, "mnuItemHelp");
            // 
            // mnuItemHelpManual
            // 
            this.mnuItemHelpManual.Image = global::CalvaVik.SetupSystem.SS04130.Properties.Resources.ToolIcon_HelpManual;
            this.mnuItemHelpManual.Name = "mnuItemHelpManual";
            resources.ApplyResources(this.mnuItemHelpManual, "mnuItemHelpManual");
            this.mnuItemHelpManual.Click += new System.EventHandler(this.mnuItemHelpManual_Click);
            // 
            // statusbar
            // 
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stateLabel});
            resources.ApplyResources(this.statusbar, "statusbar");
            this.statusbar.Name = "statusbar";
            this.statusbar.SizingGrip = false;
            // 
            // stateLabel
            // 
            this.stateLabel.Name = "stateLabel";
            resources.ApplyResources(this.stateLabel, "stateLabel");
            // 
            // dMonitorControlsPanel
            // 
            resources.ApplyResources(this.dMonitorControlsPanel, "dMonitorControlsPanel");
            this.dMonitorControlsPanel.Controls.Add(this.btnSave);
            this.dMonitorControlsPanel.Controls.Add(this.groupBox3);
            this.dMonitorControlsPanel.Controls.Add(this.groupBox4);
            this.dMonitorControlsPanel.Name = "dMonitorControlsPanel";
            // 
            // dExplainPanel
            // 
            resources.ApplyResources(this.dExplainPanel, "dExplainPanel");
            this.dExplainPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dExplainPanel.Controls.Add(this.dExplain);
            this.dExplainPanel.Name = "dExplainPanel";
            // 
            // dSettingControlsPanel
            // 
            this.dSettingControlsPanel.Controls.Add(this.pictureBox1);
            this.dSettingControlsPanel.Controls.Add(this.label2);
            this.dSettingControlsPanel.Controls.Add(this.groupBox1);
            this.dSettingControlsPanel.Controls.Add(this.grpCondition);
            resources.ApplyResources(this.dSettingControlsPanel, "dSettingControlsPanel");
            this.dSettingControlsPanel.Name = "dSettingControlsPanel";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CalvaVik.SetupSystem.SS04130.Properties.Resources.AttentionIcon;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // dOptionPanel
            // 
            this.dOptionPanel.Controls.Add(this.dOptionGroup);
            resources.ApplyResources(this.dOptionPanel, "dOptionPanel");
            this.dOptionPanel.Name = "dOptionPanel";
            // 
            // dOptionGroup
            // 
            this.dOptionGroup.Controls.Add(this.dOptTuningModeManual);
            resources.ApplyResources(this.dOptionGroup, "dOptionGroup");
            this.dOptionGroup.Name = "dOptionGroup";
            this.dOptionGroup.TabStop = false;
            // 
            // dOptTuningModeManual
            // 
            resources.ApplyResources(this.dOptTuningModeManual, "dOptTuningModeManual");
            this.dOptTuningModeManual.Checked = true;
            this.dOptTuningModeManual.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dOptTuningModeManual.Name = "dOptTuningModeManual";
            this.dOptTuningModeManual.UseVisualStyleBackColor = true;
            // 
            // dExplainControlPanel
            // 
            this.dExplainControlPanel.Controls.Add(this.dExplainShow);
            resources.ApplyResources(this.dExplainControlPanel, "dExplainControlPanel");
            this.dExplainControlPanel.Name = "dExplainControlPanel";
            // 
            // dExplainShow
            // 
            resources.ApplyResources(this.dExplainShow, "dExplainShow");
            this.dExplainShow.Name = "dExplainShow";
            this.dExplainShow.UseVisualStyleBackColor = true;
            // 
            // FrmSS04130
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dExplainPanel);
            this.Controls.Add(this.statusbar);
            this.Controls.Add(this.dExplainControlPanel);
            this.Controls.Add(this.dOptionPanel);
            this.Controls.Add(this.dMonitorControlsPanel);
            this.Controls.Add(this.dSettingControlsPanel);
            this.Controls.Add(this.mnuMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.mnuMain;
            this.MaximizeBox = false;
            this.Name = "FrmSS04130";
            this.Controls.SetChildIndex(this.mnuMain, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.dSettingControlsPanel, 0);
            this.Controls.SetChildIndex(this.dMonitorControlsPanel, 0);
            this.Controls.SetChildIndex(this.dOptionPanel, 0);
            this.Controls.SetChildIndex(this.dExplainControlPanel, 0);
            this.Controls.SetChildIndex(this.statusbar, 0);
            this.Controls.SetChildIndex(this.dExplainPanel, 0);
            this.pnlBase.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpCondition.ResumeLayout(false);
            this.grpCondition.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.dMonitorParametersPanel.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.dSettingParametersPanel.ResumeLayout(false);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.dMonitorControlsPanel.ResumeLayout(false);
            this.dMonitorControlsPanel.PerformLayout();
            this.dExplainPanel.ResumeLayout(false);
            this.dExplainPanel.PerformLayout();
            this.dSettingControlsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.dOptionPanel.ResumeLayout(false);
            this.dOptionGroup.ResumeLayout(false);
            this.dOptionGroup.PerformLayout();
            this.dExplainControlPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Holds designer components and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label dExplain;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox grpCondition;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblAutoTuningTitle;
        private System.Windows.Forms.Label lblTuningModeTitle;
        private System.Windows.Forms.Label lblAutoTuningResponse;
        private System.Windows.Forms.Label lblSaveParam;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile;
        private System.Windows.Forms.ToolStripMenuItem mnuItemClose;
        private System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripStatusLabel stateLabel;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        /// <summary>
        /// Bound to the row "020" value list. Editable only between Set and commit or cancel.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList cmbSaveParam;
        /// <summary>
        /// Range and type come from row "021" at load. Read-only except while editing.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput edhiAutoTuningResponse;
        /// <summary>
        /// Show the names of the values read from rows "010" and "011".
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.TableLabel tbllblTuningMode;
        private CalvaVik.SetupSystem.SS00020.TableLabel tbllblAutoTuning;
        private System.Windows.Forms.Button btnInputCanncel;
        private System.Windows.Forms.Button btnInputCommit;
        /// <summary>
        /// Its layout is suspended while the monitor rows are rebuilt.
        /// </summary>
        private System.Windows.Forms.Panel dMonitorControlsPanel;
        /// <summary>
        /// Its height is removed from the form when the explanation is hidden.
        /// </summary>
        private System.Windows.Forms.Panel dExplainPanel;
        private System.Windows.Forms.Panel dMonitorParametersPanel;
        private System.Windows.Forms.Panel dSettingControlsPanel;
        /// <summary>
        /// Design-time placeholders, removed by Controls.Clear in ReadNameUnit before the generated
        /// rows are added.
        /// </summary>
        private ParamMonitorControl dDesignDummyMonitorParam6;
        private ParamMonitorControl dDesignDummyMonitorParam5;
        private ParamMonitorControl dDesignDummyMonitorParam4;
        private ParamMonitorControl dDesignDummyMonitorParam3;
        private ParamMonitorControl dDesignDummyMonitorParam2;
        private ParamMonitorControl dDesignDummyMonitorParam1;
        private System.Windows.Forms.Panel dSettingParametersPanel;
        private ParamMonitorControl dDesignDummySettingParam6;
        private ParamMonitorControl dDesignDummySettingParam5;
        private ParamMonitorControl dDesignDummySettingParam4;
        private ParamMonitorControl dDesignDummySettingParam3;
        private ParamMonitorControl dDesignDummySettingParam2;
        private ParamMonitorControl dDesignDummySettingParam1;
        /// <summary>
        /// Visible only when row "025" exists.
        /// </summary>
        private System.Windows.Forms.Panel dOptionPanel;
        private System.Windows.Forms.Panel dExplainControlPanel;
        /// <summary>
        /// When checked and visible, the manual tuning mode value is written after a save
        /// completes.
        /// </summary>
        private System.Windows.Forms.CheckBox dOptTuningModeManual;
        /// <summary>
        /// Toggles the explanation panel through updateExplainShow.
        /// </summary>
        private System.Windows.Forms.CheckBox dExplainShow;
        private System.Windows.Forms.GroupBox dOptionGroup;
        private System.Windows.Forms.ToolStripMenuItem mnuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuItemHelpManual;

        #endregion
    }
}
