/*
 * Runs the main window's lifecycle, from start-up to shutdown. The constructor creates the
 * application settings, stops the process if no default operation level exists, opens the database
 * file read-only (kept until OnClosed), then sets the culture, builds the designer controls and
 * the function manager, and subscribes to the manager's events. OnLoad wires the axis selector's
 * images and the menu handlers, then restores the window placement. OnShown closes the splash form
 * and runs start-up; if no project ends up open, it closes the form. OnClosing and OnClosed close
 * child functions, confirm saving, release the database, unhook events, disconnect axes and store
 * the window bounds in the settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Threading;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS01000;
using CalvaVik.SetupSystem.SS01000.Properties;


namespace CalvaVik.SetupSystem.SS01000 {
    /// <summary>
    /// メイン画面用クラス
    /// </summary>
    public partial class FrmMain : Form {
        #region フィールド

        /// <summary>機能メニュー項目(左メニュー)</summary>
        private List<FuncMenuItem> mSideMenuItems = new List<FuncMenuItem>();
        #endregion

        #region コンストラクタ

        /// <summary>
        /// フォームのデフォルトのインスタンスを初期化します。
        /// </summary>
        public FrmMain(Form frmLoading) {
            // Fetched before the try block so the warning and error messages raised inside it
            // already have a caption; it is read again after InitializeComponent.
            mApplicationName = ApplicationResourceManager.GetString("SS00000_000");


            // Shows a warning whenever the settings manager raises ErrorUserDatabase. It is
            // attached only around Create and removed in the finally block, so later raises of
            // that event show nothing from this form.
            EventHandler<ApplicationSettingsManager.ErroUserDatabaseEventArgs> handler
                = (s, a) => System.Windows.Forms.MessageBox.Show(Resources.Msg_ErrorUserDatabase, mApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            try {
                ApplicationSettingsManager.ErrorUserDatabase += handler;

                //アプリケーション設定管理の作成・・・無ければ作成
                ApplicationSettingsManager.Create();

                var appSetting = ApplicationSettingsManager.Instance;
                // Without a default operation level the application cannot continue: the error is
                // logged, MSG_E020 is shown and the process exits with code -1.
                if(appSetting.OperationLevelList.DefualtOperationLevel == null) {
                    LogManager.WriteErrorLog("Operation Level Not Found Error");
                    MessageManager.Show(this, "MSG_E020", mApplicationName);
                    System.Environment.Exit(-1);//アプリケーション異常終了
                }
                // Subscribed only after the operation level check passes.
                appSetting.OperationLevelChanged += ApplicationSettingsManager_OperationLevelChanged;

                //DBファイルオープン
                dbAnchor = new FileStream(DataManager.DatabasePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch(Exception e) {
                // Any exception from settings creation, the check above or opening the file lands
                // here. The stream is released if it was assigned, so the file is not left locked.
                if(dbAnchor != null) {
                    dbAnchor.Dispose();
                    dbAnchor = null;
                }

                //DBファイルオープン失敗
                LogManager.WriteErrorLog(e);
                // Every failure in the try block, not only a failed file open, shows MSG_E003 and
                // ends the process with code -1.
                MessageManager.Show(this, "MSG_E003", mApplicationName);
                System.Environment.Exit(-1);//アプリケーション異常終了
                return;
            }
            finally {
                // Runs on both the success and failure paths, so the warning handler is attached
                // only while the settings are being created.
                ApplicationSettingsManager.ErrorUserDatabase -= handler;
            }

            //カルチャ設定
            CommonUtil.SetCulture(Thread.CurrentThread);

            //システム定数クラス再初期化
            SystemConstant.ReloadStaticFields();

            // Called after the culture is set on the current thread, so the components created
            // here see that culture.
            InitializeComponent();

            // Held until OnShown, which closes and disposes it once the main form is on screen.
            this.mFrmLoading = frmLoading;

            //機能制御管理クラス生成
            mFunctionManager = new FunctionManager();
            // These four subscriptions are undone in OnClosed.
            mFunctionManager.MainForm = this;
            mFunctionManager.CurrentProjectChanged += mFunctionManager_CurrentProjectChanged;
            mFunctionManager.BeforeProjectChange += mFunctionManager_BeforeProjectChange;
            mFunctionManager.ProjectAxisChanged += mFunctionManager_ProjectAxisChanged;
            mFunctionManager.AxisSelectChanged += mFunctionManager_AxisSelectChanged;

            //アプリケーション名取得
            mApplicationName = ApplicationResourceManager.GetString("SS00000_000");

            //無題の文字列を取得
            mNewFile = ApplicationResourceManager.GetString("SS01000_001");

            //軸選択部押下時ツールチップ(軸情報)項目表示形式
            AXIS_TIP_FORMAT = ApplicationResourceManager.GetString("SS00000_005");
            //本体の各種表示を初期化
            initSystemConstants();

            //フォーム初期化
            initForm();

            //メニューバーのサイズ不足時に項目表示形式を配置設定する
            dTopMenu.LayoutStyle = ToolStripLayoutStyle.StackWithOverflow;
            // Lets items that do not fit the menu bar's width move into its overflow drop-down
            // instead of being clipped.
            dTopMenu.CanOverflow = true;
        }
        #endregion

        /// <summary>
        /// フォームよみこみ
        /// </summary>
        /// <param name="e">イベントデータを格納しているイベント データの EventArgs</param>
        protected override void OnLoad(EventArgs e) {
            // The base call raises the Load event before the setup below.
            base.OnLoad(e);

            // Skipped in the designer so the icon resource is loaded only at run time.
            if(!this.DesignMode) {
                //アプリケーションアイコン設定
                this.Icon = CommonImages.ApplicationIcon;
            }

            //グループ登録
            this.initSideMenu();

            //ステータスイメージリスト初期化
            dAxisSelector.StatusImages.Add(AxisManager.AxisConnectState.Connected.ToString(), Resources.AxisImage_Connect);
            // Status images are keyed by the enum member name, for example "Connected" and
            // "Disconnected".
            dAxisSelector.StatusImages.Add(AxisManager.AxisConnectState.Disconnected.ToString(), Resources.AxisImage_Disconnect);

            // Fifteen images, for axis numbers 1 to 15 in order.
            var axisNoImages = new[] {
                Resources.AxisImage_No01, Resources.AxisImage_No02, Resources.AxisImage_No03, Resources.AxisImage_No04,
                Resources.AxisImage_No05, Resources.AxisImage_No06, Resources.AxisImage_No07, Resources.AxisImage_No08,
                Resources.AxisImage_No09, Resources.AxisImage_No0A, Resources.AxisImage_No0B, Resources.AxisImage_No0C,
                Resources.AxisImage_No0D, Resources.AxisImage_No0E, Resources.AxisImage_No0F
            };
            // Each key is the 1-based index in uppercase hexadecimal: index 0 gives "1", index 9
            // gives "A" and index 14 gives "F".
            var queryAxisNoImages =
                axisNoImages.Select((res, i) => new { AxisNo = (1 + i).ToString("X"), Image = res });

            foreach(var obj in queryAxisNoImages) {
                // Registers each axis-number image under its hex key.
                dAxisSelector.AxisNoImages.Add(obj.AxisNo, obj.Image);
            }
            //イベントハンドラの追加
            dAxisSelector.SelectedItemChanged += dAxisSelector_SelectedItemChanged;
            // The selection handler is removed again in OnClosed.
            dAxisSelector.ItemMouseClick += dAxisSelector_MouseClick;
            dAxisSelector.ItemMouseDoubleClick += dAxisSelector_MouseDoubleClick;

            // Handlers for the axis context menu's connect, disconnect and property items.
            dAxisContextMenu_Connect.Click += dAxisContextMenuItem_Connect_Click;
            dAxisContextMenu_Disconnect.Click += dAxisContextMenuItem_Disconnect_Click;
            dAxisContextMenu_Property.Click += dAxisContextMenuItem_Property_Click;

            // These handlers run each time their drop-down is about to open.
            dTopMenu_Project.DropDownOpening += mnuMainItem_Project_DropDownOpening;
            dTopMenu_DataFile.DropDownOpening += mnuMainItem_DataFile_DropDownOpening;
            dTopMenu_Window.DropDownOpening += mnuMainItem_Window_DropDownOpening;

            try {
                // A failure here is shown to the user but does not stop loading; the form keeps
                // its designer placement.
                this.restoreWindowPlacement();
            }
            catch(Exception ex) {
                MessageManager.Show(this, ex, mApplicationName);
            }
        }

        /// <summary>
        /// フォーム表示
        /// </summary>
        /// <param name="e">イベントデータを格納しているイベント データの EventArgs</param>
        protected override void OnShown(EventArgs e) {
            // The base call raises the Shown event before the splash form is closed.
            base.OnShown(e);

            //スプラッシュ：クローズ
            if(mFrmLoading != null) {
                // Nulled after disposal so it is not closed twice.
                mFrmLoading.Close();
                mFrmLoading.Dispose();
                mFrmLoading = null;
            }

            //フォームが一旦更新されないと画面が見づらいので・・・
            this.Refresh();

            // A SetupApplicationException shows MSG_01000_E001 with the exception's message. Any
            // other exception is shown generically. In both cases execution continues to the
            // project check below.
            try {
                //開始時プロセス
                startupProcess();
            }
            catch(SetupApplicationException ex) {
                //既に他のプロジェクトを開いている等
                MessageManager.Show(this, "MSG_01000_E001", mApplicationName, ex.Message);
            }
            catch(Exception ex) {
                MessageManager.Show(this, ex, mApplicationName);
            }

            //プロジェクトが開いていない場合は強制終了
            if(mFunctionManager.ProjectManager == null) {
                // Close runs OnClosing and OnClosed, which skip their save and cleanup steps while
                // no project is open.
                Close();
            }
        }

        /// <summary>
        /// フォーム終了時
        /// </summary>
        /// <param name="e">イベントデータを格納しているイベント データの CancelEventArgs</param>
        protected override void OnClosing(CancelEventArgs e) {
            //各機能を閉じる
            var AllClose = mFunctionManager.AllChildClose();
            // If any child function refuses to close, shutdown is cancelled before the base method
            // raises the Closing event.
            if(!AllClose) {
                e.Cancel = true;
                return;
            }

            // Handlers attached to the Closing event may also cancel, which is checked next.
            base.OnClosing(e);
            if(e.Cancel) {
                return;
            }

            //プロジェクトが開いていない場合何もしないでreturn
            if(mFunctionManager.ProjectManager == null) {
                // With no project open there is nothing to confirm or save.
                return;
            }

            // If the confirmation throws, the error is shown and the close is not cancelled.
            try {
                //プロジェクトを変更した場合は終了確認を表示する。確認後はプロジェクトを保存
                bool confirmResult = mFunctionManager.ConfirmSaveChangedProject();
                //アプリケーションの終了をキャンセルする場合はフラグをtrueに
                if(!confirmResult) {
                    // A false result from the confirmation cancels the close.
                    e.Cancel = true;
                    return;
                }
            }
            catch(Exception ex) {
                //例外処理は別クラスで
                MessageManager.Show(this, ex, mApplicationName);
            }
        }

        /// <summary>
        /// フォーム終了時
        /// </summary>
        /// <param name="e">イベントデータを格納しているイベント データの EventArgs</param>
        protected override void OnClosed(EventArgs e) {
            // Cleanup below runs only when a project is open; otherwise the method returns right
            // after the base call.
            base.OnClosed(e);

            //プロジェクトが開いていない場合何もしないでreturn
            if(mFunctionManager.ProjectManager == null) {
                return;
            }

            //DB解放
            if(dbAnchor != null) {
                // Closes the file held open since the constructor.
                dbAnchor.Dispose();
                dbAnchor = null;
            }

            //アプリケーション設定クラスを取得
            var appSetting = ApplicationSettingsManager.Instance;

            //イベントハンドラの削除
            foreach(AxisManager axis in mFunctionManager.ProjectManager.AxisInfo.Values) {
                // Unhooked before Exec_DisConnectAllAxis, so connection changes caused by
                // disconnecting do not reach this form's handler.
                axis.ConnectStateChanged -= axis_ConnectStateChanged;
            }
            dAxisSelector.SelectedItemChanged -= dAxisSelector_SelectedItemChanged;

            // Mirrors the subscriptions made in the constructor.
            mFunctionManager.CurrentProjectChanged -= mFunctionManager_CurrentProjectChanged;
            mFunctionManager.BeforeProjectChange -= mFunctionManager_BeforeProjectChange;
            mFunctionManager.ProjectAxisChanged -= mFunctionManager_ProjectAxisChanged;
            mFunctionManager.AxisSelectChanged -= mFunctionManager_AxisSelectChanged;

            // Runs after all handlers are detached.
            mFunctionManager.Exec_DisConnectAllAxis();

            #region フォーム状態取得(通常表示時は現在の位置・サイズ、それ以外は復元時の位置・サイズを保存)
            // In the normal state the current bounds are stored. When minimized or maximized,
            // RestoreBounds gives the normal-state bounds instead: a maximized window restored
            // from 100,50 at 800x600 stores "100,50" and "800,600", as comma-separated text.
            if(this.WindowState == FormWindowState.Normal) {
                appSetting.PreWindowLocation = this.Location.X + "," + this.Location.Y;

                appSetting.PreWindowSize = this.Size.Width + "," + this.Size.Height;
            }
            else {
                var rect = this.RestoreBounds;
                appSetting.PreWindowLocation = rect.X + "," + rect.Y;
                appSetting.PreWindowSize = rect.Width + "," + rect.Height;
            }
            #endregion

            //設定値保存
            try {
                // A failed save is reported, but the form is already closed and shutdown
                // continues.
                appSetting.SaveSettings();
            }
            catch(Exception e2) {
                //保存失敗しても終了中なので終了する
                MessageManager.Show(this, e2, mApplicationName);
            }
        }

        /// <summary>
        /// システム情報初期化
        /// </summary>
        private void initSystemConstants() {
            // Maps each module type to its localized function title. It runs from the constructor
            // after SystemConstant.ReloadStaticFields, and the result is assigned to the static
            // SystemConstant.ModuleNames, so every reader shares this one table.
            var moduleNames = new Dictionary<SystemConstant.Module_Type, string> {
                {SystemConstant.Module_Type.ConnectSetting, Resources.FunctionTitle_ConnectionSetting},
                {SystemConstant.Module_Type.OpLevelSetting, Resources.FunctionTitle_OperationLevel},
                {SystemConstant.Module_Type.ParamSetting, Resources.FunctionTitle_ParameterSettings},
                {SystemConstant.Module_Type.ParamOutput, Resources.FunctionTitle_ParameterTransferToFile},
                {SystemConstant.Module_Type.ParamInput, Resources.FunctionTitle_ParameterTransferToAmp},
                {SystemConstant.Module_Type.ParamCompare, Resources.FunctionTitle_ParameterCompare},
                {SystemConstant.Module_Type.ParamBackup, Resources.FunctionTitle_ParameterBackup}, //ﾊﾟﾗﾒｰﾀ書き出し
                {SystemConstant.Module_Type.ParamRestore, Resources.FunctionTitle_ParameterRestore}, //ﾊﾟﾗﾒｰﾀ復元
                {SystemConstant.Module_Type.Monitor, Resources.FunctionTitle_Monitor},
                {SystemConstant.Module_Type.AlarmHistory, Resources.FunctionTitle_AlarmHistory},
                {SystemConstant.Module_Type.AlarmClear, Resources.FunctionTitle_AlarmClear},
                {SystemConstant.Module_Type.TestJog, Resources.FunctionTitle_TestJog},
                {SystemConstant.Module_Type.TestPositioning, Resources.FunctionTitle_TestPositioning},
                {SystemConstant.Module_Type.TestOriginSearch, Resources.FunctionTitle_TestOriginSearch},
                {SystemConstant.Module_Type.TestEstimateMagnetInfo, Resources.FunctionTitle_TestMagneticPolePosPresume},
                {SystemConstant.Module_Type.TestClearEncoder, Resources.FunctionTitle_TestEncoderClear},
                {SystemConstant.Module_Type.TuneAutoFreqDetection, Resources.FunctionTitle_TuningAutoNotch},
                {SystemConstant.Module_Type.TuneAutoFrictionCompensation, Resources.FunctionTitle_TuningAutoFrequency},
                {SystemConstant.Module_Type.TuneOutputResultData, Resources.FunctionTitle_SaveTuningResult},
                {SystemConstant.Module_Type.AdjustAutoVrefOffset, Resources.FunctionTitle_AdjustAutoVref},
                {SystemConstant.Module_Type.AdjustAutoTcompOffset, Resources.FunctionTitle_AdjustAutoTcomp},
                {SystemConstant.Module_Type.AdjustManualVref, Resources.FunctionTitle_AdjustManualVref},
                {SystemConstant.Module_Type.AdjustManualTcomp, Resources.FunctionTitle_AdjustManualTcomp},
                {SystemConstant.Module_Type.MeasSystemAnalysis, Resources.FunctionTitle_MeasureSystemAnalysis},
                {SystemConstant.Module_Type.MeasOperationTrace, Resources.FunctionTitle_MeasureOperationTrace},
                {SystemConstant.Module_Type.MeasOperationScroll, Resources.FunctionTitle_MeasureOperationScroll},
                {SystemConstant.Module_Type.DirectMemory, Resources.FunctionTitle_DirectMemory}
            };

            SystemConstant.ModuleNames = moduleNames;
        }
    }//public partial class FrmMain : Form
}
