/*
 * Drives the main form's lifecycle. The constructor checks the external resource file, loads
 * application settings, requires a default operation level and holds the user database file open
 * before building the controls. It then creates the FunctionManager and subscribes to its project
 * and axis events and to the shared communication manager's amp state event. OnLoad wires the axis
 * selector images and the menu handlers and restores the window placement. OnShown closes the
 * loading form and runs startup, closing the form if no project manager results. OnClosing and
 * OnClosed close child windows, confirm saving, unhook the handlers, disconnect the axes and save
 * settings, and initSystemConstants publishes the localized function titles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00004;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS00510;
using System.IO;
using System.Text;
using System.Threading;
using CalvaVik.SetupSystem.SS01012;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS04200;
using CalvaVik.SetupSystem.SS01040;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS09000;
using CalvaVik.SetupSystem.SS01000.Properties;

namespace CalvaVik.SetupSystem.SS01000 {
	public partial class FrmMain : Form {


		#region フィールド変数

		/// <summary>
		/// Starts empty, and nothing in this file adds entries to it.
		/// </summary>
		private List<FuncMenuItem> mSideMenuItems = new List<FuncMenuItem>();

		/// <summary>
		/// Maps a panel key to the text of its operating-manual resource, and the whole table is
		/// built once per form instance. Lookups must use the exact key text as written here, since
		/// Dictionary compares keys by ordinal string equality.
		/// </summary>
		private readonly Dictionary<string, string> dicHelpManual = new Dictionary<string, string> {
			{ "Project", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_Project },
			{ "Communication", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_Communication },
			{ "Parameter", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_Parmeter },
			{ "Monitor", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_Monitor },
			{ "Diagnose", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_Diagnosis },
			{ "TestOperation", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_Testoperation },
			{ "Adjustment", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_Adjustment },
			{ "AutoTuning", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_ServoTuning },
			{ "Measurement", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_Measurement },
			{ "DirectMemory", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_DirectMemory },
			{ "PointData", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_PointData },
			{ "Tools", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_Tools },
			{ "DataFile", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_DataFile },
			{ "DataFile_Parameter", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_DataFile_ParamterEachGroup },
			{ "DataFile_FunctinoParameter", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_DataFile_FunctionalParameter },
			{ "DataFile_Diagnose", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_DataFile_AlarmHistory },
			{ "DataFile_MeasureTrace", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_DataFile_OperationTrace },
			{ "DataFile_MeasureScroll", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_DataFile_OperationScroll },
			{ "DataFile_MeasureAnalysis", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_DataFile_SystemAnalysis },
			{ "DataFile_DriveRecorder", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_DataFile_DriveRecorder },
			{ "DataFile_DFT", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_DataFile_DFT },
			{ "DataFile_ParamCompResult", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_DataFile_ParamterVerification },
			{ "DataFile_MonitorSnapShot", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_DataFile_MonitorSnapshot },
			{ "DataFile_PointData", SS00510.Properties.Resources_OperatingManual.Manual_Pnl_DataFile_PointData },
		};

		#endregion
		//====================================================================

		#region ユーザーメソッド

		public FrmMain( Form frmLoading ) {
			// Read here, before the try block, so the error dialogs below already have a caption;
			// it is read again after the form is built.
			mApplicationName = ApplicationResourceManager.GetString( "SS00000_000" );
			// Any failure in this block, including when the database file cannot be opened, ends
			// the process with exit code -1 before any control exists.
			try {
				// アプリケーションリソースファイルが可変の為、ここで生成する。
				if ( ExternalResourceManager.checkExtResourceFileExists() ) {
					ExternalResourceManager.Create();
				} else {
					MessageBox.Show( MessageManager.GetMessage( "MSG_E006" ), mApplicationName );
					Environment.Exit( -1 );
					return;
				}

				// 操作方法Web情報リソース生成
				WebManager.Create();

				// アプリケーション設定情報を読み込み
				var appSettings = ApplicationSettingsManager.Instance;

				// 操作レベル取得
				if( appSettings.OperationLevelList.DefualtOperationLevel == null ) {
					// With no default operation level, the error is logged and MSG_E020 is shown.
					// Environment.Exit then terminates the process, so no return is needed here.
					LogManager.WriteErrorLog( "Operation Level Not Found Error" );
					MessageManager.Show( this, "MSG_E020", mApplicationName );
					Environment.Exit( -1 );
				}

				// 操作レベル変更時のイベントハンドラを登録
				appSettings.OperationLevelChanged += new EventHandler( ApplicationSettingsManager_OperationLevelChanged );

				// ユーザーデータベースファイルパスを取得
				var dbPath = DataManager.DatabasePath;
				// ユーザーデータベースファイルのアンカーを有効にする
				dbAnchor = new FileStream( dbPath, FileMode.Open, FileAccess.Read, FileShare.Read );

			} catch ( Exception e ) {
				// The anchor is a read-only FileStream opened with FileShare.Read: other readers
				// can still open the database, but writers cannot while it is held. If setup fails
				// after it was opened, it is released here; otherwise it stays open until
				// OnClosed.
				if ( dbAnchor != null ) {
					dbAnchor.Dispose();
					dbAnchor = null;
				}
				LogManager.WriteErrorLog( e );
				MessageManager.Show( this, "MSG_E003", mApplicationName );
				Environment.Exit( -1 );
				return;
			}

			// 仮カルチャをセット (フォームよりも先にセットしておかないとフォーム入力部品のカルチャが反映されないため)
			CommonUtil.SetCulture( Thread.CurrentThread );

			// システム定数（group/axis-no）再読み込み
			SystemConstant.ReloadStaticFields();

			// Runs after SetCulture and ReloadStaticFields, so the controls are created with the
			// culture already in place.
			InitializeComponent();

			// Kept until OnShown, which closes and disposes it once the main form is visible.
			mFrmLoading = frmLoading;

			// プロジェクト管理クラスを初期化
			mFunctionManager = new FunctionManager();
			// Set before the event subscriptions below so the manager already knows its owner form
			// when any of its events fire.
			mFunctionManager.MainForm = this;
			// プロジェクト管理での以下のイベントをリッスン
			mFunctionManager.CurrentProjectChanged += mFunctionManager_CurrentProjectChanged;
			mFunctionManager.BeforeProjectChange += mFunctionManager_BeforeProjectChange;
			mFunctionManager.ProjectAxisChanged += mFunctionManager_ProjectAxisChanged;
			mFunctionManager.AxisSelectChanged += mFunctionManager_AxisSelectChanged;

			// 通信管理クラス(スキャンスレッド制御イベント)のイベントをリッスン
			CommunicationThreadManager commMngr = ApplicationSettingsManager.Instance.CommunicationManager;
			// This event belongs to the shared CommunicationManager from the settings singleton,
			// so it must be unsubscribed in OnClosed.
			commMngr.AmpStateChanged += mFunctionManager_AmpStateChanged;

			// アプリケーション名取得、サブメニュー表題取得
			mApplicationName = ApplicationResourceManager.GetString( "SS00000_000" );
			mNewFile = ApplicationResourceManager.GetString( "SS01000_001" );

			// A format string taken from the resources, not a fixed literal.
			AXIS_TIP_FORMAT = ApplicationResourceManager.GetString( "SS00000_005" );

			// システム定数初期化
			initSystemConstants();
			// 画面初期化
			initForm();
			// Lets top menu items that do not fit the window width move into the overflow
			// drop-down instead of being cut off.
			dTopMenu.LayoutStyle = ToolStripLayoutStyle.StackWithOverflow;
			dTopMenu.CanOverflow = true;
		}

		protected override void OnLoad( EventArgs e ) {

			base.OnLoad( e );

			// The icon is only set at run time, not in the designer.
			if ( !DesignMode ) {
				this.Icon = CommonImages.ApplicationIcon;
			}

			this.initSideMenu();

			// Status images are keyed by the enum name text, "Connected" and "NotConnected", so
			// the selector must look them up with the same ToString form.
			var stateImgs = this.dAxisSelector.StatusImages;
			stateImgs.Add(
				AxisManager.AxisConnectState.Connected.ToString(),
				Resources.AxisImage_Connect
			);
			stateImgs.Add(
				AxisManager.AxisConnectState.NotConnected.ToString(),
				Resources.AxisImage_Disconnect
			);

			// Fifteen bitmaps keyed by their 1-based position in upper-case hex: index 0 becomes
			// "1", index 9 becomes "A" and index 14 becomes "F". Axis numbers therefore run from 1
			// to F, and the list order must match.
			var axisNoImgs = new Bitmap[] {
				Resources.AxisImage_No01,
				Resources.AxisImage_No02,
				Resources.AxisImage_No03,
				Resources.AxisImage_No04,
				Resources.AxisImage_No05,
				Resources.AxisImage_No06,
				Resources.AxisImage_No07,
				Resources.AxisImage_No08,
				Resources.AxisImage_No09,
				Resources.AxisImage_No0A,
				Resources.AxisImage_No0B,
				Resources.AxisImage_No0C,
				Resources.AxisImage_No0D,
				Resources.AxisImage_No0E,
				Resources.AxisImage_No0F
			}.Select( ( res, i ) => new { AxisNo = ( 1 + i ).ToString( "X" ), Image = res } );
			foreach ( var o in axisNoImgs ) {
				this.dAxisSelector.AxisNoImages.Add( o.AxisNo, o.Image );
			}

			// These handlers are attached in OnLoad, not in the constructor. Of them, OnClosed
			// detaches only SelectedItemChanged.
			this.dAxisSelector.SelectedItemChanged += this.dAxisSelector_SelectedItemChanged;
			this.dAxisSelector.ItemMouseClick += this.dAxisSelector_MouseClick;
			this.dAxisSelector.ItemMouseDoubleClick += this.dAxisSelector_MouseDoubleClick;

			this.dAxisContextMenu_Connect.Click += this.dAxisContextMenuItem_Connect_Click;
			this.dAxisContextMenu_Disconnect.Click += this.dAxisContextMenuItem_Disconnect_Click;
			this.dAxisContextMenu_Property.Click += this.dAxisContextMenuItem_Property_Click;

			this.dTopMenu_Project.DropDownOpening += this.mnuMainItem_Project_DropDownOpening;
			this.dTopMenu_DataFile.DropDownOpening += this.mnuMainItem_DataFile_DropDownOpening;
			this.dTopMenu_Window.DropDownOpening += this.mnuMainItem_Window_DropDownOpening;

			// A failure to restore the placement is reported, but loading continues with the
			// designer layout.
			try {
				// ウィンドウ状態復元
				restoreWindowPlacement();
			} catch ( Exception ex ) {
				MessageManager.Show( this, ex, mApplicationName );
			}
		}

		protected override void OnShown( EventArgs e ) {

			base.OnShown( e );
			// Nulled after disposal so the loading form is closed only once.
			if ( mFrmLoading != null ) {
				mFrmLoading.Close();
				mFrmLoading.Dispose();
				mFrmLoading = null;
			}
			// Repaints now so the main form is drawn before startupProcess runs on this same
			// thread.
			Refresh();

			try {
				// A SetupApplicationException is shown through MSG_01000_E001 with its message;
				// any other exception is shown generically. Neither is rethrown.
				startupProcess();
			} catch ( SetupApplicationException ex ) {
				MessageManager.Show( this, "MSG_01000_E001", mApplicationName, ex.Message );
			} catch ( Exception ex ) {
				MessageManager.Show( this, ex, mApplicationName );
			}

			// 起動処理で読み込みに失敗したら終了
			if ( mFunctionManager.ProjectManager == null ) {
				// Startup is treated as failed whenever it left no project manager, whether or not
				// an exception was shown. Closing here runs OnClosing and OnClosed as usual.
				Close();
			}
		}

		/// <summary>
		/// The order matters. Child windows are closed first, and any refusal cancels the whole
		/// close. Next, base.OnClosing raises the Closing event, whose handlers may also cancel.
		/// Only then is the user asked about unsaved project changes.
		/// </summary>
		protected override void OnClosing( CancelEventArgs e ) {
			// 開かれているウィンドウ(子フォーム)「すべて」をクローズ
			bool result = mFunctionManager.AllChildClose();
			if ( !result ) {
				e.Cancel = ( true );
				return;
			}

			base.OnClosing( e );
			if ( e.Cancel ) return;

			// Without a project manager there is no project to save, so closing proceeds without
			// the save prompt.
			if ( mFunctionManager.ProjectManager == null ) return;
			try {
				if ( !mFunctionManager.ConfirmSaveChangedProject() ) {
					// 保存確認で中止されたら終了を取り消す
					e.Cancel = ( true );
					return;
				}

			} catch ( Exception ex ) {
				// An exception from the save confirmation is shown, but e.Cancel stays false, so
				// the form still closes.
				MessageManager.Show( this, ex, mApplicationName );
			}
		}

		protected override void OnClosed( EventArgs e ) {

			// The operation-level handler is removed before the early return below, because the
			// constructor attaches it unconditionally.
			base.OnClosed( e );

			// 操作レベル変更のイベントハンドラの登録を解除（コンストラクタで常に登録している）
			ApplicationSettingsManager.Instance.OperationLevelChanged -= ApplicationSettingsManager_OperationLevelChanged;

			// When startup left no project manager, the method stops here. The database anchor
			// release, the handler removals, the disconnection, the manual page close and the
			// settings save below are all skipped.
			if ( mFunctionManager.ProjectManager == null )
				return;

			// ユーザーデータベースファイルのアンカーを解放
			if ( dbAnchor != null ) {
				dbAnchor.Dispose();
				dbAnchor = null;
			}

			// アプリケーション設定情報を取得
			ApplicationSettingsManager appSetting = ApplicationSettingsManager.Instance;

			// 軸のイベントハンドラの登録を解除
			foreach ( var axis in mFunctionManager.ProjectManager.AxisInfo.Values ) {
				// Removes axis_ConnectStateChanged from every axis in the current project so the
				// axis objects no longer call into this closed form.
				axis.ConnectStateChanged -= axis_ConnectStateChanged;
			}

			// 軸選択のイベントハンドラの登録を解除
			dAxisSelector.SelectedItemChanged -= dAxisSelector_SelectedItemChanged;

			mFunctionManager.CurrentProjectChanged -= mFunctionManager_CurrentProjectChanged;
			mFunctionManager.BeforeProjectChange -= mFunctionManager_BeforeProjectChange;
			mFunctionManager.ProjectAxisChanged -= mFunctionManager_ProjectAxisChanged;
			mFunctionManager.AxisSelectChanged -= mFunctionManager_AxisSelectChanged;

			// 通信管理クラス(スキャンスレッド制御イベント)のイベントのリッスンを解除
			appSetting.CommunicationManager.AmpStateChanged -= mFunctionManager_AmpStateChanged;

			// 全軸を切断
			mFunctionManager.Exec_DisConnectAllAxis();

			// 「操作方法」ページを閉じる
			WebManager.Instance.Close_WebPage();

			// ウィンドウ状態を退避
			rememberWindowPlacement();

			// Settings are saved last, after the window placement has been recorded. A failure is
			// shown, but the form is already closed.
			try {
				appSetting.SaveSettings();
			} catch ( Exception ex ) {
				MessageManager.Show( this, ex, mApplicationName );
			}
		}

        /// <summary>
        /// 拡張現場：システム定数初期化
        /// </summary>
        private void initSystemConstants()
        {
            // Builds a map from module type to a localized title, then replaces
            // SystemConstant.ModuleNames with it as a whole. The constructor calls this after the
            // culture is set, so the Resources strings resolve in that culture. Indexer assignment
            // means a repeated key would overwrite its earlier title instead of throwing.
            Dictionary<SystemConstant.Module_Type, string> dic = new Dictionary<SystemConstant.Module_Type, string>();
            
            dic[SystemConstant.Module_Type.CONNECTION_SETTING] = Resources.FunctionTitle_ConnectionSetting;
            dic[SystemConstant.Module_Type.OPERATION_LEVEL] = Resources.FunctionTitle_OperationLevel;
            dic[SystemConstant.Module_Type.PARAMETER_SETIING] = Resources.FunctionTitle_ParameterSettings;
            dic[SystemConstant.Module_Type.PARAMETER_FORWARD_A_TO_F] = Resources.FunctionTitle_ParameterTransferToFile;
            dic[SystemConstant.Module_Type.PARAMETER_FORWARD_F_TO_A] = Resources.FunctionTitle_ParameterTransferToAmp;
            dic[SystemConstant.Module_Type.PARAMETER_COMPARE] = Resources.FunctionTitle_ParameterCompare;
			dic[SystemConstant.Module_Type.PARAMETER_CONVERSION] = Resources.FunctionTitle_ParameterConversion;
			dic[SystemConstant.Module_Type.BACKUP] = Resources.FunctionTitle_ParameterBackup;
			dic[SystemConstant.Module_Type.RECOVER] = Resources.FunctionTitle_ParameterRestore;
            dic[SystemConstant.Module_Type.MONITOR] = Resources.FunctionTitle_Monitor;
			dic[SystemConstant.Module_Type.ALARM_HISTORY] = Resources.FunctionTitle_AlarmHistory;
			dic[SystemConstant.Module_Type.ALARM_CLEAR] = Resources.FunctionTitle_AlarmClear;
			dic[SystemConstant.Module_Type.JOG_OPERATION] = Resources.FunctionTitle_TestJog;
            dic[SystemConstant.Module_Type.POSITION_OPERATION] = Resources.FunctionTitle_TestPositioning;
            dic[SystemConstant.Module_Type.ORIGIN_SEARCH] = Resources.FunctionTitle_TestOriginSearch;
            dic[SystemConstant.Module_Type.MAGNETIC_POLE_POSITION_INFERENCE] = Resources.FunctionTitle_TestMagneticPolePosPresume;
            dic[SystemConstant.Module_Type.ENCODER_CLEAR] = Resources.FunctionTitle_TestEncoderClear;
            dic[SystemConstant.Module_Type.ENCODER_BAUDRATE_SETTING] = Resources.FunctionTitle_TestEncoderBaudrateSetting;
            dic[SystemConstant.Module_Type.ADVANCED_TUNING] = Resources.FunctionTitle_TuningAdvanced;
            dic[SystemConstant.Module_Type.AUTO_NOTCH_FILTER] = Resources.FunctionTitle_TuningAutoNotch;
            dic[SystemConstant.Module_Type.AUTO_FREQUENCY] = Resources.FunctionTitle_TuningAutoFrequency;
            dic[SystemConstant.Module_Type.AUTO_TUNING_RESULT_SAVE] = Resources.FunctionTitle_SaveTuningResult;
            dic[SystemConstant.Module_Type.ANALOG_AUTO_OFFSET] = Resources.FunctionTitle_AdjustAutoVref;
            dic[SystemConstant.Module_Type.ANALOG_ADD_AUTO_OFFSET] = Resources.FunctionTitle_AdjustAutoTcomp;
            dic[SystemConstant.Module_Type.ANALOG_MANUAL_OFFSET] = Resources.FunctionTitle_AdjustManualVref;
            dic[SystemConstant.Module_Type.ANALOG_ADD_MANUAL_OFFSET] = Resources.FunctionTitle_AdjustManualTcomp;
            dic[SystemConstant.Module_Type.SYSTEM_ANALYSIS] = Resources.FunctionTitle_MeasureSystemAnalysis;

            // ここから拡張現場向け　-----------------------------------------------------
            dic[SystemConstant.Module_Type.OPERATION_TRACE] = Resources.FunctionTitle_MeasureOperationTrace;
            dic[SystemConstant.Module_Type.OPERATION_SCROLL] = Resources.FunctionTitle_MeasureOperationScroll;
            // ここまで拡張現場向け　-----------------------------------------------------

            dic[SystemConstant.Module_Type.DIRECT_MEMORY] = Resources.FunctionTitle_DirectMemory;

            dic[SystemConstant.Module_Type.PARAMETER_COMPARE_RESULT] = Resources.FunctionTitle_ParameterCompareLog;
            dic[SystemConstant.Module_Type.POINT_DATA] = Resources.FunctionTitle_PointData;
            dic[SystemConstant.Module_Type.STATUS_HISTORY] = Resources.FunctionTitle_StatusHistory;

            dic[SystemConstant.Module_Type.MONITOR_IO] = Resources.FunctionTitle_MonitorIO;

            // Any module type not assigned above has no entry, so a lookup for it fails instead of
            // returning a default title.
            SystemConstant.ModuleNames = dic;
        }


		#endregion
		//====================================================================

	}
}
