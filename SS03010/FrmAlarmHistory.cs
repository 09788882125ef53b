/*
 * Shows a servo axis's current alarm, alarm history and a snapshot of parameters, either live from
 * a connected axis or from an offline parameter file. In axis mode OnLoad calls LoadAddressInfo,
 * which picks an AlarmParamManager subclass and rebuilds the shared command lists, then starts a
 * thread whose SendAddressRequest reads the axis every alarmPollingPeriod and marshals the results
 * into updateAlarmParamData on the UI thread. In file mode OpenAlermPrevFile decodes the same
 * history from parameter values stored in the file. Both paths write rows into
 * alarmDataSet.dtAlerm, which two filtered DataViews show in the grids and which the reports and
 * diagnosis charts read. currentAlarmCode is written by polling and read by the alarm-clear
 * dialogs, so the clear actions stop polling while they run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00032;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Interfaces;
using CalvaVik.SetupSystem.SS00510;

namespace CalvaVik.SetupSystem.SS03010
{
	public partial class FrmAlarmHistory : FrmSS00101, IFunctionSituationListener
	{
		//
		// Member variables
		// ******************************************************************************/

		/// <summary>アラーム参照データセット
		/// </summary>
		private DSAlermData alarmDataSet = new DSAlermData();

		/// <summary>接続中軸のパターンコード
		/// </summary>
		private string ampPatternCode = string.Empty;

		/// <summary>接続中軸のメインID
		/// </summary>
		private string ampMainID = string.Empty;

		/// <summary>接続中軸のサブID
		/// </summary>
		private string ampSubID = string.Empty;

		/// <summary>データ型対応辞書。USE_DATATYPEのデータ型をキーに、クラスのインスタンスを格納する。
		/// </summary>
		private Dictionary<string, DataTypeBase> dataTypeDict;

		/// <summary>プロジェクトのデータファイル情報
		/// </summary>
		private DataFileCollection dfcCurrent;

		/// <summary>アラームポーリング間隔[ms]
		/// </summary>
		private int alarmPollingPeriod = DefaultAlarmPollingInterval;

		/// <summary>このフォームを開いているあいだ、ライト権限があるか否かのフラグ
		/// </summary>
		private bool ampWriteEnabled = true;

		/// <summary>アラーム監視用スレッド
		/// </summary>
		private Thread alarmPollingThread;

		/// <summary>ポーリングの失敗回数。３回で閉じる
		/// </summary>
		private int pollingErrorCount;
		/// <summary>
		/// Send-service strings for the polled alarm parameters, in PollingAlarmParameters order
		/// minus any parameter the manager has no address for; LoadAddressInfo clears and refills
		/// it, so every caller of LoadAddressInfo replaces what the polling thread sends.
		/// </summary>
		private List<string> alarmParameterCommands = new List<string>();
		/// <summary>
		/// Read commands covering the whole history buffer, built by the manager in
		/// MakeHistoryReadCommands; their responses are concatenated in order before
		/// ParseAlarmHistory decodes them.
		/// </summary>
		private List<string> alarmHistoryCommands = new List<string>();
		/// <summary>
		/// Read commands for the snapshot parameters, one per row of snapshotParameters in the same
		/// order; null when there is no snapshot table, which SendAddressRequest checks before
		/// sending.
		/// </summary>
		private List<string> paramSnapshotCommands = new List<string>();

		/// <summary>アラーム解除モジュール名
		/// </summary>
		private string moduleNameAlarmClear;
		/// <summary>アラーム履歴クリアモジュール名
		/// </summary>
		private string moduleNameAlarmHistClear;
		/// <summary>アラーム管理クラス（接続軸用）
		/// </summary>
		private AlarmParamManager alarmParamMngr;
		/// <summary>オフラインファイル読み込み時の、ファイル管理クラス
		/// </summary>
		private ParameterFileManager pfmOffline;

		/// <summary>アラーム診断チャートデータセット
		/// </summary>
		private DSAlarmDiagnose alarmDiagDataSet = new DSAlarmDiagnose();

		/// <summary>
		/// 前回ポーリングで読み込んだアラームコード
		/// </summary>
		private string currentAlarmCode;
		/// <summary>
		/// 前回ポーリングで読み込んだアラーム発生時間
		/// </summary>
		private string currentOccurTime;

		/// <summary>パラメータスナップショットアドレスに対応するパラメータのリスト。
		/// </summary>
		private DSParameter.TBL_ParameterInfoDataTable snapshotParameters;

		/// <summary>パラメータスナップショットコントロールの高さ。
		/// </summary>
		private int snapshotParamsCtrlHeight;

		// **** デフォルト値などの定数 ****

		/// <summary>アラームポーリング間隔の既定値
		/// </summary>
		private const int DefaultAlarmPollingInterval = 1500;
		/// <summary>
		/// ポーリングエラー回数：この回数に達したら自動で閉じる。
		/// </summary>
		private const int AbortContinuousErrorCount = 3;

		/// <summary>アラームデータテーブルの、現在アラームに対応するフラグ
		/// </summary>
		private const string AlarmDataTable_CurrentFlag = "0";

		/// <summary>アラームデータテーブルの、アラーム履歴に対応するフラグ
		/// </summary>
		private const string AlarmDataTable_HistoryFlag = "1";

		/// <summary>ポーリングで読み込むアラームパラメータ（送信順）
		/// </summary>
		private static readonly List<AlarmParamManager.ParamType> PollingAlarmParameters = new List<AlarmParamManager.ParamType>
		{
			AlarmParamManager.ParamType.Code,
			AlarmParamManager.ParamType.State,
			AlarmParamManager.ParamType.OccurTime,
			AlarmParamManager.ParamType.PassageTime,
			AlarmParamManager.ParamType.HistoryPointer,
			AlarmParamManager.ParamType.SubCode,
		};


		#region Constructors
		// ******************************************************************************
		/// <summary>コンストラクタ
		/// </summary>
		public FrmAlarmHistory()
		{
			// Designer layout must exist before any of the column, button and event settings below
			// touch the controls.
			InitializeComponent();

			//セルのフォントファミリーを既定に戻す
			dAlarmHistoryList.ResetCellFontFamily();
			// Applied to all three grids so their cells drop the font family set in the designer
			// styles.
			dCurrentAlarmList.ResetCellFontFamily();
			dParamList.ResetCellFontFamily();
			// With UseColumnTextForButtonValue every button cell shows this column text instead of
			// a bound value, since neither diagnosis column is bound to data.
			dCurrentAlarm_DiagnosisButtonColumn.Text = Properties.Resources.DiagnosisButton;
			dCurrentAlarm_DiagnosisButtonColumn.UseColumnTextForButtonValue = true;
			dAlarmHistory_DiagnosisButtonColumn.Text = Properties.Resources.DiagnosisButton;
			dAlarmHistory_DiagnosisButtonColumn.UseColumnTextForButtonValue = true;

			//モジュール名を読み込む
			moduleNameAlarmClear = SystemConstant.GetModuleName(SystemConstant.Module_Type.ALARM_CLEAR);
			// The history-clear module name comes from an application resource key, while the
			// alarm-clear name above comes from the module-type table.
			moduleNameAlarmHistClear = ApplicationResourceManager.GetString("SS00000_301");

			//アラーム一覧デザイン設定
			initAlarmGridView();

			//行ヘッダセルをアイコンなしのものにする
			dCurrentAlarmList.RowTemplate.HeaderCell = new DataGridViewRowHeaderCellNoneIcon();
			// Replaces the row header cell template so rows show no selection/edit icon; the
			// header cells later carry captions such as the history number.
			dAlarmHistoryList.RowTemplate.HeaderCell = new DataGridViewRowHeaderCellNoneIcon();

			// セルがクリックされた時の処理をひも付け
			dCurrentAlarmList.CellContentClick += new DataGridViewCellEventHandler(dDgvList_CellContentClick);
			// Both grids route only diagnosis-button clicks to showAlarmDiagnose; other cell
			// clicks fall through the column check.
			dAlarmHistoryList.CellContentClick += new DataGridViewCellEventHandler(dDgvPrevList_CellContentClick);

			// パラメータスナップショット一覧にセルフォーマット処理をひも付け
			dParamList.CellFormatting += new DataGridViewCellFormattingEventHandler(dDgvParamList_CellFormatting);

			//メニュー
			dTopMenuItem_File_Open.Image = dToolbarItem_FileOpen.Image;
			// Menu items reuse the toolbar images so each command has one image source from
			// resources.
			dTopMenuItem_File_Print.Image = dToolbarItem_Print.Image;
			dTopMenuItem_File_PrintPreview.Image = dToolbarItem_PrintPreview.Image;
			dTopMenuItem_Amp_AlarmReset.Image = dToolbarItem_AlarmReset.Image;
			dTopMenuItem_Amp_AlarmHistoryClear.Image = dToolbarItem_AlarmHistoryClear.Image;
			// The data-file submenu is rebuilt each time the File menu opens, so it follows the
			// project's current file list.
			dTopMenuItem_File.DropDownOpening += new EventHandler(tsmiFile_DropDownOpening);
			dTopMenuItem_File_Open.Click += new EventHandler(tsmiFileOpen_Click);
			dTopMenuItem_File_ProjectToAdd.Click += new EventHandler(tsmiProjectToAdd_Click);
			dTopMenuItem_File_PrintPreview.Click += new EventHandler(tsmiPreview_Click);
			dTopMenuItem_File_Print.Click += new EventHandler(tsmiPrint_Click);
			dTopMenuItem_File_Close.Click += new EventHandler(tsmiClose_Click);
			dTopMenuItem_Amp_AlarmReset.Click += new EventHandler(tsmiAlermReset_Click);
			dTopMenuItem_Amp_AlarmHistoryClear.Click += new EventHandler(tsmiPrevAlermReset_Click);
			dTopMenuItem_HelpManual.Click += new EventHandler(dTopMenuItem_HelpManual_Click);

			// ツールバー
			dToolbarItem_FileOpen.Click += new EventHandler(tsmiFileOpen_Click);
			dToolbarItem_PrintPreview.Click += new EventHandler(tsmiPreview_Click);
			dToolbarItem_Print.Click += new EventHandler(tsbPrint_Click);
			dToolbarItem_AlarmReset.Click += new EventHandler(tsmiAlermReset_Click);
			dToolbarItem_AlarmHistoryClear.Click += new EventHandler(tsmiPrevAlermReset_Click);
			// Each toolbar button mirrors its menu item's Enabled state, so updateMenuItemState
			// only needs to set the menu items and the toolbar follows.
			dTopMenuItem_File_Open.EnabledChanged += delegate(object s, EventArgs a)
			{
				dToolbarItem_FileOpen.Enabled = dTopMenuItem_File_Open.Enabled;
			};
			dTopMenuItem_File_PrintPreview.EnabledChanged += delegate(object s, EventArgs a)
			{
				dToolbarItem_PrintPreview.Enabled = dTopMenuItem_File_PrintPreview.Enabled;
			};
			dTopMenuItem_File_Print.EnabledChanged += delegate(object s, EventArgs a)
			{
				dToolbarItem_Print.Enabled = dTopMenuItem_File_Print.Enabled;
			};
			dTopMenuItem_Amp_AlarmReset.EnabledChanged += delegate(object s, EventArgs a)
			{
				dToolbarItem_AlarmReset.Enabled = dTopMenuItem_Amp_AlarmReset.Enabled;
			};
			dTopMenuItem_Amp_AlarmHistoryClear.EnabledChanged += delegate(object s, EventArgs a)
			{
				dToolbarItem_AlarmHistoryClear.Enabled = dTopMenuItem_Amp_AlarmHistoryClear.Enabled;
			};
		}
		#endregion Constructors


		#region Method
		// ******************************************************************************
		/// <summary>ロード前の準備処理
		/// </summary>
		/// <remarks>
		/// 書き込み権限を確認し、軸が未接続なら開かない。
		/// </remarks>
		public override bool PrepareLoad()
		{
			// Without an axis there is nothing to check, and loading goes ahead, as for an offline
			// file.
			if (Axis != null)
			{
				// Write permission is decided once here; afterwards only an EditPermissionChanged
				// notification in OnFunctionSituation changes it.
				ampWriteEnabled = Axis.PasswordCheck(this);

				// A disconnected axis makes the form refuse to load by returning false before the
				// base preparation runs.
				if (!Axis.IsConnected)
					return false;
			}

			return base.PrepareLoad();
		}

		/// <summary>アラーム解除実行（他モジュールから呼び出される）
		/// </summary>
		public void CallAlarmClear()
		{
			// Passing null makes the clear dialog use this form as its owner.
			CallAlarmClear(null);
		}
		/// <summary>アラーム解除実行（他モジュールから呼び出される）
		/// </summary>
		/// <param name="owner"></param>
		public void CallAlarmClear(IWin32Window owner)
		{
			//確認メッセージ
			string formTitle = GetFormTitle(moduleNameAlarmClear, Axis);
			// Same confirmation text as tsmiAlermReset_Click, so both entry points ask the same
			// question.
			string currentname = SystemConstant.GetModuleName(SystemConstant.Module_Type.ALARM_CLEAR);
			string currenttype = MessageManager.GetMessage("MSG_03010_S001");
			DialogResult mr = MessageManager.Show("MSG_C061", formTitle,
				currentname, currenttype);

			// Anything other than OK, including closing the box, cancels without sending a
			// request.
			if (mr != DialogResult.OK)
				return;

			//アラーム情報を読み込む
			try
			{
				// A history count of 0 is passed because only the polled parameter commands are
				// needed for the clear-and-verify sequence; the call still rebuilds the shared
				// command lists and column captions.
				alarmParamMngr = this.LoadAddressInfo(Axis.TBL010Amp[0], Axis.TBL500SetupApplicationAddress, 0);
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show("MSG_E021", formTitle);
				return;
			}

			// The dialog sends the clear request and then verifies it through SendAddressRequest,
			// which relies on the command list just loaded.
			msgForm_AlermClear(owner);
		}

		/// <summary>
		/// 使用中の軸に対応するの機能状態変化の通知を受け取る。
		/// </summary>
		/// <param name="e">機能状態変化の情報</param>
		void IFunctionSituationListener.OnFunctionSituation(FunctionSituationEventArgs e)
		{
			// Notifications for other axes are broadcast to every listener, so they are ignored
			// here.
			if (e.AxisNumber != AxisNo)
				return;

			if (e.Kind == FunctionSituationKind.EditPermissionChanged)
			{
				// 軸から開いている場合だけ反応する
				// オフラインファイルは読み取り専用で開く仕様だから、応答する必要がない
				if (OpenKBN == OPEN_KBN.AMP)
				{
					// The kind check above guarantees this cast holds for EditPermissionChanged
					// events.
					var arg = (EditPermissionChangedEventArgs)e;
					this.ampWriteEnabled = arg.EditPermission;

					// Passing true re-evaluates the axis-mode menu branch, where only the
					// history-clear item depends on ampWriteEnabled.
					this.updateMenuItemState(true);
				}
			}
		}
		#endregion Method


		#region Eventhander
		// ******************************************************************************
		#region フォームオーバーライド

		/// <summary>Loadタイミング
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			// The base Load runs first so the inherited axis/file state is set before this form
			// reads OpenKBN and Axis.
			base.OnLoad(e);

			// Menus start disabled except Open and Close; they are enabled by the call with true
			// at the end of Load or after a file loads.
			this.updateMenuItemState(false);
			// The designer height of the snapshot group is captured before initSnapshotParamCtrl
			// may hide it, because that method grows or shrinks the form by exactly this amount.
			this.snapshotParamsCtrlHeight = dParamListGroup.Height;
			// Kept for the File menu's data-file submenu, which lists this collection's parameter
			// files.
			this.dfcCurrent = ProjectManager.DataFileInfo;

			if (OpenKBN == OPEN_KBN.AMP)
			{
				//内部変数に必要なアドレスを読み込む
				try
				{
					// Address table of the connected axis; the manager, the diagnosis data and the
					// history count all read from it.
					var appAddrTable = this.Axis.TBL500SetupApplicationAddress;
					var ampInfoRow = this.Axis.TBL010Amp[0];
					// Reads the history item count from the axis itself; it throws on an
					// unreadable or invalid count, which lands in the catch below and closes the
					// form.
					short variableHistCount = this.readVariableHistCount(appAddrTable);
					// Builds the manager plus the polling and history command lists that the
					// polling thread will send.
					alarmParamMngr = this.LoadAddressInfo(ampInfoRow, appAddrTable, variableHistCount);

					//アラーム履歴の総容量のうち128byteを超える分[byte] / 384 * 1500
					//（通信レートからおおよその時間を算出）をポーリング間隔に加算する。
					var alarmBufferSize = alarmParamMngr.AlarmHistorySize * alarmParamMngr.AlarmHistoryCount;
					// Buffers of 128 bytes or less add nothing, because the result stays at or
					// below the default. Example: 16-byte entries times 32 entries = 512 bytes,
					// (512 - 128) / 384 * 1500 = 1500, so waitAlarmRead becomes 3000 ms.
					double waitFromBufferCount = (alarmBufferSize - 128) / 384D * 1500D;
					// The polling period only ever grows from the 1500 ms default; a smaller
					// computed value leaves it unchanged.
					var waitAlarmRead = DefaultAlarmPollingInterval + (int)Math.Round(waitFromBufferCount);
					if (alarmPollingPeriod < waitAlarmRead)
						alarmPollingPeriod = waitAlarmRead;

					//スナップショットパラメータの設定
					snapshotParameters = ParameterSnapshotAddrInfo.LoadParameterInfo(
						Axis, ApplicationSettingsManager.Instance.DbLanguageCode);

					//アラーム診断用のデータを読み込む
					alarmDiagDataSet.Load(ampInfoRow, appAddrTable);
				}
				catch (Exception ex)
				{
					// Any failure while loading addresses, snapshot info or diagnosis data ends up
					// here, so a partial setup never starts polling.
					LogManager.WriteErrorLog(ex);
					MessageManager.Show("MSG_E021", this.Text);
					this.Hide();
					//使用不能なアドレスがある場合は、やむをえないのでクローズする
					//ただしLoad中に閉じないように、BeginInvokeで後から閉じる
					this.BeginInvoke(new MethodInvoker(() => this.Close()));
					return;
				}

				#region 名称データを読み込む。
				//名称テーブル更新
				string patternCode = (string)Axis.TBL010Amp[0][Axis.TBL010Amp.PatternCodeColumn];
				// The amp ID is padded with '0' to eight characters and split in halves; e.g.
				// "1234AB" becomes "1234AB00", giving main "1234" and sub "AB00".
				string mainID = Axis.AmpId.PadRight(8, '0').Substring(0, 4);
				string subID = Axis.AmpId.PadRight(8, '0').Substring(4, 4);
				// The master codes of the code and state parameters select which name rows
				// LoadNameData loads for alarm names and states.
				short alarmCodeAddress = alarmParamMngr[AlarmParamManager.ParamType.Code].MasterCode;
				short alarmStateAddress = alarmParamMngr[AlarmParamManager.ParamType.State].MasterCode;
				// Name data must be loaded before the first poll so the grid's display columns can
				// resolve codes into names.
				alarmDataSet.LoadNameData(patternCode, mainID, subID, alarmCodeAddress, alarmStateAddress);
				#endregion 名称データを読む。

				//ポーリングに送るサービスリストを作成する
				paramSnapshotCommands = makeReadParametersCommnd(snapshotParameters);

				//オフラインファイルでない場合
				Axis.ConnectStateChanged += new EventHandler(axisManager_ConnectStateChanged);

				//アラームポーリングスレッドスタート
				StartAlermThread();
			}
			else
			{
				//ファイルオープンしてポーリングしない場合
				if (FilePath.Length > 0)
				{
					// In file mode without a path the form opens empty, and the user picks a file
					// from the File menu.
					OpenAlermPrevFile(Path.GetFullPath(FilePath));
				}
			}

			// Runs for both modes; in file mode it enables print and add-to-project only if a file
			// was actually loaded.
			this.updateMenuItemState(true);
			// In axis mode this shows the snapshot panel when snapshot parameters exist; in file
			// mode snapshotParameters is null and the panel is hidden.
			this.initSnapshotParamCtrl(snapshotParameters);
			// Column visibility must be settled before restoreSizeSettings, which only restores a
			// diagnosis width when that column is visible.
			this.initAlarmDiagCtrl();
			// Restoring last, after the height change in initSnapshotParamCtrl, lets a saved form
			// size override that adjustment.
			this.restoreSizeSettings();
		}

		/// <summary>フォームクローズ時に呼ばれるメソッド群
		/// </summary>
		/// <param name="e"></param>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Handler removal uses a new delegate instance; .NET delegate equality compares target
			// and method, so this removes the one added in OnLoad.
			base.OnFormClosing(e);

			// Only axis mode subscribed to the connection event and started a polling thread, so
			// file mode skips this cleanup.
			if (OpenKBN == OPEN_KBN.AMP)
			{
				//軸コネクト状態変更ハンドラ削除
				Axis.ConnectStateChanged -= new EventHandler(axisManager_ConnectStateChanged);

				//アラームポーリングスレッド終了
				StopAlermThread();
			}
			// Saved for both modes, so the sizes persist whether the form showed an axis or a
			// file.
			this.rememberSizeSettings();
		}
		#endregion フォームオーバーライド


		#region アラーム・アラーム履歴

		/// <summary>
		/// Handles clicks in the current-alarm grid; negative indices are header clicks and are
		/// ignored before any row lookup.
		/// </summary>
		private void dDgvList_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
				return;

			// Only the diagnosis button column reacts; code, name, state and time cells do nothing
			// on click.
			if (e.ColumnIndex == dCurrentAlarm_DiagnosisButtonColumn.Index)
			{
				// 診断ボタン
				DataRowView rowv = (DataRowView)dCurrentAlarmList.Rows[e.RowIndex].DataBoundItem;
				// Grid rows come from a DataView over dtAlerm, so the bound item is a DataRowView
				// whose Row is the typed alarm row.
				var row = (DSAlermData.dtAlermRow)rowv.Row;
				showAlarmDiagnose(row);
			}
		}

		/// <summary>
		/// Same handling as dDgvList_CellContentClick but for the history grid and its diagnosis
		/// column.
		/// </summary>
		private void dDgvPrevList_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
				return;

			if (e.ColumnIndex == dAlarmHistory_DiagnosisButtonColumn.Index)
			{
				// 診断ボタン
				DataRowView rowv = (DataRowView)dAlarmHistoryList.Rows[e.RowIndex].DataBoundItem;
				var row = (DSAlermData.dtAlermRow)rowv.Row;
				showAlarmDiagnose(row);
			}
		}

		/// <summary>スナップショットパラメータ一覧のセル表示フォーマットハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dDgvParamList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// The formatting event also fires for header cells, which have a negative index and
			// are skipped.
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
				return;

			// 現在値のセル
			if (e.ColumnIndex == dParamList_NowValueColumn.Index)
			{
				// Placeholder values ("(Unknown)" or the no-value text) have no data type to take
				// alignment from, so they are fixed to the right.
				if ("(Unknown)".Equals(e.Value) || Properties.Resources.AlarmParamNoValue.Equals(e.Value))
					e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				else
				{
					// Before LoadAddressInfo has filled the dictionary there is no type
					// information, and the alignment is left unchanged.
					if(dataTypeDict == null)
						return;

					DataGridViewRow thisRow = dParamList.Rows[e.RowIndex];

					// 行にバインドされたパラメータ情報を取得
					var rowv = thisRow.DataBoundItem as DataRowView;
					if(rowv == null)
						return;

					var paramInfo = rowv.Row as DSParameter.TBL_ParameterInfoRow;
					if(paramInfo == null)
						return;

					// The indexer throws if the row's data type code is missing from the
					// dictionary built in LoadAddressInfo.
					DataTypeBase dataType = dataTypeDict[paramInfo.DataTypeCode];
					DataGridViewCell valueCell = thisRow.Cells[dParamList_NowValueColumn.Index];
					e.CellStyle.Alignment = dataType.DataGridValueAlign;
				}
			}
		}

		#endregion


		#region その他の部品

		/// <summary>軸の接続状態変更ハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void axisManager_ConnectStateChanged(object sender, EventArgs e)
		{
			// Only a disconnect stops polling; reconnecting does not restart it from here.
			if (!Axis.IsConnected)
			{
				//ポーリング中止
				StopAlermThread();
			}
		}

		// 「ファイル」メニュー
		private void tsmiFile_DropDownOpening(object sender, EventArgs e)
		{
			// Old entries are removed first, so each opening lists the project's parameter files
			// exactly once.
			dTopMenuItem_File_DataFile.DropDownItems.Clear();

			foreach (DataFileInfo info in dfcCurrent.GetFiles(SystemConstant.FILE_KBN.Parameter))
			{
				ToolStripMenuItem menu = new ToolStripMenuItem(info.FileDisplayAxisName);

				menu.Click += new EventHandler(tsmiDataFileName_Click);
				// The DataFileInfo travels in Tag and is read back in tsmiDataFileName_Click to
				// locate the temp copy.
				menu.Tag = info;

				dTopMenuItem_File_DataFile.DropDownItems.Add(menu);
			}

			// With no parameter files in the project the submenu item is disabled, so an empty
			// submenu is never shown.
			dTopMenuItem_File_DataFile.Enabled = (dTopMenuItem_File_DataFile.DropDownItems.Count > 0);
		}
		/// <summary>ファイルオープンメニューハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsmiFileOpen_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.AddExtension = true;
				ofd.CheckFileExists = true;
				ofd.CheckPathExists = true;
				// Two filter entries, parameter files and project files, each in the form
				// "Name(*.ext)|*.ext".
				ofd.Filter = SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.Parameter] + "(*." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Parameter] + ")|*." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Parameter] + "|" +
					SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.Project] + "(*." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Project] + ")|*." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Project];
				ofd.FilterIndex = 0;
				ofd.Multiselect = false;
				ofd.RestoreDirectory = true;
				ofd.ValidateNames = true;

				if (ofd.ShowDialog() == DialogResult.OK)
				{
					// An axis-mode form keeps polling and opens the file in a new window; a
					// file-mode form reloads itself.
					if (OpenKBN == OPEN_KBN.AMP)
						this.DataFileFormOpen(ofd.FileName, null);
					else
					{
						// Repaints this form so the closed dialog's area is redrawn before the
						// long file load starts.
						this.Refresh();

						//アラーム履歴表示
						this.OpenAlermPrevFile(ofd.FileName);
						// A file picked from disk is not a project file, so the project link used
						// for the diagnosis chart's file name is cleared.
						ProjectFileInfo = null;
					}
				}
			}
		}
		private void tsmiDataFileName_Click(object sender, EventArgs e)
		{
			// Tag was set in tsmiFile_DropDownOpening, so the sender is always one of those
			// generated items.
			DataFileInfo projFileInfo = (DataFileInfo)((ToolStripMenuItem)sender).Tag;

			//ファイル名
			string fileName = Path.Combine(GetTempFilePath(SystemConstant.FILE_KBN.Parameter, projFileInfo.Axis), projFileInfo.FILE_NAME);

			// The project list can name a file whose temp copy is gone; that case shows a warning
			// and loads nothing.
			if (!File.Exists(fileName))
			{
				MessageManager.Show("MSG_W039", Text, FilePath);
				return;
			}

			if (OpenKBN == OPEN_KBN.AMP)
			{
				//ファイルオープン
				DataFileFormOpen(Path.GetFullPath(fileName), projFileInfo);
			}
			else
			{
				//アラーム履歴表示
				OpenAlermPrevFile(Path.GetFullPath(fileName));
				// Recorded after the load so the diagnosis chart shows the project display name
				// instead of the temp path.
				ProjectFileInfo = projFileInfo;
			}
		}
		/// <summary>プロジェクトファイルに追加処理を行う
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsmiProjectToAdd_Click(object sender, EventArgs e)
		{
			// The next free project file name is generated before copying; File.Copy without
			// overwrite fails if that name already exists.
			string fileName = GetNextFileName(SystemConstant.FILE_KBN.Parameter);

			try
			{
				// Copies the currently open offline file; the menu item is enabled only in file
				// mode once a file has been loaded.
				File.Copy(FilePath, fileName);
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show("MSG_W520", this.Text);
				return;
			}

			// Registration happens only after a successful copy, so a failed copy leaves the
			// project unchanged.
			AddProjectFile(SystemConstant.FILE_KBN.Parameter, fileName);
		}
		private void tsmiPreview_Click(object sender, EventArgs e)
		{
			try
			{
				try
				{
					// CreateReport reads the grids and labels as they are now, so the preview is a
					// snapshot taken at click time.
					var rptDoc = CreateReport();
					using (FrmPreview pre = new FrmPreview(rptDoc))
					{
						pre.ReportTitle = Properties.ResourceRptAlarmList.REPORT_KEY_TITLE;
						pre.ShowDialog();
					}
				}
				finally
				{
					// The inner finally restores the cursor even when report creation throws,
					// before the outer catch shows the error.
					Cursor = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show("MSG_W051", this.Text, ex.Message);
			}
		}
		private void tsmiPrint_Click(object sender, EventArgs e)
		{
			try
			{
				//印刷ダイアログ
				using (PrintDialog pdg = new PrintDialog())
				{
					// Printing to a file is turned off in the dialog; only the chosen printer,
					// copies and page range are passed to PrintReport.
					pdg.AllowPrintToFile = false;

					if (pdg.ShowDialog() == DialogResult.OK)
						PrintReport(pdg.PrinterSettings);
				}
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show("MSG_W050", this.Text, ex.Message);
			}
		}
		private void tsmiClose_Click(object sender, EventArgs e)
		{
			// Closing goes through OnFormClosing, which stops polling and saves sizes.
			Close();
		}
		private void tsmiAlermReset_Click(object sender, EventArgs e)
		{
			//アラームクリアの確認メッセージ
			string formTitle = GetFormTitle(moduleNameAlarmClear, Axis);
			// The module name is looked up again here, though moduleNameAlarmClear already holds
			// it, and is passed as a message argument.
			string currentname = SystemConstant.GetModuleName(SystemConstant.Module_Type.ALARM_CLEAR);
			string currenttype = MessageManager.GetMessage("MSG_03010_S001");
			DialogResult mr = MessageManager.Show("MSG_C061", formTitle,
				currentname, currenttype);

			if (mr != DialogResult.OK)
				return;

			// Polling is stopped because the clear dialog itself calls SendAddressRequest and
			// tests currentAlarmCode, which the polling thread also writes; it restarts once the
			// modal dialog has closed.
			this.StopAlermThread();
			msgForm_AlermClear();
			this.StartAlermThread();
		}
		private void tsmiPrevAlermReset_Click(object sender, EventArgs e)
		{
			//アラーム履歴クリアの確認メッセージ
			string formTitle = GetFormTitle(moduleNameAlarmHistClear, Axis);
			// Drops the last four characters of the menu caption to get the name shown in the
			// message; a caption shorter than four characters would throw here.
			string currentname = dTopMenuItem_Amp_AlarmHistoryClear.Text.Substring(0, dTopMenuItem_Amp_AlarmHistoryClear.Text.Length - 4);
			string currenttype = MessageManager.GetMessage("MSG_03010_S002");
			DialogResult mr = MessageManager.Show("MSG_C061", formTitle,
				currentname, currenttype);

			if (mr != DialogResult.OK)
				return;

			// Same stop, run, restart order as tsmiAlermReset_Click, for the history-clear
			// sequence.
			this.StopAlermThread();
			msgForm_AlermHistoryClear();
			this.StartAlermThread();
		}
		private void dTopMenuItem_HelpManual_Click(object sender, EventArgs e)
		{
			try
			{
				//操作説明書ページを開く
				WebManager.Instance.Exce_HelpPage(this,
					CalvaVik.SetupSystem.SS00510.Properties.Resources_OperatingManual.Manual_AlarmHistory);

			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show(this, "MSG_E000", Text);
			}
		}
		private void tsbPrint_Click(object sender, EventArgs e)
		{
			try
			{
				// A new PrintDocument carries the default printer's settings, so the toolbar
				// button prints without a dialog.
				PrintDocument doc = new PrintDocument();
				// When the default printer settings are invalid, this falls back to the menu
				// command, which shows the print dialog.
				if (!(doc.PrinterSettings.IsValid))
					dTopMenuItem_File_Print.PerformClick();
				else
					this.PrintReport(doc.PrinterSettings);
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show("MSG_W050", this.Text, ex.Message);
			}
		}
		#endregion その他の部品

		#endregion Eventhander


		#region 内部メソッド

		private AlarmParamManager LoadAddressInfo(
			DSAmpInfo.TBL_010_AmpRow ampInfoRow,
			DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable,
			short variableHistCount)
		{
			// Main and sub ID are joined into one ID for the data-type lookup.
			string ampId = ampInfoRow.AmpMainID + ampInfoRow.AmpSubID;
			var db = ApplicationSettingsManager.Instance;
			var ldLangCode = db.DbLanguageCode;

			// データ型を固定情報から読み込む。
			dataTypeDict = DataTypeManager.CreateDataTypeDictionary(ampInfoRow.PatternCode, ampId, ldLangCode);

			// 判定用アドレス(140/110)
			var typeCodeAddr = appAddrTable.SelectRow("140", "110");
			// Only whether each key row exists matters here; the row values themselves are not
			// read.
			bool isG1_or_RE = typeCodeAddr != null;

			// 判定用アドレス(140/116)
			var rstRevisionAddr = appAddrTable.SelectRow("140", "116");
			bool isRST = rstRevisionAddr != null;

			// 判定用アドレスの有無で管理クラスを切り替える
			AlarmParamManager ret;
			if (isG1_or_RE)
			{
				if (isRST)
				{
					// 両方あれば G1
					ret = new G1AlarmParamManager(variableHistCount);
				}
				else
				{
					// 140/110 のみなら RS3
					ret = new RS3AlarmParamManager(variableHistCount);
				}
			}
			else
			{
				// どちらもなければ RS2
				ret = new RS2AlarmParamManager(variableHistCount);
			}

			// The dictionary is attached before LoadParamInfo, so the manager can use data types
			// while loading parameter info.
			ret.DataTypeDictionary = dataTypeDict;

			ret.LoadParamInfo(ampInfoRow, appAddrTable);

			var paramTypes = PollingAlarmParameters;

			// Cleared before filling, so repeated calls replace the list rather than append to it.
			alarmParameterCommands.Clear();
			alarmParameterCommands.AddRange(
				paramTypes
					.Where(paramType => ret[paramType] != null)
					.Select(paramType =>
					{
						var paramInfo = ret[paramType];
						// Addresses are formatted as six uppercase hex digits; e.g. 0x1A2B becomes
						// "001A2B".
						var addrStr = paramInfo.Address.ToString("X6");
						// Each command reads one item of the parameter's data length.
						var sendService = AddressParameterReadService.CreateSendServiceString(
							addrStr, paramInfo.DataLen, 1);
						return sendService;
					}));

			alarmHistoryCommands.Clear();
			alarmHistoryCommands.AddRange(ret.MakeHistoryReadCommands());

			// 発生時間の列見出しに単位を付ける
			var occurTimeInfo = ret[AlarmParamManager.ParamType.OccurTime];
			string occurTimeCaption = Properties.Resources.AlarmTimeCaption;
			if (!string.IsNullOrEmpty(occurTimeInfo.Unit))
				occurTimeCaption += string.Format(Properties.Resources.AlarmTimeUnitFormat, occurTimeInfo.Unit);
			dCurrentAlarm_OccurTimeColumn.HeaderText = occurTimeCaption;
			dAlarmHistory_OccurTimeColumn.HeaderText = occurTimeCaption;

			// The caller must store the returned manager in alarmParamMngr; the command lists are
			// already updated in the fields.
			return ret;
		}

		private List<string> makeReadParametersCommnd(DSParameter.TBL_ParameterInfoDataTable paramTable)
		{
			// A null table yields a null command list, which SendAddressRequest treats as "no
			// snapshot to read".
			if(paramTable == null)
				return null;

			var ret = new List<string>();

			foreach (var dataRow in paramTable)
			{
				// One command per parameter row, in table order, so response i belongs to row i in
				// updateSnapshotParameters.
				var address = dataRow.Address.ToString("X6");
				// DataLen is stored as a decimal string and must fit in a byte, or byte.Parse
				// throws.
				var dataLen = byte.Parse(dataRow.DataLen);

				byte itemCount = 1;
				// For data type code "30" the length becomes the item count and each item is read
				// as one byte; e.g. DataLen "4" sends length 1 with four items instead of length 4
				// with one item.
				if (dataRow.DataTypeCode == "30")
				{
					itemCount = dataLen;
					dataLen = 1;
				}

				var commnd = AddressParameterReadService.CreateSendServiceString(address, dataLen, itemCount);
				ret.Add(commnd);
			}
			return ret;
		}

		/// <summary>アラーム一覧・アラーム履歴一覧のデザイン設定
		/// </summary>
		private void initAlarmGridView()
		{
			// A fresh table instance is used only to read column names; no data goes into it.
			DSAlermData.dtAlermDataTable alermTable = new DSAlermData.dtAlermDataTable();

			// カラムとデータソースのひも付け
			dCurrentAlarm_AlarmCodeColumn.DataPropertyName = alermTable.AlermCodeDisplayColumn.ColumnName;
			dCurrentAlarm_AlarmSubCodeColumn.DataPropertyName = alermTable.AlermSubCodeColumn.ColumnName;
			dCurrentAlarm_AlarmNameColumn.DataPropertyName = alermTable.AlermNameColumn.ColumnName;
			dCurrentAlarm_AlarmStatusColumn.DataPropertyName = alermTable.StateCodeDisplayColumn.ColumnName;
			dCurrentAlarm_OccurTimeColumn.DataPropertyName = alermTable.TimeSpanColumn.ColumnName;

			// 現在アラームのフィルタリング
			var alarmView = new DataView(alarmDataSet.Tables[alarmDataSet.dtAlerm.TableName]);
			// The filter compares HistoryFlg with the bare value 0, so only the current-alarm row
			// appears in the upper grid.
			alarmView.RowFilter = alermTable.HistoryFlgColumn.ColumnName + "=" + AlarmDataTable_CurrentFlag;

			// With AutoGenerateColumns off, only the designer columns with DataPropertyName set
			// above show data.
			dCurrentAlarmList.AutoGenerateColumns = false;
			dCurrentAlarmList.DataSource = alarmView;

			// カラムとデータソースのひも付け
			dAlarmHistory_AlarmCodeColumn.DataPropertyName = alermTable.AlermCodeDisplayColumn.ColumnName;
			dAlarmHistory_AlarmSubCodeColumn.DataPropertyName = alermTable.AlermSubCodeColumn.ColumnName;
			dAlarmHistory_AlarmNameColumn.DataPropertyName = alermTable.AlermNameColumn.ColumnName;
			dAlarmHistory_AlarmStatusColumn.DataPropertyName = alermTable.StateCodeDisplayColumn.ColumnName;
			dAlarmHistory_OccurTimeColumn.DataPropertyName = alermTable.TimeSpanColumn.ColumnName;

			// アラーム履歴のフィルタリング
			var alarmHistView = new DataView(alarmDataSet.Tables[alarmDataSet.dtAlerm.TableName]);
			// Both views share the same table, so one table update refreshes both grids.
			alarmHistView.RowFilter = alermTable.HistoryFlgColumn.ColumnName + "=" + AlarmDataTable_HistoryFlag;
			// Sorting by SortNo keeps history rows in history-number order whatever order they
			// were added in.
			alarmHistView.Sort = alermTable.SortNoColumn.ColumnName;

			dAlarmHistoryList.AutoGenerateColumns = false;
			dAlarmHistoryList.DataSource = alarmHistView;
		}

		/// <summary>スナップショットパラメータ一覧のデザイン設定
		/// </summary>
		/// <param name="paramsTable"></param>
		private void initSnapshotParamCtrl(DSParameter.TBL_ParameterInfoDataTable paramsTable)
		{
			// Decides from the field, not the parameter; both callers pass snapshotParameters, so
			// they match.
			bool expState = snapshotParameters != null && 0 < snapshotParameters.Count;
			// Visibility before the change is kept to decide whether the form height must change.
			bool isNowVisible = dParamListGroup.Visible;

			//サイズを調整
			dParamListGroup.Visible =
				dAlarmHistSplitter.Visible = expState;

			// The form grows or shrinks by the group height captured in OnLoad, so the other
			// panels keep their size; e.g. a 120-pixel group adds 120 when it appears and removes
			// 120 when it hides.
			if (isNowVisible && !expState)
				// 表示が不要、かつ、既に表示中なら隠す
				Height -= this.snapshotParamsCtrlHeight;
			else if (!isNowVisible)
			{
				// 表示しておらず、表示が必要なら、表示する
				if (expState)
					Height += this.snapshotParamsCtrlHeight;
			}

			if (!expState)
			{
				// Unbinding clears rows left over from an earlier file or axis.
				dParamList.DataSource = null;
				return;
			}

			// 列の紐づけ
			dParamList_IDColumn.DataPropertyName = paramsTable.IDColumn.ColumnName;
			dParamList_SymbolColumn.DataPropertyName = paramsTable.SymbolColumn.ColumnName;
			dParamList_NameColumn.DataPropertyName = paramsTable.NameColumn.ColumnName;
			dParamList_NowValueColumn.DataPropertyName = paramsTable.NowValueDisplayStringColumn.ColumnName;
			dParamList_UnitColumn.DataPropertyName = paramsTable.UnitColumn.ColumnName;

			dParamList.AutoGenerateColumns = false;
			// The grid is bound to the table itself, so updateSnapshotParameters writing
			// NowValueDisplayString shows up without rebinding.
			dParamList.DataSource = paramsTable;
		}

		private void initAlarmDiagCtrl()
		{
			// Diagnosis needs both situation and cope rows; if either table is empty the buttons
			// are hidden.
			bool hasData = 0 < alarmDiagDataSet.SituationsTable.Count
				&& 0 < alarmDiagDataSet.CopesTable.Count;

			// バージョン違いで無い場合があるので、見えなくする

			// 現在アラーム一覧列
			dCurrentAlarm_DiagnosisButtonColumn.Visible = hasData && this.OpenKBN == OPEN_KBN.AMP;
			// alarmParamMngr must already be set when this runs; the subcode column is also tied
			// to hasData.
			dCurrentAlarm_AlarmSubCodeColumn.Visible = hasData && alarmParamMngr.HasSubCode;

			// アラーム履歴一覧列
			dAlarmHistory_DiagnosisButtonColumn.Visible = hasData;
			dAlarmHistory_AlarmSubCodeColumn.Visible = hasData && alarmParamMngr.HasSubCode;
		}

		/// <summary>メニューユーザ操作許可
		/// </summary>
		/// <param name="expState"></param>
		private void updateMenuItemState(bool expState)
		{
			// false is the loading state: only Open and Close stay enabled.
			if (!expState)
			{
				dTopMenuItem_File_Open.Enabled = true;
				// Only the disabled branch sets the data-file submenu; otherwise its state comes
				// from tsmiFile_DropDownOpening.
				dTopMenuItem_File_DataFile.Enabled = false;
				dTopMenuItem_File_ProjectToAdd.Enabled = false;
				dTopMenuItem_File_PrintPreview.Enabled = false;
				dTopMenuItem_File_Print.Enabled = false;
				dTopMenuItem_File_Close.Enabled = true;
				dTopMenuItem_Amp.Enabled = false;
				dTopMenuItem_Amp_AlarmReset.Enabled = false;
				dTopMenuItem_Amp_AlarmHistoryClear.Enabled = false;
			}
			else if (OpenKBN == OPEN_KBN.AMP)
			{
				dTopMenuItem_File_Open.Enabled = true;
				dTopMenuItem_File_ProjectToAdd.Enabled = false;
				dTopMenuItem_File_PrintPreview.Enabled = true;
				dTopMenuItem_File_Print.Enabled = true;
				dTopMenuItem_File_Close.Enabled = true;
				dTopMenuItem_Amp.Enabled = true;
				dTopMenuItem_Amp_AlarmReset.Enabled = true;
				// Alarm reset is always allowed on a connected axis, while clearing history also
				// needs write permission.
				dTopMenuItem_Amp_AlarmHistoryClear.Enabled = ampWriteEnabled;
			}
			else
			{
				// In file mode pfmOffline is set only after a file loads successfully, so print
				// and add-to-project depend on it.
				var fileOpend = (pfmOffline != null);

				dTopMenuItem_File_Open.Enabled = true;
				dTopMenuItem_File_ProjectToAdd.Enabled = fileOpend;
				dTopMenuItem_File_PrintPreview.Enabled = fileOpend;
				dTopMenuItem_File_Print.Enabled = fileOpend;
				dTopMenuItem_File_Close.Enabled = true;
				dTopMenuItem_Amp.Enabled = false;
				dTopMenuItem_Amp_AlarmReset.Enabled = false;
				dTopMenuItem_Amp_AlarmHistoryClear.Enabled = false;
			}
		}

		/// <summary>フォームのサイズ情報を記録する。
		/// </summary>
		private void rememberSizeSettings()
		{
			var app = ApplicationSettingsManager.Instance;
			// Without a settings object nothing is saved.
			if (app.SizeSettings == null)
				return;

			var diagVisible = dCurrentAlarm_DiagnosisButtonColumn.Visible;
			var diagHstVisible = dAlarmHistory_DiagnosisButtonColumn.Visible;
			var setting = app.SizeSettings.AlarmHistory;
			// When maximized or minimized, the normal-state bounds are saved so the next open does
			// not start at the maximized size.
			setting.Size = (this.WindowState == FormWindowState.Normal)
				? this.Size : this.RestoreBounds.Size;
			#region アラーム一覧
			setting.CurrentColumns.RowHeader = dCurrentAlarmList.RowHeadersWidth;
			setting.CurrentColumns.Code = this.dCurrentAlarm_AlarmCodeColumn.FillWeight;
			setting.CurrentColumns.Name = this.dCurrentAlarm_AlarmNameColumn.FillWeight;
			setting.CurrentColumns.State = this.dCurrentAlarm_AlarmStatusColumn.FillWeight;
			setting.CurrentColumns.Time = this.dCurrentAlarm_OccurTimeColumn.FillWeight;
			// The diagnosis width is saved only while the column is visible, so a hidden column
			// does not overwrite the stored width.
			if (diagVisible)
				setting.CurrentColumns.Diagnose = this.dCurrentAlarm_DiagnosisButtonColumn.Width;
			#endregion アラーム一覧
			#region アラーム履歴
			setting.HistoryColumns.RowHeader = dAlarmHistoryList.RowHeadersWidth;
			setting.HistoryColumns.Code = this.dAlarmHistory_AlarmCodeColumn.FillWeight;
			setting.HistoryColumns.Name = this.dAlarmHistory_AlarmNameColumn.FillWeight;
			setting.HistoryColumns.State = this.dAlarmHistory_AlarmStatusColumn.FillWeight;
			setting.HistoryColumns.Time = this.dAlarmHistory_OccurTimeColumn.FillWeight;
			if (diagHstVisible)
				setting.HistoryColumns.Diagnose = this.dAlarmHistory_DiagnosisButtonColumn.Width;
			#endregion アラーム履歴
			#region パラメータスナップショット
			// The ID column has a fixed width (AutoSizeMode None), so its width is saved; the fill
			// columns save FillWeight.
			setting.SnapshotColumns.ID = this.dParamList_IDColumn.Width;
			setting.SnapshotColumns.Symbol = this.dParamList_SymbolColumn.FillWeight;
			setting.SnapshotColumns.Name = this.dParamList_NameColumn.FillWeight;
			setting.SnapshotColumns.Value = this.dParamList_NowValueColumn.FillWeight;
			setting.SnapshotColumns.Unit = this.dParamList_UnitColumn.FillWeight;
			#endregion パラメータスナップショット
		}
		/// <summary>フォームのサイズ情報を設定する。
		/// </summary>
		private void restoreSizeSettings()
		{
			var app = ApplicationSettingsManager.Instance;
			if (app.SizeSettings == null)
				return;

			var diagVisible = dCurrentAlarm_DiagnosisButtonColumn.Visible;
			var diagHstVisible = dAlarmHistory_DiagnosisButtonColumn.Visible;
			var setting = app.SizeSettings.AlarmHistory;
			#region フォームサイズ
			// A missing or non-positive saved size skips all restoring, including the column
			// settings below.
			if (setting.Size == null || !setting.Size.Value.IsPositive())
				return;
			this.Size = setting.Size.Value;
			#endregion フォームサイズ
			#region アラーム一覧
			var currentAlarmColumns = setting.CurrentColumns;
			// A set is restored only if all its values are valid: row header at least 4 and every
			// fill weight above 0; a missing value counts as 0 and rejects the whole set.
			if (4 <= currentAlarmColumns.RowHeader.GetValueOrDefault()
				&& 0f < currentAlarmColumns.Code.GetValueOrDefault()
				&& 0f < currentAlarmColumns.Name.GetValueOrDefault()
				&& 0f < currentAlarmColumns.State.GetValueOrDefault()
				&& 0f < currentAlarmColumns.Time.GetValueOrDefault()
				&& (!diagVisible || 0 < currentAlarmColumns.Diagnose.GetValueOrDefault()))
			{
				dCurrentAlarmList.RowHeadersWidth = currentAlarmColumns.RowHeader.Value;
				if (diagVisible)
					dCurrentAlarm_DiagnosisButtonColumn.Width = currentAlarmColumns.Diagnose.Value;
				this.dCurrentAlarm_AlarmCodeColumn.FillWeight = currentAlarmColumns.Code.Value;
				this.dCurrentAlarm_AlarmNameColumn.FillWeight = currentAlarmColumns.Name.Value;
				this.dCurrentAlarm_AlarmStatusColumn.FillWeight = currentAlarmColumns.State.Value;
				this.dCurrentAlarm_OccurTimeColumn.FillWeight = currentAlarmColumns.Time.Value;
			}
			#endregion アラーム一覧
			#region アラーム履歴
			var alarmHistColumns = setting.HistoryColumns;
			if (4 <= alarmHistColumns.RowHeader.GetValueOrDefault()
				&& 0f < alarmHistColumns.Code.GetValueOrDefault()
				&& 0f < alarmHistColumns.Name.GetValueOrDefault()
				&& 0f < alarmHistColumns.State.GetValueOrDefault()
				&& 0f < alarmHistColumns.Time.GetValueOrDefault()
				&& (!diagHstVisible || 0 < alarmHistColumns.Diagnose.GetValueOrDefault()))
			{
				dAlarmHistoryList.RowHeadersWidth = alarmHistColumns.RowHeader.Value;
				if (diagHstVisible)
					dAlarmHistory_DiagnosisButtonColumn.Width = alarmHistColumns.Diagnose.Value;
				this.dAlarmHistory_AlarmCodeColumn.FillWeight = alarmHistColumns.Code.Value;
				this.dAlarmHistory_AlarmNameColumn.FillWeight = alarmHistColumns.Name.Value;
				this.dAlarmHistory_AlarmStatusColumn.FillWeight = alarmHistColumns.State.Value;
				this.dAlarmHistory_OccurTimeColumn.FillWeight = alarmHistColumns.Time.Value;
			}
			#endregion アラーム履歴
			#region パラメータスナップショット
			var snapshotColumns = setting.SnapshotColumns;
			// Same all-or-nothing check for the snapshot columns, with the ID width above 0.
			if (0 < snapshotColumns.ID.GetValueOrDefault()
				&& 0f < snapshotColumns.Symbol.GetValueOrDefault()
				&& 0f < snapshotColumns.Name.GetValueOrDefault()
				&& 0f < snapshotColumns.Value.GetValueOrDefault()
				&& 0f < snapshotColumns.Unit.GetValueOrDefault())
			{
				dParamList_IDColumn.Width = snapshotColumns.ID.Value;
				this.dParamList_SymbolColumn.FillWeight = snapshotColumns.Symbol.Value;
				this.dParamList_NameColumn.FillWeight = snapshotColumns.Name.Value;
				this.dParamList_NowValueColumn.FillWeight = snapshotColumns.Value.Value;
				this.dParamList_UnitColumn.FillWeight = snapshotColumns.Unit.Value;
			}
			#endregion パラメータスナップショット
		}

		/// <summary>アラーム履歴プレビューファイルオープン
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		private bool OpenAlermPrevFile(string path)
		{
			// A missing file only shows a warning; the current display and menus stay as they
			// were.
			if (!File.Exists(path))
			{
				MessageManager.Show("MSG_W039", this.Text, path);
				return false;
			}

			try
			{
				//メニュー不許可
				this.updateMenuItemState(false);
				// Open charts are closed before loading, because they read rows of dtAlerm, which
				// is cleared later in this method.
				this.closeAllAlarmDiagnose();

				//マウスカーソル変更
				Cursor = Cursors.WaitCursor;

				//プレビューファイルを開く
				ParameterFileManager pfm = null;
				// The progress form is owned by this form and disposed in the outer finally on
				// every path.
				FrmProcessBar mf = new FrmProcessBar();

				try
				{
					AddOwnedForm(mf);
					mf.Text = ApplicationResourceManager.GetString("SS02000_010");
					mf.Show();
					//プレビューファイルを開く
					pfm = new ParameterFileManager();

					ParameterTable pa = null;
					DSAmpInfo dsai = new DSAmpInfo();
					var asm = ApplicationSettingsManager.Instance;

					int totalParamCount = 0;
					int splitedParamCount = 0;
					try
					{
						// The file is opened twice: first to count lines for the progress maximum,
						// then again for LoadFileInfo, which returns how many lines it already
						// consumed.
						pfm.Open(path, true);
						totalParamCount = pfm.GetFileLineCount();
						pfm.Close();

						pfm.Open(path, true);
						splitedParamCount = pfm.LoadFileInfo();
					}
					catch (Exception ex)
					{
						LogManager.WriteErrorLog(ex);
						MessageManager.Show("MSG_W030", this.Text);
						return false;
					}

					// Expects AmpID to hold at least eight characters, split into main and sub
					// halves of four.
					dsai.LoadTBL_010_Amp(pfm.AmpID.Substring(0, 4), pfm.AmpID.Substring(4, 4));

					// An amp ID unknown to the amp table cannot be decoded, so the load stops with
					// a warning.
					if (dsai.TBL_010_Amp.Count <= 0)
					{
						MessageManager.Show("MSG_W501", this.Text);
						return false;
					}

					// EEPROM bounds are stored as hex strings and converted with base 16.
					pa = new ParameterTable(
						dsai.TBL_010_Amp[0][dsai.TBL_010_Amp.PatternCodeColumn].ToString(),
						pfm.AmpID,
						Convert.ToInt32((string)dsai.TBL_010_Amp[0][dsai.TBL_010_Amp.EEPROMFromColumn], 16),
						Convert.ToInt32((string)dsai.TBL_010_Amp[0][dsai.TBL_010_Amp.EEPROMToColumn], 16),
						asm.DbLanguageCode,
						pfm.VariableDecimal1Point, pfm.VariableDecimal1Unit,
						pfm.VariableDecimal2Point, pfm.VariableDecimal2Unit);

					try
					{
						// BeginInit and EndInit bracket the bulk load; the finally calls EndInit
						// and closes the file on every path.
						pa.DSParameter.BeginInit();
						pa.DSParameter.TBL_ParameterInfo.BeginInit();

						pa.Load();
						mf.MaxValue = totalParamCount;
						// The progress maximum is file lines plus rows that have a parameter code,
						// matching the work Load and LoadParameter report.
						mf.MaxValue += pa.DSParameter.TBL_ParameterInfo.Select(pa.DSParameter.TBL_ParameterInfo.ParameterCodeColumn.ColumnName + " IS NOT NULL ").Length;
						mf.Value = splitedParamCount;

						// Only the lines after those LoadFileInfo consumed remain, starting at
						// splitedParamCount.
						pfm.LoadParameter(mf, (totalParamCount - splitedParamCount), pa.DSParameter, splitedParamCount);
					}
					catch (SetupApplicationException ex)
					{
						// SetupApplicationException carries a message ID, which is shown as
						// information rather than logged as an error.
						MessageManager.Show(ex.Message, this.Text, MessageManager.MessageType.Information);
						return false;
					}
					catch (Exception ex)
					{
						LogManager.WriteErrorLog(ex);
						MessageManager.Show("MSG_E021", this.Text);
						return false;
					}
					finally
					{
						// Runs on every path, so the parameter dataset never stays in init mode.
						pa.DSParameter.EndInit();
						pa.DSParameter.TBL_ParameterInfo.EndInit();
						pfm.Close();
					}

					//前回のアラーム情報をクリア
					alarmDataSet.Tables[alarmDataSet.dtAlerm.TableName].Rows.Clear();

					//ファイルを開いたのでマネージャーを保存
					pfmOffline = pfm;
					// Set on the base so the title from GetFormTitle and the report's file name
					// use this path.
					base.FilePath = path;

					//情報設定
					AxisNoHex = pfm.Axis;
					// Axis number and name come from the file header, not from a connected axis.
					AxisName = pfm.Name;
					ampPatternCode = dsai.TBL_010_Amp[0][dsai.TBL_010_Amp.PatternCodeColumn].ToString();
					ampMainID = pfm.AmpID.Substring(0, 4);
					ampSubID = pfm.AmpID.Substring(4, 4);

					//ファイルヘッダ部
					ampMotorTypeFlame.AmpTypeName = pfm.AmpType;
					ampMotorTypeFlame.MotorTypeName = pfm.MotorType;

					//アラームのアドレス読み込み
					try
					{
						// Offline mode shows no snapshot and keeps no snapshot commands; the
						// manager is cleared until LoadAddressInfo succeeds below.
						this.snapshotParameters = null;
						this.paramSnapshotCommands = null;
						this.alarmParamMngr = null;

						DSAmpInfo dsaAmp = new DSAmpInfo();
						dsaAmp.LoadTBL_500_SetupApplicationAddress(
							ampMainID, ampSubID,
							pfm.VariableDecimal1Point,
							pfm.VariableDecimal1Unit,
							pfm.VariableDecimal2Point,
							pfm.VariableDecimal2Unit);

						// 0 stays when the address table has no key row for the history count.
						short variableHistCount = 0;
						// アラームヒストリ項目数
						var searchKey = dsaAmp.TBL_500_SetupApplicationAddress
							.SelectRow("140", "190");
						if (searchKey != null)
						{
							// The count is read from the parameter values stored in the file, at
							// the address the key row gives.
							var variableHistCountRow = pa.DSParameter.SelectRow(searchKey.Address);
							if (variableHistCountRow == null)
								throw new Exception("Can't get Variable Hist Count value");

							// The stored value is hex text parsed into a byte, so it ranges 0 to
							// 255.
							variableHistCount = byte.Parse(variableHistCountRow.NowValue, System.Globalization.NumberStyles.HexNumber);
							// n & (n - 1) is 0 only for powers of two and for 0; e.g. 8 & 7 = 0
							// passes, 6 & 5 = 4 throws. A stored 0 passes and is handed on as 0.
							var isPowerOfTwo = ((variableHistCount & (variableHistCount - 1)) == 0);
							if (!isPowerOfTwo)
								throw new Exception();
						}

						// Rebuilds the shared command lists and column captions from the file's
						// amp info.
						alarmParamMngr = this.LoadAddressInfo(
							dsai.TBL_010_Amp[0],
							dsaAmp.TBL_500_SetupApplicationAddress,
							variableHistCount);

						//アラーム診断用のデータを読み込む
						alarmDiagDataSet.Load(dsai.TBL_010_Amp[0], dsaAmp.TBL_500_SetupApplicationAddress);

					}
					catch (Exception ex)
					{
						// Any failure from the address loading through the diagnosis data stops
						// the load with an error message.
						LogManager.WriteErrorLog(ex);
						MessageManager.Show("MSG_E021", this.Text);
						return false;
					}

					//名称データを読み込む
					short alarmCodeAddress = alarmParamMngr[AlarmParamManager.ParamType.Code].MasterCode;
					// Same name-data loading as in OnLoad, but keyed by the file's amp.
					short alarmStateAddress = alarmParamMngr[AlarmParamManager.ParamType.State].MasterCode;
					alarmDataSet.LoadNameData(ampPatternCode, ampMainID, ampSubID, alarmCodeAddress, alarmStateAddress);

					//アラーム履歴ポインタを取得
					ParameterTable spTable = pa;

					DataRow[] drs = null;
					// "0" is used as the history pointer when the file has no value at the pointer
					// address.
					string now = "0";
					drs = spTable.DSParameter.TBL_ParameterInfo
						.Select(spTable.DSParameter.TBL_ParameterInfo.AddressColumn
								+ "=" + alarmParamMngr[AlarmParamManager.ParamType.HistoryPointer].Address);
					if (drs != null && 1 <= drs.Length)
						now = (string)drs[0][spTable.DSParameter.TBL_ParameterInfo.NowValueColumn.ColumnName];

					// snapshotParameters is null here, so the snapshot panel is hidden and the
					// form height shrinks if it was shown.
					this.initSnapshotParamCtrl(snapshotParameters);

					// 診断ボタンの表示切替え
					this.initAlarmDiagCtrl();

					//アラーム履歴一覧を更新
					int sumAlarmBufferSize = alarmParamMngr.AlarmHistorySize * alarmParamMngr.AlarmHistoryCount;
					// The bucket is created with the manager's byte order, so hex values are
					// assembled as the manager expects.
					var alarmRowData = new MemoryBucket(alarmParamMngr.IsLittleEndian);
					int addr = alarmParamMngr[AlarmParamManager.ParamType.History].Address;
					// Walks consecutive addresses from the history start; each stored value adds
					// its bytes, and the loop stops once the buffer size in bytes (entry size
					// times entry count) has been gathered.
					while (alarmRowData.Count < sumAlarmBufferSize)
					{
						var searchRow = spTable.DSParameter.SelectRow(addr);
						// A gap in the stored addresses aborts the load, since the history cannot
						// be reassembled.
						if (searchRow == null || searchRow.IsNowValueNull())
						{
							LogManager.WriteErrorLog("Alerm Histry Address Not Found");
							MessageManager.Show("MSG_E020", Text);
							return false;
						}
						var nowHex = searchRow.NowValue;

						alarmRowData.AddHex(nowHex);
						// Two hex characters per byte, so the next address follows the value just
						// read; e.g. "0102A0B0" advances four addresses.
						addr += (nowHex.Length / 2);
					}

					// Joined into one hex string in the format ParseAlarmHistory takes, the same
					// as the concatenated responses in axis mode.
					var rowDataHexStr = String.Join(string.Empty, alarmRowData.ToArrayHex64());
					var alarmHistory = alarmParamMngr.ParseAlarmHistory(rowDataHexStr, now);
					this.updateAlarmHistoryGrid(alarmHistory);

					//メニュー許可
					this.updateMenuItemState(true);
				}
				finally
				{
					if (mf != null)
						mf.Dispose();
				}

				//タイトルバー制御
				Text = GetFormTitle();
			}
			finally
			{
				//マウスカーソル変更
				Cursor = Cursors.Default;
			}
			// true only when every step above succeeded; every failure path returns false earlier.
			return true;
		}

		/// <summary>ファイルを新しいウィンドウで開く
		/// </summary>
		/// <param name="filepath"></param>
		/// <param name="projFile"></param>
		private void DataFileFormOpen(string filepath, DataFileInfo projFile)
		{
			// A new form is created for each file, so each file gets its own window while the axis
			// form keeps polling.
			FrmAlarmHistory newWin = new FrmAlarmHistory();

			newWin.OpenKBN = OPEN_KBN.FILE;
			newWin.FilePath = filepath;
			newWin.ProjectFileInfo = projFile;

			// The base class shows the child, which later loads FilePath in its own OnLoad.
			base.OnChildFormOpen(new ChildFormOpenArgs(newWin));
		}

		/// <summary>プレビューの印刷実行メソッド
		/// </summary>
		/// <param name="ps"></param>
		private void PrintReport(PrinterSettings ps)
		{
			try
			{
				//マウスカーソル変更
				Cursor = Cursors.WaitCursor;

				//帳票ビューワー
				var rptDoc = this.CreateReport();
				// The document goes to the chosen printer with its copies, collation and page
				// range.
				rptDoc.PrintOptions.PrinterName = ps.PrinterName;
				rptDoc.PrintToPrinter(ps.Copies, ps.Collate, ps.FromPage, ps.ToPage);
			}
			finally
			{
				//マウスカーソル変更
				Cursor = Cursors.Default;
			}
		}

		/// <summary>アラーム履歴帳票(Cry内部帳票)を作成する。
		/// </summary>
		/// <returns></returns>
		private CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			CrystalDecisions.CrystalReports.Engine.ReportDocument ret;

			// alarmParamMngr must be set; the subcode layout adds subcode columns to both alarm
			// tables.
			if (alarmParamMngr.HasSubCode)
				ret = this.CreateReportSubCode();
			else
				ret = this.CreateReportNonSubCode();

			return ret;
		}
		private CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReportNonSubCode()
		{
			var report = new DSAlarmReport();

			#region ヘッダー部分の設定
			//ファイル情報設定
			var drInfo = report.ReportInfoTable.NewReportInfoTableRow();
			drInfo.BeginEdit();
			drInfo.MotorType = ampMotorTypeFlame.MotorTypeName;
			drInfo.AmpType = ampMotorTypeFlame.AmpTypeName;
			// File name and date are filled only for an offline file; an axis report leaves them
			// empty.
			if (OpenKBN == OPEN_KBN.FILE)
			{
				drInfo.FileName = FilePath;
				drInfo.FileDate = string.Empty;
				if (pfmOffline != null)
				{
					DateTime fileDate = pfmOffline.Date;
					drInfo.FileDate = pfmOffline.Date.ToString();
				}
			}
			else
			{
				drInfo.FileName = string.Empty;
				drInfo.FileDate = string.Empty;
			}

			drInfo.EndEdit();
			report.ReportInfoTable.Rows.Add(drInfo);
			#endregion ヘッダー部分の設定

			#region 中身の設定

			// Rows with the current flag only; normally the one row written by
			// updateAlarmParamData.
			var currAlarmList = Enumerable.Cast<DSAlermData.dtAlermRow>(alarmDataSet.dtAlerm.Rows)
				.Where(row => row.HistoryFlg == AlarmDataTable_CurrentFlag);
			DSAlarmReport.AlarmCurrentDataTableRow currDRow;

			#region アラーム一覧
			foreach (var row in currAlarmList)
			{
				currDRow = report.AlarmCurrentDataTable.NewAlarmCurrentDataTableRow();
				currDRow.BeginEdit();
				currDRow.Caption = Properties.Resources.CurrentAlarmCaption; // "現在アラーム";
				currDRow.Code = row.AlermCodeDisplay;
				currDRow.Name = row.AlermName;
				currDRow.State = row.StateCodeDisplay;
				currDRow.OccurTime = row.TimeSpan;
				// Elapsed time comes from the label's text, so the report shows what the form
				// shows at print time.
				currDRow.PassageTime = dElapsedTime.Text;
				currDRow.EndEdit();
				report.AlarmCurrentDataTable.Rows.Add(currDRow);
			}
			#endregion アラーム一覧

			#region パラメータスナップショット
			DSAlarmReport.ParameterSnapshotTableRow paraSnapRow;
			// Snapshot rows are copied only while the group is visible, i.e. only for an axis with
			// snapshot parameters.
			var hasParamSnapshot = dParamListGroup.Visible;
			if (hasParamSnapshot)
			{
				foreach (DataGridViewRow dr in dParamList.Rows)
				{
					paraSnapRow = report.ParameterSnapshotTable.NewParameterSnapshotTableRow();
					paraSnapRow.BeginEdit();
					// FormattedValue is used so the ID appears as two hex digits ("X2"), as in the
					// grid.
					paraSnapRow.ID = dr.Cells[dParamList_IDColumn.Index].FormattedValue as string;
					paraSnapRow.Symbol = dr.Cells[dParamList_SymbolColumn.Index].FormattedValue as string;
					paraSnapRow.Name = dr.Cells[dParamList_NameColumn.Index].FormattedValue as string;
					paraSnapRow.Value = dr.Cells[dParamList_NowValueColumn.Index].FormattedValue as string;
					paraSnapRow.Unit = dr.Cells[dParamList_UnitColumn.Index].FormattedValue as string;
					paraSnapRow.EndEdit();
					report.ParameterSnapshotTable.Rows.Add(paraSnapRow);
				}
			}
			#endregion パラメータスナップショット

			#region アラーム履歴
			// History rows are taken in table order; the caption carries each row's SortNo.
			var histAlarmList = Enumerable.Cast<DSAlermData.dtAlermRow>(alarmDataSet.dtAlerm.Rows)
				.Where(row => row.HistoryFlg == AlarmDataTable_HistoryFlag);
			DSAlarmReport.AlarmHistDataTableRow historyDRow;

			// アラーム履歴
			foreach (var row in histAlarmList)
			{
				historyDRow = report.AlarmHistDataTable.NewAlarmHistDataTableRow();
				historyDRow.BeginEdit();
				historyDRow.Caption = string.Format(Properties.Resources.AlarmHistoryCountCaption, row.SortNo); // "アラーム履歴" + row.SortNo.ToString() + "件";
				historyDRow.Code = row.AlermCodeDisplay;
				historyDRow.Name = row.AlermName;
				historyDRow.State = row.StateCodeDisplay;
				historyDRow.OccurTime = row.TimeSpan;
				historyDRow.EndEdit();
				report.AlarmHistDataTable.Rows.Add(historyDRow);
			}
			#endregion アラーム履歴

			#region 列見出し
			// Helper that sets a named text object in a section; a missing name or a non-text
			// object throws.
			Action<CrystalDecisions.CrystalReports.Engine.Section, string, string> setTextObjFunc =
				delegate(CrystalDecisions.CrystalReports.Engine.Section reportSection, string objName, string setText)
				{
					// レポート定義のテキストオブジェクトに文言を設定する
					CrystalDecisions.CrystalReports.Engine.TextObject textObj =
						(CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects[objName];
					textObj.Text = setText;
				};
			#endregion 列見出し

			RptAlermHistory rptAlermHistory = new RptAlermHistory();

			//帳票のフォントをアプリ表示と同じフォントにする
			this.setAllTextObjectFont(
				rptAlermHistory,
				System.Windows.Forms.Control.DefaultFont);

			// The typed dataset filled above supplies all table data for the main report and its
			// subreports.
			rptAlermHistory.SetDataSource(report);
			#region プレビュー帳票側の文言を設定
			//帳票タイトル
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "ReportCaption",
				Properties.ResourcesAlarmReport.ReportTitle);
			//日付
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "ReportDateCaption",
				Properties.ResourcesAlarmReport.ReportDateCaption);
			//ページ番号
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "ReportPageNoCaption",
				Properties.ResourcesAlarmReport.ReportPageNoCaption);
			//サーボモータの型式
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "MotorTypeCaption",
				Properties.ResourcesAlarmReport.MotorTypeCaption);
			//サーボアンプの型式
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "AmpTypeCaption",
				Properties.ResourcesAlarmReport.AmpTypeCaption);
			//ファイル作成日時
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "FileDateCaption",
				Properties.ResourcesAlarmReport.FileDateCaption);
			//ファイル名
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "FileNameCaption",
				Properties.ResourcesAlarmReport.FileNameCaption);
			// 現在アラーム
			#region 現在アラーム
			{
				// Subreports and their sections are found by name, so these names must match the
				// report layout.
				var subRpt = rptAlermHistory.Subreports["CurrentAlarm"];
				var repSect = subRpt.ReportDefinition.Sections["ReportHeaderSection"]; // 見出し行

				//コード
				setTextObjFunc(repSect, "CodeCaption", dCurrentAlarm_AlarmCodeColumn.HeaderText);
				//名称
				setTextObjFunc(repSect, "NameCaption", dCurrentAlarm_AlarmNameColumn.HeaderText);
				//状態
				setTextObjFunc(repSect, "StateCaption", dCurrentAlarm_AlarmStatusColumn.HeaderText);
				//発生時間
				setTextObjFunc(repSect, "OccurTimeCaption", dCurrentAlarm_OccurTimeColumn.HeaderText);

				#region フッター
				var repSectFooter = subRpt.ReportDefinition.Sections["ReportFooterSection"]; // 経過時間

				//経過時間
				setTextObjFunc(repSectFooter, "PassageTimeCaption", dElapsedTimeCaption.Text);
				#endregion フッター
			}
			#endregion 現在アラーム

			// スナップショット（ある場合のみ）
			#region パラメータスナップショット
			rptAlermHistory.ParameterSnapshotSection.SectionFormat.EnableSuppress = !hasParamSnapshot;
			if (hasParamSnapshot)
			{
				var subRpt = rptAlermHistory.Subreports["ParameterSnapshot"];
				var repSect = subRpt.ReportDefinition.Sections["ReportHeaderSection"]; // 見出し行

				//ID
				setTextObjFunc(repSect, "IDCaption", this.dParamList_IDColumn.HeaderText);
				//記号
				setTextObjFunc(repSect, "SymbolCaption", this.dParamList_SymbolColumn.HeaderText);
				//名称
				setTextObjFunc(repSect, "NameCaption", this.dParamList_NameColumn.HeaderText);
				//現在値
				setTextObjFunc(repSect, "ValueCaption", this.dParamList_NowValueColumn.HeaderText);
				//単位
				setTextObjFunc(repSect, "UnitCaption", this.dParamList_UnitColumn.HeaderText);
			}
			#endregion パラメータスナップショット

			// アラーム履歴
			#region アラーム履歴
			{
				var subRpt = rptAlermHistory.Subreports["AlarmHistory"];
				var repSect = subRpt.ReportDefinition.Sections["ReportHeaderSection"];

				//コード
				setTextObjFunc(repSect, "CodeCaption", dAlarmHistory_AlarmCodeColumn.HeaderText);
				//名称
				setTextObjFunc(repSect, "NameCaption", dAlarmHistory_AlarmNameColumn.HeaderText);
				//状態
				setTextObjFunc(repSect, "StateCaption", dAlarmHistory_AlarmStatusColumn.HeaderText);
				//発生時間、履歴の行見出しは帳票側で設定する
				setTextObjFunc(repSect, "OccurTimeCaption", dAlarmHistory_OccurTimeColumn.HeaderText);
			}
			#endregion アラーム履歴

			// Group box captions go in as report parameters, so section titles match the form's
			// group titles.
			rptAlermHistory.SetParameterValue(rptAlermHistory.Parameter_AlarmCurrentCaption.ParameterFieldName,              dCurrentAlarmGroup.Text);
			rptAlermHistory.SetParameterValue(rptAlermHistory.Parameter_ParameterSnapshotCaption.ParameterFieldName,              dParamListGroup.Text);
			rptAlermHistory.SetParameterValue(rptAlermHistory.Parameter_AlarmHistoryCaption.ParameterFieldName,              dAlarmHistoryGroup.Text);
			#endregion プレビュー帳票側の文言を設定

			return rptAlermHistory;
			#endregion 中身の設定
		}

		/// <summary>
		/// Same steps as CreateReportNonSubCode, plus subcode fields in both tables and subcode
		/// captions, on the subcode report layout.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReportSubCode()
		{
			var report = new DSAlarmReport();

			#region ヘッダー部分の設定
			//ファイル情報設定
			var drInfo = report.ReportInfoTable.NewReportInfoTableRow();
			drInfo.BeginEdit();
			drInfo.MotorType = ampMotorTypeFlame.MotorTypeName;
			drInfo.AmpType = ampMotorTypeFlame.AmpTypeName;
			if (OpenKBN == OPEN_KBN.FILE)
			{
				drInfo.FileName = FilePath;
				drInfo.FileDate = string.Empty;
				if (pfmOffline != null)
				{
					DateTime fileDate = pfmOffline.Date;
					drInfo.FileDate = pfmOffline.Date.ToString();
				}
			}
			else
			{
				drInfo.FileName = string.Empty;
				drInfo.FileDate = string.Empty;
			}

			drInfo.EndEdit();
			report.ReportInfoTable.Rows.Add(drInfo);
			#endregion ヘッダー部分の設定

			#region 中身の設定

			var currAlarmList =
				Enumerable.Cast<DSAlermData.dtAlermRow>(alarmDataSet.dtAlerm.Rows)
				.Where(row => row.HistoryFlg == AlarmDataTable_CurrentFlag);
			DSAlarmReport.AlarmCurrentDataTableRow currDRow;

			#region アラーム一覧
			foreach (var row in currAlarmList)
			{
				currDRow = report.AlarmCurrentDataTable.NewAlarmCurrentDataTableRow();
				currDRow.BeginEdit();
				currDRow.Caption = Properties.Resources.CurrentAlarmCaption; // "現在アラーム";
				currDRow.Code = row.AlermCodeDisplay;
				// The subcode is copied as the single hex character the grids show.
				currDRow.SubCode = row.AlermSubCode;
				currDRow.Name = row.AlermName;
				currDRow.State = row.StateCodeDisplay;
				currDRow.OccurTime = row.TimeSpan;
				currDRow.PassageTime = dElapsedTime.Text;
				currDRow.EndEdit();
				report.AlarmCurrentDataTable.Rows.Add(currDRow);
			}
			#endregion アラーム一覧

			#region パラメータスナップショット
			DSAlarmReport.ParameterSnapshotTableRow paraSnapRow;
			var hasParamSnapshot = dParamListGroup.Visible;
			if (hasParamSnapshot)
			{
				foreach (DataGridViewRow dr in dParamList.Rows)
				{
					paraSnapRow = report.ParameterSnapshotTable.NewParameterSnapshotTableRow();
					paraSnapRow.BeginEdit();
					paraSnapRow.ID = dr.Cells[dParamList_IDColumn.Index].FormattedValue as string;
					paraSnapRow.Symbol = dr.Cells[dParamList_SymbolColumn.Index].FormattedValue as string;
					paraSnapRow.Name = dr.Cells[dParamList_NameColumn.Index].FormattedValue as string;
					paraSnapRow.Value = dr.Cells[dParamList_NowValueColumn.Index].FormattedValue as string;
					paraSnapRow.Unit = dr.Cells[dParamList_UnitColumn.Index].FormattedValue as string;
					paraSnapRow.EndEdit();
					report.ParameterSnapshotTable.Rows.Add(paraSnapRow);
				}
			}
			#endregion パラメータスナップショット

			#region アラーム履歴
			var histAlarmList = Enumerable.Cast<DSAlermData.dtAlermRow>(alarmDataSet.dtAlerm.Rows)
				.Where(row => row.HistoryFlg == AlarmDataTable_HistoryFlag);
			DSAlarmReport.AlarmHistDataTableRow historyDRow;

			// アラーム履歴
			foreach (var row in histAlarmList)
			{
				historyDRow = report.AlarmHistDataTable.NewAlarmHistDataTableRow();
				historyDRow.BeginEdit();
				historyDRow.Caption = string.Format(Properties.Resources.AlarmHistoryCountCaption, row.SortNo); // "アラーム履歴" + row.SortNo.ToString() + "件";
				historyDRow.Code = row.AlermCodeDisplay;
				historyDRow.SubCode = row.AlermSubCode;
				historyDRow.Name = row.AlermName;
				historyDRow.State = row.StateCodeDisplay;
				historyDRow.OccurTime = row.TimeSpan;
				historyDRow.EndEdit();
				report.AlarmHistDataTable.Rows.Add(historyDRow);
			}
			#endregion アラーム履歴

			#region 列見出し
			Action<CrystalDecisions.CrystalReports.Engine.Section, string, string> setTextObjFunc =
				delegate(CrystalDecisions.CrystalReports.Engine.Section reportSection, string objName, string setText)
				{
					// レポート定義のテキストオブジェクトに文言を設定する
					CrystalDecisions.CrystalReports.Engine.TextObject textObj =
						(CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects[objName];
					textObj.Text = setText;
				};
			#endregion 列見出し

			// Subcode variant of the report layout, with its own SubCodeCaption objects in the
			// current and history subreports.
			var rptAlermHistory = new RptAlermHistorySubCode();

			//帳票のフォントをアプリ表示と同じフォントにする
			this.setAllTextObjectFont(
				rptAlermHistory,
				System.Windows.Forms.Control.DefaultFont);

			rptAlermHistory.SetDataSource(report);
			#region プレビュー帳票側の文言を設定
			//帳票タイトル
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "ReportCaption",
				Properties.ResourcesAlarmReport.ReportTitle);
			//日付
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "ReportDateCaption",
				Properties.ResourcesAlarmReport.ReportDateCaption);
			//ページ番号
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "ReportPageNoCaption",
				Properties.ResourcesAlarmReport.ReportPageNoCaption);
			//サーボモータの型式
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "MotorTypeCaption",
				Properties.ResourcesAlarmReport.MotorTypeCaption);
			//サーボアンプの型式
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "AmpTypeCaption",
				Properties.ResourcesAlarmReport.AmpTypeCaption);
			//ファイル作成日時
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "FileDateCaption",
				Properties.ResourcesAlarmReport.FileDateCaption);
			//ファイル名
			setTextObjFunc(rptAlermHistory.PageHeaderSection, "FileNameCaption",
				Properties.ResourcesAlarmReport.FileNameCaption);
			// 現在アラーム
			#region 現在アラーム
			{
				var subRpt = rptAlermHistory.Subreports["CurrentAlarm"];
				var repSect = subRpt.ReportDefinition.Sections["ReportHeaderSection"]; // 見出し行

				//コード
				setTextObjFunc(repSect, "CodeCaption", dCurrentAlarm_AlarmCodeColumn.HeaderText);
				//サブコード
				setTextObjFunc(repSect, "SubCodeCaption", dCurrentAlarm_AlarmSubCodeColumn.HeaderText);
				//名称
				setTextObjFunc(repSect, "NameCaption", dCurrentAlarm_AlarmNameColumn.HeaderText);
				//状態
				setTextObjFunc(repSect, "StateCaption", dCurrentAlarm_AlarmStatusColumn.HeaderText);
				//発生時間
				setTextObjFunc(repSect, "OccurTimeCaption", dCurrentAlarm_OccurTimeColumn.HeaderText);

				#region フッター
				var repSectFooter = subRpt.ReportDefinition.Sections["ReportFooterSection"]; // 経過時間

				//経過時間
				setTextObjFunc(repSectFooter, "PassageTimeCaption", dElapsedTimeCaption.Text);
				#endregion フッター
			}
			#endregion 現在アラーム

			// スナップショット（ある場合のみ）
			#region パラメータスナップショット
			rptAlermHistory.ParameterSnapshotSection.SectionFormat.EnableSuppress = !hasParamSnapshot;
			if (hasParamSnapshot)
			{
				var subRpt = rptAlermHistory.Subreports["ParameterSnapshot"];
				var repSect = subRpt.ReportDefinition.Sections["ReportHeaderSection"]; // 見出し行

				//ID
				setTextObjFunc(repSect, "IDCaption", this.dParamList_IDColumn.HeaderText);
				//記号
				setTextObjFunc(repSect, "SymbolCaption", this.dParamList_SymbolColumn.HeaderText);
				//名称
				setTextObjFunc(repSect, "NameCaption", this.dParamList_NameColumn.HeaderText);
				//現在値
				setTextObjFunc(repSect, "ValueCaption", this.dParamList_NowValueColumn.HeaderText);
				//単位
				setTextObjFunc(repSect, "UnitCaption", this.dParamList_UnitColumn.HeaderText);
			}
			#endregion パラメータスナップショット

			// アラーム履歴
			#region アラーム履歴
			{
				var subRpt = rptAlermHistory.Subreports["AlarmHistory"];
				var repSect = subRpt.ReportDefinition.Sections["ReportHeaderSection"];

				//コード
				setTextObjFunc(repSect, "CodeCaption", dAlarmHistory_AlarmCodeColumn.HeaderText);
				//サブコード
				setTextObjFunc(repSect, "SubCodeCaption", dAlarmHistory_AlarmSubCodeColumn.HeaderText);
				//名称
				setTextObjFunc(repSect, "NameCaption", dAlarmHistory_AlarmNameColumn.HeaderText);
				//状態
				setTextObjFunc(repSect, "StateCaption", dAlarmHistory_AlarmStatusColumn.HeaderText);
				//発生時間、履歴の行見出しは帳票側で設定する
				setTextObjFunc(repSect, "OccurTimeCaption", dAlarmHistory_OccurTimeColumn.HeaderText);
			}
			#endregion アラーム履歴

			rptAlermHistory.SetParameterValue(
				rptAlermHistory.Parameter_AlarmCurrentCaption.ParameterFieldName,
				dCurrentAlarmGroup.Text);
			rptAlermHistory.SetParameterValue(
				rptAlermHistory.Parameter_ParameterSnapshotCaption.ParameterFieldName,
				dParamListGroup.Text);
			rptAlermHistory.SetParameterValue(
				rptAlermHistory.Parameter_AlarmHistoryCaption.ParameterFieldName,
				dAlarmHistoryGroup.Text);
			#endregion プレビュー帳票側の文言を設定

			return rptAlermHistory;
			#endregion 中身の設定
		}

		/// <summary>各帳票にフォントを設定する。
		/// </summary>
		/// <param name="report"></param>
		/// <param name="setFont"></param>
		private void setAllTextObjectFont(CrystalDecisions.CrystalReports.Engine.ReportDocument report,
			Font setFont)
		{
			// Keeps each object's designed size and style and replaces only the font family with
			// that of the given font.
			Func<Font, Font> modifyFont = designFont =>
				new Font(setFont.FontFamily, designFont.Size, designFont.Style,
					designFont.Unit, designFont.GdiCharSet, designFont.GdiVerticalFont);

			// Text objects and field objects are both changed, so captions and data values get the
			// same family.
			foreach (var textObj in report.ReportDefinition.ReportObjects.OfType<CrystalDecisions.CrystalReports.Engine.TextObject>())
			{
				Font font = modifyFont(textObj.Font);
				textObj.ApplyFont(font);
			}

			foreach (var fieldObj in report.ReportDefinition.ReportObjects.OfType<CrystalDecisions.CrystalReports.Engine.FieldObject>())
			{
				Font font = modifyFont(fieldObj.Font);
				fieldObj.ApplyFont(font);
			}

			// サブレポートに対して再帰的に同じ処理を施す。
			if (!report.IsSubreport)
				foreach (var sub in report.Subreports.OfType<CrystalDecisions.CrystalReports.Engine.ReportDocument>())
					setAllTextObjectFont(sub, setFont);
		}

		/// <summary>アラームポーリングスタート
		/// </summary>
		private void StartAlermThread()
		{
			//既にポーリング中の場合は終了
			if (alarmPollingThread != null)
				return;

			// Only one polling thread exists at a time; alarmPollingThread being non-null means
			// polling is running.
			alarmPollingThread = new Thread(AlermWatch);
			// The thread gets the application's culture setting, so formatting there matches the
			// UI thread.
			CommonUtil.SetCulture(alarmPollingThread);
			alarmPollingThread.Start();

		}

		/// <summary>アラームポーリングストップ
		/// </summary>
		private void StopAlermThread()
		{
			//ポーリング中で無い場合は終了
			if (alarmPollingThread == null)
				return;

			//アラーム監視スレッドを停止
			alarmPollingThread.Abort();
			// Cleared so StartAlermThread can create a new thread afterwards.
			alarmPollingThread = null;

		}

		/// <summary>アラームポーリング
		/// </summary>
		private void AlermWatch()
		{
			// Checked only once at thread start: without a window handle the thread ends at once,
			// since Invoke would not work.
			if (!IsHandleCreated)
				return;

			// Runs until the thread is stopped from StopAlermThread; every cycle waits
			// alarmPollingPeriod after its request.
			while (true)
			{
				SendAddressRequest();

				Thread.Sleep(alarmPollingPeriod);
			}
		}


		/// <summary>１件分のアラーム情報を読み取る
		/// </summary>
		/// <returns></returns>
		private bool SendAddressRequest()
		{
			#region 通信処理

			//前回の参照値を退避
			var prevAlarmCode = currentAlarmCode;
			// The previous code and time are kept to detect a new alarm and decide whether to read
			// the snapshot.
			var prevOccurTime = currentOccurTime;

			//パラメータ要求クラスインスタンス生成
			byte axisNo = byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
			// The axis number is stored as hex text; e.g. "0A" becomes 10.
			RequestProcess reqAlarmParam = new RequestProcess(axisNo, PriorityLevel.Usually);
			reqAlarmParam.SendService = alarmParameterCommands;
			Send(reqAlarmParam);
			if (reqAlarmParam.Result != CommunicationResult.Success)
			{
				// Each failure counts toward AbortContinuousErrorCount; the counter resets on
				// success, so only three failed cycles in a row close the form.
				pollingErrorCount++;
				// Close is marshalled to the UI thread with Invoke, since this runs on the polling
				// thread.
				if (AbortContinuousErrorCount <= pollingErrorCount)
					this.Invoke(new MethodInvoker(() => base.Close()));

				return false;
			}

			//アラーム読み込み
			int codeIndex = PollingAlarmParameters.IndexOf(
				AlarmParamManager.ParamType.Code);
			// Response indices follow PollingAlarmParameters, which holds while every parameter
			// before the one read has an address, since LoadAddressInfo drops absent ones from the
			// send list.
			string curAlarmData = AddressParameterReadService.GetValueString(
				reqAlarmParam.RecvService[codeIndex]);
			// Updated before the history read, so currentAlarmCode already holds the new code if
			// the history read fails.
			currentAlarmCode = curAlarmData;

			// アラーム履歴
			RequestProcess reqAlarmHist = new RequestProcess(axisNo, PriorityLevel.Usually);
			reqAlarmHist.SendService = alarmHistoryCommands;
			Send(reqAlarmHist);
			if (reqAlarmHist.Result != CommunicationResult.Success)
			{
				pollingErrorCount++;
				if (AbortContinuousErrorCount <= pollingErrorCount)
					this.Invoke(new MethodInvoker(() => base.Close()));

				return false;
			}

			// ハンドルが無い場合は表示処理を行わない
			if (!IsHandleCreated)
			{
				// Communication succeeded, so the error count resets even though nothing is
				// displayed.
				pollingErrorCount = 0;
				return true;
			}

			int occurTimeIndex = PollingAlarmParameters.IndexOf(
				AlarmParamManager.ParamType.OccurTime);
			string occurTime = AddressParameterReadService.GetValueString(
				reqAlarmParam.RecvService[occurTimeIndex]);
			// Stored for the change check, with the code, on the next cycle.
			currentOccurTime = occurTime;

			RequestProcess reqParamSnapshot = null;

			//アラーム状態が変わった場合、スナップショットパラメータを取得する。
			if (prevAlarmCode != currentAlarmCode
				|| prevOccurTime != currentOccurTime)
			{
				if (paramSnapshotCommands != null && 0 < paramSnapshotCommands.Count)
				{
					// The request object is created even when no alarm is active; its empty
					// response list then makes updateSnapshotParameters show no values.
					reqParamSnapshot = new RequestProcess(axisNo, PriorityLevel.Usually);
					// アラームが起こっている場合のみ取得する
					if (currentAlarmCode != "00")
					{
						reqParamSnapshot.SendService = paramSnapshotCommands;
						Send(reqParamSnapshot);
						if (reqParamSnapshot.Result != CommunicationResult.Success)
						{
							pollingErrorCount++;
							if (AbortContinuousErrorCount <= pollingErrorCount)
								this.Invoke(new MethodInvoker(() => base.Close()));

							return false;
						}
					}
				}
			}

			#endregion 通信処理

			// Reached only when every request of this cycle succeeded.
			pollingErrorCount = 0;

			//画面を更新する
			if (dCurrentAlarmList.InvokeRequired)
				dCurrentAlarmList.Invoke(new MethodInvoker(() => updateAlarmParamData(reqAlarmParam, reqAlarmHist, reqParamSnapshot)));
			else
				this.updateAlarmParamData(reqAlarmParam, reqAlarmHist, reqParamSnapshot);
			return true;
		}

		private void updateAlarmParamData(RequestProcess reqParam, RequestProcess reqHist, RequestProcess reqParamSnapshot)
		{
			//アラーム状態参照用テーブル操作
			DSAlermData.dtAlermDataTable alarmTable = alarmDataSet.dtAlerm;
			try
			{
				// BeginLoadData and EndLoadData bracket the edits so the data views are notified
				// at the end of the batch.
				alarmTable.BeginLoadData();

				//現在アラームの行を取得
				var focusAlermRow =
					alarmTable.Where(row => row.HistoryFlg == AlarmDataTable_CurrentFlag)
					.FirstOrDefault();
				//行が無い場合は作成する
				if (focusAlermRow == null)
					focusAlermRow = alarmTable.NewdtAlermRow();
				focusAlermRow.BeginEdit();
				//アラーム一覧表示用アラーム更新
				int codeIndex = PollingAlarmParameters.IndexOf(
					AlarmParamManager.ParamType.Code);
				string alarmCode = AddressParameterReadService.GetValueString(
					reqParam.RecvService[codeIndex]);
				focusAlermRow.AlermCode = alarmCode;

				int statusIndex = PollingAlarmParameters.IndexOf(
					AlarmParamManager.ParamType.State);
				string status = AddressParameterReadService.GetValueString(
					reqParam.RecvService[statusIndex]);
				// アラームの状態はbyte型だが、画面では表示用に文字列にしている。
				var statusCode = alarmParamMngr.ParseAlarmStatus(status);
				// The status byte is stored as two hex digits; e.g. 5 becomes "05".
				focusAlermRow.StateCode = statusCode.ToString("X2");

				int occurTimeIndex = PollingAlarmParameters.IndexOf(
					AlarmParamManager.ParamType.OccurTime);
				string occurTime = AddressParameterReadService.GetValueString(
					reqParam.RecvService[occurTimeIndex]);
				focusAlermRow.TimeSpan = alarmParamMngr.FormatParameter(
					AlarmParamManager.ParamType.OccurTime, occurTime);

				//アラーム一覧表示用アラームサブコード更新
				if (alarmParamMngr.HasSubCode)
				{
					int subCodeIndex = PollingAlarmParameters.IndexOf(
						AlarmParamManager.ParamType.SubCode);
					string subCode = AddressParameterReadService.GetValueString(
						reqParam.RecvService[subCodeIndex]);
					// Keeps only the second character of the subcode text; e.g. "0A" becomes "A".
					focusAlermRow.AlermSubCode = subCode.Substring(1, 1);
				}
				else // サブコード無い
					focusAlermRow.AlermSubCode = "0";

				focusAlermRow.HistoryFlg = AlarmDataTable_CurrentFlag;
				focusAlermRow.EndEdit();

				// テーブルに新規登録
				if (focusAlermRow.RowState == DataRowState.Detached)
					alarmTable.Rows.Add(focusAlermRow);
			}
			finally
			{
				alarmTable.EndLoadData();
			}

			// 現在アラームは0件目に配置されている前提
			dCurrentAlarmList.Rows[0].HeaderCell.Value = Properties.Resources.CurrentAlarmCaption;

			// アラーム無い場合
			if (currentAlarmCode == "00")
			{
				// "00" means no alarm, so no elapsed time is read and the no-value text is shown.
				dElapsedTime.Text = Properties.Resources.AlarmParamNoValue;
			}
			else
			{
				// アラーム有る場合
				int elapsedTimeIndex = PollingAlarmParameters.IndexOf(
					AlarmParamManager.ParamType.PassageTime);
				var elapsedTime = AddressParameterReadService.GetValueString(
					reqParam.RecvService[elapsedTimeIndex]);
				dElapsedTime.Text = alarmParamMngr.FormatElapsedTime(elapsedTime);
			}

			// アラーム履歴
			int histPointerIndex = PollingAlarmParameters.IndexOf(
				AlarmParamManager.ParamType.HistoryPointer);
			string histPointer = AddressParameterReadService.GetValueString(
				reqParam.RecvService[histPointerIndex]);

			//アラーム履歴表示用テーブル更新
			int sumAlarmBufferSize = alarmParamMngr.AlarmHistorySize * alarmParamMngr.AlarmHistoryCount * 2; // inHexStr
			var alarmRowData = new System.Text.StringBuilder(sumAlarmBufferSize);
			// Responses are concatenated in send order, so the string matches the buffer layout
			// that MakeHistoryReadCommands requested.
			foreach (var recieveResult in reqHist.RecvService)
			{
				var rowDataHexStr = AddressParameterReadService.GetValueString(recieveResult);
				alarmRowData.Append(rowDataHexStr);
			}

			var alarmHistory = alarmParamMngr.ParseAlarmHistory(
				alarmRowData.ToString(), histPointer);
			this.updateAlarmHistoryGrid(alarmHistory);

			// Snapshot values are updated only on cycles where a snapshot request was created.
			if (reqParamSnapshot != null)
				this.updateSnapshotParameters(reqParamSnapshot);
		}

		private void updateAlarmHistoryGrid(List<AlarmParamManager.AlarmHistory> alarmHistory)
		{
			//アラーム履歴表示用テーブル更新
			DSAlermData.dtAlermDataTable alarmTable = alarmDataSet.dtAlerm;
			try
			{
				alarmTable.BeginLoadData();

				// Entry i of the parsed list becomes history number i + 1; e.g. the first parsed
				// entry gets SortNo 1.
				for (int i = 0; i < alarmHistory.Count; i++)
				{
					var history = alarmHistory[i];

					int histNo = i + 1;
					// Existing history rows are matched by number and updated in place; rows with
					// a number beyond the list length are left as they were.
					var focusAlermRow =
						alarmTable.Where(row => row.HistoryFlg == AlarmDataTable_HistoryFlag
							&& row.SortNo == histNo)
						.FirstOrDefault();
					if (focusAlermRow == null)
						focusAlermRow = alarmTable.NewdtAlermRow();
					focusAlermRow.BeginEdit();
					focusAlermRow.AlermCode = history.AlarmCode;
					// Only the low four bits are shown, as one hex digit; e.g. 0x3C becomes "C".
					var displaySubCode = (history.AlarmSubCode & 0xF).ToString("X1");
					focusAlermRow.AlermSubCode = displaySubCode;
					focusAlermRow.StateCode = history.AlarmState;
					focusAlermRow.TimeSpan = history.AlarmTime;
					focusAlermRow.SortNo = histNo;
					focusAlermRow.HistoryFlg = AlarmDataTable_HistoryFlag;
					focusAlermRow.EndEdit();

					// テーブルに新規登録
					if (focusAlermRow.RowState == DataRowState.Detached)
						alarmTable.Rows.Add(focusAlermRow);

				}
			}
			finally
			{
				alarmTable.EndLoadData();
			}

			//行ヘッダに履歴番号を表示する
			foreach (DataGridViewRow eahHistRow in dAlarmHistoryList.Rows)
			{
				System.Data.DataRowView rv = eahHistRow.DataBoundItem as System.Data.DataRowView;
				if (rv != null)
				{
					DSAlermData.dtAlermRow row = rv.Row as DSAlermData.dtAlermRow;
					if (row != null)
					{
						eahHistRow.HeaderCell.Value = string.Format(
							Properties.Resources.AlarmHistoryCountCaption, row.SortNo);
					}
				}
			}
		}

		private void updateSnapshotParameters(RequestProcess reqParamSnapshot)
		{
			// No-op in file mode, where snapshotParameters is null, and on cycles without a
			// snapshot request.
			if (snapshotParameters == null || reqParamSnapshot == null)
				return;

			// One response per snapshot command is expected; a different count is treated as a
			// failed read.
			bool isReadSuccess = (snapshotParameters.Count == reqParamSnapshot.RecvService.Count);
			// 読取件数が違うなら通信失敗とみなし、アラームが無い場合と同様に値なしにする
			if (!isReadSuccess || currentAlarmCode == "00")
			{
				this.clearSnapshotParameters();

				return;
			}

			#region 値をパラメータ情報テーブルを参照して反映する処理
			// Responses and rows correspond by position, since makeReadParametersCommnd built one
			// command per row in table order.
			for (var i = 0; i < snapshotParameters.Count; i++)
			{
				string readValueStrHex = reqParamSnapshot.RecvService[i];
				var row = snapshotParameters[i];
				var addrDataLen = byte.Parse(row.DataLen);
				var dataType = this.dataTypeDict[row.DataTypeCode];

				var nowValueStrHex = AddressParameterReadService.GetValueString(readValueStrHex);
				// The raw hex goes into NowValue first; the data type then fills the display
				// column the grid is bound to.
				row.NowValue = nowValueStrHex;
				dataType.EditParameterDiplayColumn(row);
			}
			#endregion 値をパラメータ情報テーブルを参照して反映する処理
		}

		/// <summary>スナップショットパラメータを値なしの表示にする。
		/// （取得件数が合わない場合、またはアラームが無い場合に行う処理）
		/// </summary>
		private void clearSnapshotParameters()
		{
			// Only the display text changes; NowValue keeps its last raw value.
			foreach (var paramRow in snapshotParameters)
				paramRow.NowValueDisplayString = Properties.Resources.AlarmParamNoValue;
		}

		/// <summary>アラーム解除実行
		/// </summary>
		private bool SendAlermClearRequest()
		{
			// アラーム解除要求
			byte axisNo = byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
			// Unlike the polling requests, this one is created without a priority level.
			RequestProcess req = new RequestProcess(axisNo);
			req.SendService.Add(AlarmClearService.CreateSendServiceString());

			Send(req);
			// Only communication success is checked here; whether the alarm really cleared is
			// checked by the caller through a fresh poll.
			if (req.Result != CommunicationResult.Success)
				return false;

			return true;
		}

		/// <summary>アラーム履歴クリアの実行
		/// </summary>
		private bool SendAlermHistoryClearRequest()
		{
			byte axisNo = byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
			// Starts the history clear; completion is tracked separately through
			// SendAlermHistoryClearStatusRequest.
			RequestProcess req = new RequestProcess(axisNo);
			req.SendService.Add(AlarmHistoryClearService.CreateSendServiceString());

			Send(req);
			if (req.Result != CommunicationResult.Success)
				return false;

			return true;
		}

		/// <summary>アラーム履歴クリアステータス要求の実行
		/// </summary>
		private AlarmHistoryClearStatusService.ClearStatus SendAlermHistoryClearStatusRequest()
		{
			byte axisNo = byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
			RequestProcess req = new RequestProcess(axisNo);
			req.SendService.Add(AlarmHistoryClearStatusService.CreateSendServiceString());

			Send(req);
			// A communication failure is reported as Failure status, which the caller's retry loop
			// counts like any other non-waiting status.
			if (req.Result != CommunicationResult.Success)
				return AlarmHistoryClearStatusService.ClearStatus.Failure;

			return AlarmHistoryClearStatusService.ParseRecieveData(req.RecvService[0]);
		}

		/// <summary>
		/// 履歴データを項目ごとに分割する
		/// </summary>
		/// <param name="values"></param>
		/// <param name="point"></param>
		/// <returns></returns>
		private string[] SplitHistoryData(string[] values, int point)
		{
			string[] convStr = new string[]{
				// コントロールコード
				values[point].Substring(0, 8),
				// alarm code
				values[point].Substring(8, 2),
				// alarm subcode
				values[point].Substring(10, 2),
				// alarm state
				values[point].Substring(12, 2),
				// alarm lapse time
				values[point].Substring(14, 2)};

			return convStr;
		}

		/// <summary>アラームヒストリ項目数を軸から読み込む。
		/// </summary>
		/// <param name="appAddrTable"></param>
		/// <returns>項目数。アドレスが無い場合は0</returns>
		private short readVariableHistCount(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
		{
			short variableHistCount = 0;
			// Without a key row for the history count the method returns 0 and does not read the
			// axis.
			var histCountAddr = appAddrTable.SelectRow("140", "190");
			if (histCountAddr != null)
			{
				byte axisNo = byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
				// Reads the live value from the axis; no value at all is treated as an error.
				decimal? readValue = AxisUtils.ReadParameterValue(axisNo, histCountAddr);
				if (!readValue.HasValue)
					throw new Exception();

				// The range check keeps the cast to short valid: values from 1 to 32767 pass.
				if (readValue.Value <= 0m || 32767m < readValue.Value)
					throw new Exception();

				short histCount = (short)readValue.Value;
				// Powers of two pass; e.g. 16 & 15 = 0 passes, 24 & 23 = 16 throws.
				var isPowerOfTwo = ((histCount & (histCount - 1)) == 0);
				if (!isPowerOfTwo)
					throw new Exception();

				variableHistCount = histCount;
			}
			return variableHistCount;
		}

		/// <summary>アラーム診断チャートの対象情報を作成する。
		/// </summary>
		/// <param name="targetType"></param>
		/// <param name="targetNo"></param>
		/// <returns></returns>
		private string getAlarmDiagnoseTargetName(FrmAlarmDiagnosis.DiagnoseTarget.AlarmType targetType, int targetNo)
		{
			string targetName;
			// The current alarm always gets the fixed caption, history entries get the numbered
			// caption, e.g. number 3 formatted into AlarmHistoryCountCaption.
			if (targetType == FrmAlarmDiagnosis.DiagnoseTarget.AlarmType.Current)
				targetName = Properties.Resources.CurrentAlarmCaption;
			else
				targetName = string.Format(Properties.Resources.AlarmHistoryCountCaption, targetNo);
			return targetName;
		}
		private FrmAlarmDiagnosis.DiagnoseTarget makeAlarmDiagnoseTarget(DSAlermData.dtAlermRow alarmInfoRow)
		{
			var target = new FrmAlarmDiagnosis.DiagnoseTarget();
			// The row's flag decides whether the chart targets the current alarm (number 0) or a
			// history entry (its SortNo).
			switch (alarmInfoRow.HistoryFlg)
			{
				case AlarmDataTable_CurrentFlag:
					target.Type = FrmAlarmDiagnosis.DiagnoseTarget.AlarmType.Current;
					target.No = 0;
					break;
				case AlarmDataTable_HistoryFlag:
					target.Type = FrmAlarmDiagnosis.DiagnoseTarget.AlarmType.History;
					target.No = alarmInfoRow.SortNo;
					break;
				default:
					// An unknown flag returns null, and showAlarmDiagnose then opens nothing.
					return null;
			}
			target.Name = this.getAlarmDiagnoseTargetName(target.Type, target.No);
			return target;
		}
		private FrmAlarmDiagnosis.AlarmInfo makeAlarmDiagnoseAlarmInfo(DSAlermData.dtAlermRow alarmInfoRow)
		{
			var alarmInfo = new FrmAlarmDiagnosis.AlarmInfo();
			// A null row, e.g. a history number no longer in the table, gives an info object with
			// every field left at its default.
			if (alarmInfoRow != null)
			{
				alarmInfo.Code = alarmInfoRow.AlermCode;
				alarmInfo.CodeDisplay = alarmInfoRow.AlermCodeDisplay;
				// The subcode text is one hex digit; e.g. "A" parses to 10.
				alarmInfo.SubCode = byte.Parse(alarmInfoRow.AlermSubCode, System.Globalization.NumberStyles.HexNumber);
				alarmInfo.SubCodeDisplay = alarmInfoRow.AlermSubCode; // HexだけどString型だから画面表示には十分。
				alarmInfo.Name = alarmInfoRow.AlermName;
				alarmInfo.State = alarmInfoRow.StateCodeDisplay;
				alarmInfo.OccurTime = alarmInfoRow.TimeSpan;
			}
			return alarmInfo;
		}

		/// <summary>設定された対象アラームに当る診断チャートが開いているか検索する。
		/// </summary>
		/// <param name="targetType"></param>
		/// <param name="targetNo"></param>
		/// <returns></returns>
		private FrmAlarmDiagnosis existsAlarmDiagnose(FrmAlarmDiagnosis.DiagnoseTarget.AlarmType targetType, int targetNo)
		{
			FrmAlarmDiagnosis exists = null;
			// Only charts owned by this form are searched, since showAlarmDiagnose shows them with
			// this form as owner.
			foreach (System.Windows.Forms.Form child in this.OwnedForms)
			{
				var diagForm = child as FrmAlarmDiagnosis;
				if (diagForm == null)
					continue;
				// One chart serves the current alarm whatever its number; history charts also
				// match by number.
				if (diagForm.DiagTargetType != targetType)
					continue;
				if (targetType == FrmAlarmDiagnosis.DiagnoseTarget.AlarmType.History
					&& diagForm.DiagTargetNo != targetNo)
					continue;
				exists = diagForm;
				break;
			}
			return exists;
		}

		/// <summary>
		/// アラーム診断チャートを表示する。
		/// 対象のものが開いている場合は、情報を書き換える。
		/// </summary>
		/// <param name="alarmInfoRow"></param>
		private void showAlarmDiagnose(DSAlermData.dtAlermRow alarmInfoRow)
		{
			// 対象アラームに当る診断チャート情報
			var target = makeAlarmDiagnoseTarget(alarmInfoRow);
			// Rows with an unknown flag produce no chart.
			if (target == null)
				return;
			var alarmInfo = makeAlarmDiagnoseAlarmInfo(alarmInfoRow);

			#region 開いている診断チャートを探す。
			var opendDiag = existsAlarmDiagnose(target.Type, target.No);
			#endregion 開いている診断チャートを探す。

			// 既に開いている場合は、情報を上書きして表示する。
			if (opendDiag != null)
			{
				// 情報を上書き
				opendDiag.UpdateAlarmInfo(alarmInfo);

				if (opendDiag.WindowState == FormWindowState.Minimized)
					opendDiag.WindowState = FormWindowState.Normal;
				opendDiag.Activate();
				return;
			}

			// Charts share this form's diagnosis dataset, loaded in OnLoad or OpenAlermPrevFile.
			var frmDiag = new FrmAlarmDiagnosis(alarmDiagDataSet);

			#region 軸情報を共通化
			if (OpenKBN == OPEN_KBN.AMP)
			{
				frmDiag.AxisNo = Axis.AxisNo;
				frmDiag.AxisName = Axis.AxisName;
				frmDiag.FileName = null;
				// Only a live axis lets the chart step to the current alarm.
				frmDiag.EnableCurrentAlarm = true;
			}
			else
			{
				if (pfmOffline != null)
				{
					frmDiag.AxisNo = pfmOffline.Axis;
					frmDiag.AxisName = pfmOffline.Name;
					// A file opened from the project shows its display name, and a file opened
					// from disk shows its path.
					if (ProjectFileInfo == null)
						frmDiag.FileName = FilePath; // 開いたファイル
					else
						frmDiag.FileName = ProjectFileInfo.FileDisplayName; // プロジェクトから開いたファイル
				}
				frmDiag.EnableCurrentAlarm = false;
			}
			#endregion 軸情報

			frmDiag.HasSubCode = alarmParamMngr.HasSubCode;
			frmDiag.AmpModel = ampMotorTypeFlame.AmpTypeName;
			frmDiag.MotorModel = ampMotorTypeFlame.MotorTypeName;
			frmDiag.SetTargetAlarm(target, alarmInfo);
			// Navigation handlers must be attached before Show, so the chart can request alarms as
			// soon as it is open.
			this.handleAlarmDiagnoseOperate(frmDiag);
			// Showing with this form as owner places the chart in OwnedForms, which
			// existsAlarmDiagnose and closeAllAlarmDiagnose search.
			frmDiag.Show(this);
		}

		/// <summary>アラーム診断チャートの操作を処理する。
		/// </summary>
		/// <param name="diagForm"></param>
		private void handleAlarmDiagnoseOperate(FrmAlarmDiagnosis diagForm)
		{
			#region 対象変更
			// アラーム選択の移動方向（履歴の格納方向なので注意)
			Func<FrmAlarmDiagnosis.DiagnoseTarget, int, bool, FrmAlarmDiagnosis.DiagnoseTarget> getRotateTarget =
				delegate(FrmAlarmDiagnosis.DiagnoseTarget curTarget, int rotateDir, bool enableCurrent)
				{
					var newTarget = new FrmAlarmDiagnosis.DiagnoseTarget();
					// The history count is computed on each request, so navigation follows the
					// table as polling updates it.
					int alarmHistoryCount = Enumerable.Cast<DSAlermData.dtAlermRow>(alarmDataSet.dtAlerm.Rows)
						.Where(row => row.HistoryFlg == AlarmDataTable_HistoryFlag).Count();
					// ↓現在アラームの場合
					if (curTarget.Type == FrmAlarmDiagnosis.DiagnoseTarget.AlarmType.Current)
					{
						// 現在アラームからは履歴へ移動する
						newTarget.Type = FrmAlarmDiagnosis.DiagnoseTarget.AlarmType.History;
						// From the current alarm, left goes to the last history entry and right to
						// the first; e.g. with 4 entries, left gives 4 and right gives 1.
						if (rotateDir < 0) // 左
							newTarget.No = alarmHistoryCount;
						else // 右
							newTarget.No = 1;
					}
					else
					{
						// ↓履歴の格納方向なので、左(rotateDir<0)が1に近づく
						int nextNo = curTarget.No + rotateDir;
						// Example with 4 entries: from 4 moving right gives 5, which is out of
						// range and goes to the current alarm if allowed, otherwise to 1; from 1
						// moving left gives 0, which goes to the current alarm or to 4.
						if (1 <= nextNo && nextNo <= alarmHistoryCount)
						{
							// 範囲内は移動先履歴
							newTarget.Type = FrmAlarmDiagnosis.DiagnoseTarget.AlarmType.History;
							newTarget.No = nextNo;
						}
						else if (enableCurrent)
						{
							// 範囲外で現在アラーム選択可なら、現在アラーム
							newTarget.Type = FrmAlarmDiagnosis.DiagnoseTarget.AlarmType.Current;
							newTarget.No = 0;
						}
						else if (nextNo < 1)
						{
							// 範囲外で１より小さい場合は、最終
							newTarget.Type = FrmAlarmDiagnosis.DiagnoseTarget.AlarmType.History;
							newTarget.No = alarmHistoryCount;
						}
						else
						{
							// 範囲外で件数より大きい場合は、１に戻る。
							newTarget.Type = FrmAlarmDiagnosis.DiagnoseTarget.AlarmType.History;
							newTarget.No = 1;
						}
					}
					// The name is rebuilt for the new target, so the chart title follows the move.
					newTarget.Name = getAlarmDiagnoseTargetName(newTarget.Type, newTarget.No);
					return newTarget;
				};
			Func<FrmAlarmDiagnosis.DiagnoseTarget, DSAlermData.dtAlermRow> getTargetAlarmRow =
				delegate(FrmAlarmDiagnosis.DiagnoseTarget diagTarget)
				{
					DSAlermData.dtAlermRow targetAlarm;
					if (diagTarget.Type == FrmAlarmDiagnosis.DiagnoseTarget.AlarmType.Current)
					{
						// Returns null when no current row exists yet, which yields an empty alarm
						// info.
						targetAlarm = Enumerable.Cast<DSAlermData.dtAlermRow>(alarmDataSet.dtAlerm.Rows)
							.Where(row => row.HistoryFlg == AlarmDataTable_CurrentFlag)
							.FirstOrDefault();
					}
					else
					{
						targetAlarm = Enumerable.Cast<DSAlermData.dtAlermRow>(alarmDataSet.dtAlerm.Rows)
							.Where(row => row.HistoryFlg == AlarmDataTable_HistoryFlag
								&& row.SortNo == diagTarget.No)
							.FirstOrDefault();
					}
					return targetAlarm;
				};

			// Each handler builds the target, finds its row, and sends both back through a.Update.
			diagForm.CurrentAlarmRequire +=
				delegate(object s, FrmAlarmDiagnosis.AlarmRequireEventArgs a)
				{
					var target = new FrmAlarmDiagnosis.DiagnoseTarget();
					target.Type = FrmAlarmDiagnosis.DiagnoseTarget.AlarmType.Current;
					target.No = 0;
					target.Name = getAlarmDiagnoseTargetName(target.Type, target.No);
					var targetAlarm = getTargetAlarmRow(target);
					var alarmInfo = makeAlarmDiagnoseAlarmInfo(targetAlarm);
					a.Update(target, alarmInfo);
				};
			diagForm.PrevAlarmRequire +=
				delegate(object s, FrmAlarmDiagnosis.AlarmRequireEventArgs a)
				{
					// -1 moves left and +1 moves right, with the wrap rules of getRotateTarget.
					var target = getRotateTarget(a.CurrentTarget, -1, a.EnableCurrent);
					var targetAlarm = getTargetAlarmRow(target);
					var alarmInfo = makeAlarmDiagnoseAlarmInfo(targetAlarm);
					a.Update(target, alarmInfo);
				};
			diagForm.NextAlarmRequire +=
				delegate(object s, FrmAlarmDiagnosis.AlarmRequireEventArgs a)
				{
					var target = getRotateTarget(a.CurrentTarget, 1, a.EnableCurrent);
					var targetAlarm = getTargetAlarmRow(target);
					var alarmInfo = makeAlarmDiagnoseAlarmInfo(targetAlarm);
					a.Update(target, alarmInfo);
				};

			#endregion 対象変更
		}

		/// <summary>開いているアラーム診断チャートを全部閉じる。
		/// </summary>
		private void closeAllAlarmDiagnose()
		{
			// Every owned diagnosis chart is closed; other owned forms such as the progress form
			// are skipped.
			foreach (System.Windows.Forms.Form child in this.OwnedForms)
			{
				var diagForm = child as FrmAlarmDiagnosis;
				if (diagForm == null)
					continue;

				diagForm.Close();
			}
		}

		#region 微妙に差異のあるアラーム解除表示系メソッド

		/// <summary>アラーム解除用メッセージフォーム表示
		/// </summary>
		private void msgForm_AlermClear()
		{
			// null makes the clear dialog use this form as owner.
			this.msgForm_AlermClear(null);
		}
		/// <summary>アラーム解除用メッセージフォーム表示
		/// </summary>
		private void msgForm_AlermClear(IWin32Window owner)
		{
			// Copied to a local variable for the dialog callback below.
			var moduleName = this.moduleNameAlarmClear;
			EventHandler<FrmStatusMessage.ShownProcessEventArgs> shownProcFunc =
				delegate(object s, FrmStatusMessage.ShownProcessEventArgs a)
				{
					// The in-progress text is set first; the request below runs inside the
					// dialog's ShownProcess, after the dialog appears.
					a.MessageText = ApplicationResourceManager.GetString("SS00000_010", moduleName);

					bool result = false;
					result = this.SendAlermClearRequest();
					if (result)
					{
						// A 100 ms pause before reading back, then one poll through
						// SendAddressRequest refreshes currentAlarmCode and the grids.
						Thread.Sleep(100);
						result = this.SendAddressRequest();

						// Success means the poll afterwards reads "00", i.e. no alarm remains; a
						// failed poll or a remaining alarm gives the warning message.
						if (result)
							result = (currentAlarmCode == "00");
					}

					if (result)
						a.MessageText = MessageManager.GetMessage("MSG_I062", moduleName);
					else
						a.MessageText = MessageManager.GetMessage("MSG_W062", moduleName);
				};

			// 進捗表示フォーム
			using (var dlg = new FrmStatusMessage())
			{
				dlg.Text = this.GetFormTitle(moduleName, this.Axis);
				dlg.ShownProcess += shownProcFunc;

				// A caller from another module passes its own window, and the dialog is centred
				// over it.
				if (owner != null)
				{
					dlg.StartPosition = FormStartPosition.CenterParent;
					dlg.ShowDialog(owner);
				}
				else
					dlg.ShowDialog(this);
			}
		}

		/// <summary>アラーム履歴クリア用メッセージフォーム表示
		/// </summary>
		private void msgForm_AlermHistoryClear()
		{
			var moduleName = this.moduleNameAlarmHistClear;
			EventHandler<FrmStatusMessage.ShownProcessEventArgs> shownProcFunc =
				delegate(object s, FrmStatusMessage.ShownProcessEventArgs a)
				{
					bool result = false;
					AlarmHistoryClearStatusService.ClearStatus alarmHistClearStatus;
					// Counts only non-waiting, non-complete statuses; WaitingForClear polls every
					// 100 ms without using up retries.
					byte retryCount = 0;

					//処理中メッセージを設定
					a.MessageText = string.Format(ApplicationResourceManager.GetString("SS00000_010", moduleName));
					#region 複雑な送信処理
					result = this.SendAlermHistoryClearRequest();

					if (result)
					{
						do
						{
							// Trace: Complete polls once more and ends with that poll's result;
							// Failure or another status retries until retryCount reaches 9, i.e.
							// ten such statuses in total, then ends with false.
							alarmHistClearStatus = this.SendAlermHistoryClearStatusRequest();
							if (alarmHistClearStatus == AlarmHistoryClearStatusService.ClearStatus.WaitingForClear)
							{
								Thread.Sleep(100);
							}
							else if (alarmHistClearStatus == AlarmHistoryClearStatusService.ClearStatus.Complete)
							{
								result = this.SendAddressRequest();
								break;
							}
							else if (9 <= retryCount)
							{
								result = false;
								break;
							}
							else
							{
								retryCount++;
								Thread.Sleep(100);
							}
						}
						while (true);
					}
					#endregion 複雑な送信処理

					// Success requires the clear request, a Complete status and the refresh poll
					// after it to all succeed.
					if (result)
						a.MessageText = MessageManager.GetMessage("MSG_I062", moduleName);
					else
						a.MessageText = MessageManager.GetMessage("MSG_W062", moduleName);
				};

			// 進捗表示フォーム
			using (var dlg = new FrmStatusMessage())
			{
				dlg.Text = this.GetFormTitle(moduleName, this.Axis);
				dlg.ShownProcess += shownProcFunc;
				// Shown modally without an explicit owner, unlike the alarm-clear dialog.
				dlg.ShowDialog();
			}
		}
		#endregion 微妙に差異のあるアラーム解除表示系メソッド

		#endregion 内部メソッド
	}
}
