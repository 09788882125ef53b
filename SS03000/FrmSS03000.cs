/*
 * Shows one axis's parameters in a grid and keeps their current values up to date by polling the
 * amplifier on a background thread. On Shown the form loads the parameter table and adds two
 * boolean flag columns plus a computed display column that is their AND. It binds a filtered view
 * to the grid, restores the saved monitor file, fills the flags, subscribes to connection and
 * operation-level events, and starts polling. CreateSendCommand packs the address-sorted rows into
 * read commands; the thread in Monitor sends them every pass, and the replies are marshalled onto
 * the UI thread, where SetRequestData writes values into the rows. Closing stops the thread, saves
 * the monitor file and unsubscribes; the snapshot actions copy the rows into a MonitorSection and
 * write it to a numbered or user-chosen file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Dialog;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS03000.Properties;

namespace CalvaVik.SetupSystem.SS03000
{
	public partial class FrmSS03000 : FrmSS00101
	{
		
		#region 定数定義
		
		/// <summary>
		/// InvokeSetErrString writes this into every visible row's display column; cmnuItem_Click
		/// refuses to switch the format of a row showing it.
		/// </summary>
		private const string ErrString        = "---";                 // 読み取りエラー時の表示文字列
		/// <summary>
		/// Appended to the start button's current text to build the Monitor menu item text in
		/// StartMonitor and StopMonitor.
		/// </summary>
		private const string JPK_MONITOR_START = "(&M)";               // モニタスタート(停止)メニューのの表示文字列(JPK)
		
		/// <summary>
		/// Used both as the file name inside the per-axis monitor folder and as the name removed
		/// from and re-added to Axis.DataFile in SaveMonitorFile.
		/// </summary>
		private const string MONITOR_FILE_NAME = "Monitor.mnt";        // モニターファイル名称
		/// <summary>
		/// Milliseconds the monitor thread sleeps after a full pass over all commands, so the real
		/// refresh period is this plus the time one pass takes.
		/// </summary>
		private const int MONITOR_SPAN = 500;                          // ページ時間
		
		/// <summary>パラメータ表示/非表示の切替に使用する列名</summary>
		public static readonly string MonitorDisplayEnabledColumnName = "Monitor_DisplayEnabledParameterColumn";
		/// <summary>「リレーション親値による制約」機能の結果返す列名</summary>
		private static readonly string MonitorRelationChildEnabledColumnName = "Monitor_RelationChildEnabledColumnName";
		/// <summary>「パラメータレベルによる制約」機能の結果返す列名</summary>
		private static readonly string MonitorParamLebelEnabledColumnName = "Monitor_ParamLevelEnabledColumnName";
		
		#endregion
		
		#region メンバ変数
		
		/// <summary>
		/// TBL_Parameter is shared by the grid view, the polling updates, the parameter selection
		/// dialog and the snapshot export; polling writes reach it only through Invoke on the UI
		/// thread.
		/// </summary>
		private DSMonitor dsmonitor = new DSMonitor();                 // モニタ用データセットのインスタンス
		/// <summary>
		/// Holds only rows that are visible and display-enabled; InvokeSetErrString walks this
		/// view, so filtered-out rows keep their old values.
		/// </summary>
		private DataView viewMonitor;                                  // データグリッド用のビュー
		/// <summary>
		/// Keyed by data type code string; values are cast to DataTypeBase for formatting, and the
		/// "10" entry is cast to DataTypeTable to reach the relation table. It is filled in Shown,
		/// and if that fails the form is disposed before polling starts.
		/// </summary>
		private Hashtable hashDataType;                                // DBから取得したデータ型テーブルの情報を所有する
		/// <summary>
		/// Holds one request string per read command. CreateSendCommand on the UI thread and
		/// SendAddressRequest on the monitor thread both lock its SyncRoot, so a rebuild can't
		/// happen in the middle of a pass.
		/// </summary>
		private ArrayList arrSendCommand = new ArrayList();            // <アドレス,長さ,有効/無効>の3つ組を持つ配列
		/// <summary>
		/// Created by OpenMonitorFile when a saved file exists, otherwise on first save; either way
		/// it is bound to dsmonitor.
		/// </summary>
		private MonitorFileManager mfm;                                // 取得済み表示情報ファイルのモデル層
		
		/// <summary>
		/// Set by the grid's right-button MouseDown and read by the context menu's Opening handler,
		/// which follows it.
		/// </summary>
		private bool flgContextMenuCancel;                             // ContextMenuの表示非表示フラグ
		
		/// <summary>
		/// A single non-modal help window reused across clicks until it is disposed.
		/// </summary>
		private ParamHelpForm ParamHelpFormInstance;                   // パラメータ詳細ヘルプフォーム
		
		/// <summary>
		/// Non-null exactly while polling is treated as running; the Start toggle and the restart
		/// decision on operation-level change both test it.
		/// </summary>
		private Thread thMonitor;                                      // モニタースレッド
		
		#endregion
		
		#region コンストラクタ・デストラクタ
		
		// --------------------------------------------------
		// コンストラクタ
		// --------------------------------------------------
		public FrmSS03000()
		{
			// InitializeComponent assigns Icon = null, so the icon present before it runs is
			// captured here and put back afterwards.
			Icon icon = this.Icon;
			InitializeComponent();
			if (this.Icon != icon)
			{
				this.Icon = icon;
			}
			
			// The designer columns bind by DataPropertyName; without this the grid would also add
			// a column for every table column.
			dgvParamList.AutoGenerateColumns = false;
			
			// Replaces the designer's fixed "Detail" text with the localized resource string.
			this.colHelpButton.Text = Properties.Resources.HelpButton_MoreDetail;
			
			// Wires the option, snapshot and file-open handlers, which the designer code does not
			// connect.
			initSnapShot();
		}
		
		#endregion
		
		
		#region フォームイベント
		// --------------------------------------------------
		// モニタフォームを開始する
		// --------------------------------------------------
		private void FrmSS03000_Shown(object sender, EventArgs e)
		{
			//DB管理の機種ごとアドレスパラメータ定義ファイルを取得
			//アドレスパラメータ定義ファイルからの取得するものは別クラス
			string amp_pattern = (string)Axis.TBL010Amp[0][Axis.TBL010Amp.PatternCodeColumn];
			// AmpId is padded to eight characters with '0' and split into two four-character
			// parts. For example, "12AB" becomes "12AB0000", so major is "12AB" and minor is
			// "0000".
			string ver_head = Axis.AmpId.PadRight(8, '0');
			string amp_major = ver_head.Substring(0, 4);
			string amp_minor = ver_head.Substring(4, 4);
			
			// If loading fails, the monitor button, parameter selection button and Monitor menu
			// are disabled before the exception is rethrown.
			try
			{
				dsmonitor.LoadMonitorInfo(amp_pattern, amp_major, amp_minor, ApplicationSettingsManager.Instance.DbLanguageCode);
				
				//リレーションによる無効パラメータ表示用の列を追加 
				var columnMonitorRelationChildEnabled = new DataColumn(MonitorRelationChildEnabledColumnName, typeof(bool));
				// Adding a column with a DefaultValue gives every existing row true, so all rows
				// start enabled until the relation check clears some of them.
				columnMonitorRelationChildEnabled.AllowDBNull = false;	// Null値を禁止
				columnMonitorRelationChildEnabled.DefaultValue = true;	// デフォルト値をtrueに設定
				dsmonitor.TBL_Parameter.Columns.Add(columnMonitorRelationChildEnabled);
				
				//パラメータ階層レベル表示用の列を追加
				var columnMonitorParamLebelEnabled = new DataColumn(MonitorParamLebelEnabledColumnName, typeof(bool));
				columnMonitorParamLebelEnabled.AllowDBNull = false;	// Null値を禁止
				// Likewise starts every row enabled for the level check; setParameterClassEnabled
				// then overwrites every row.
				columnMonitorParamLebelEnabled.DefaultValue = true;	// デフォルト値をtrueに設定
				dsmonitor.TBL_Parameter.Columns.Add(columnMonitorParamLebelEnabled);
				
				//（パラメータ表示）は（参照渡しパラメータリレーション親値による制約の無効状態による結果）かつ
				//                    （パラメータ階層レベル条件による結果）
				var columnMonitorDisplayEnabled = new DataColumn(MonitorDisplayEnabledColumnName, typeof(bool));
				columnMonitorDisplayEnabled.AllowDBNull = false;	// Null値を禁止
				columnMonitorDisplayEnabled.DefaultValue = true;	// デフォルト値をtrueに設定
				// As an expression column it is recalculated whenever either flag changes, so the
				// view's RowFilter hides or shows rows without any explicit refresh.
				columnMonitorDisplayEnabled.Expression = MonitorRelationChildEnabledColumnName + " AND " + MonitorParamLebelEnabledColumnName;
				dsmonitor.TBL_Parameter.Columns.Add(columnMonitorDisplayEnabled);
				
				//モニタ画面（表示用パラメータ用）のビュー生成
				viewMonitor = new DataView(dsmonitor.TBL_Parameter);
				// Shows a row only when its Visible column equals 1 and the combined display flag
				// is true.
				viewMonitor.RowFilter = dsmonitor.TBL_Parameter.VisibleColumn.ColumnName +
					                    "=1 and " + MonitorDisplayEnabledColumnName + " = 1";
				// From this point grid rows are DataRowViews of TBL_Parameter, which the grid
				// handlers below cast to.
				dgvParamList.DataSource = viewMonitor;                         // データバインド
			}
			catch
			{
				this.btnParamSelect.Enabled = false;
				this.btnStart.Enabled = false;
				this.mnuItem_Monitor.Enabled = false;
				throw;
			}
			
			// 負荷慣性モーメントの単位をセットする。
			// 負荷慣性モーメントの現在値も、単位や小数点位置を現在値用にセットする。
			DataRow[] rows = dsmonitor.TBL_Parameter.Select(dsmonitor.TBL_Parameter.DataTypeCodeColumn + " ='80'");
			// For rows with type code "80", the unit and decimal places come from the axis, and
			// the limits and standard value are divided by 10^PointUnderLen. For example, a lower
			// limit of "1500" with 2 places becomes "15".
			foreach (var row in rows)
			{
				DSParameter.TBL_ParameterInfoRow r = (DSParameter.TBL_ParameterInfoRow)row;
				r.Unit = Axis.VariableUnit1;
				r.PointUnderLen = Axis.VariableDecimalPlace1;
				r.LimitLower = (decimal.Parse(r.LimitLower) / (decimal)Math.Pow(10, r.PointUnderLen)).ToString();
				r.LimitUpper = (decimal.Parse(r.LimitUpper) / (decimal)Math.Pow(10, r.PointUnderLen)).ToString();
				r.StandardValue = (decimal.Parse(r.StandardValue) / (decimal)Math.Pow(10, r.PointUnderLen)).ToString();
			}
			
			// Rows with type code "81" get only their unit and decimal places from the axis; their
			// limits are not rescaled.
			rows = dsmonitor.TBL_Parameter.Select(dsmonitor.TBL_Parameter.DataTypeCodeColumn + " ='81'");
			foreach (var row in rows)
			{
				DSParameter.TBL_ParameterInfoRow r = (DSParameter.TBL_ParameterInfoRow)row;
				r.Unit = Axis.VariableUnit2;
				r.PointUnderLen = Axis.VariableDecimalPlace2;
			}
			
			// データ型テーブルをアプリケーションメモリにキャッシュ
			try
			{
				// On failure the error is logged and shown, and the form is disposed and returns,
				// so the monitor file, event subscriptions and polling are never set up.
				hashDataType = DataTypeManager.CreateDataTypeCollection(amp_pattern, ver_head, ApplicationSettingsManager.Instance.DbLanguageCode);
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show("MSG_E021", this.Text); // テーブル取得に失敗
				Dispose();
				return;
			}
			
			//初期設定
			
			//アンプモデルと同じフォルダに保存
			FilePath = GetMonitorFileName();
			
			// The result is ignored; a missing or unreadable file leaves the dataset as the
			// database loaded it.
			OpenMonitorFile();
			
			// Both flag columns are filled before StartMonitor, so the first display already
			// reflects the relation and level rules. The relation check reads parent parameters
			// from the axis itself.
			setParameterRelationDisable();
			
			setParameterClassEnabled();
			
			// Both subscriptions are removed again in FormClosing.
			Axis.ConnectStateChanged += _axis_ConnectStateChanged;
			
			var appSetings = ApplicationSettingsManager.Instance;
			
			appSetings.OperationLevelChanged += appSetings_OperationLevelChanged;
			
			StartMonitor();
		}
		
		/// <summary>
		/// モニターファイル名を取得する
		/// </summary>
		/// <remarks>存在しないフォルダは作成する</remarks>
		/// <returns></returns>
		private string GetMonitorFileName()
		{
			// Builds the per-axis monitor folder, creating it if it does not exist, and returns
			// the full path of the monitor file inside it.
			DirectoryInfo dirInfo = new DirectoryInfo(ProjectManager.GetTempFilePath(SystemConstant.FILE_KBN.Monitor,
			                                                                         Axis.AxisNo));
			if (!dirInfo.Exists)
			{
				dirInfo.Create();
			}
			return Path.Combine(dirInfo.FullName, MONITOR_FILE_NAME);
		}
		
		// --------------------------------------------------
		// フォーム終了時の処理をする
		// --------------------------------------------------
		private void FrmSS03000_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Polling is stopped first so the thread no longer sends requests or invokes onto the
			// form while it is saved and closed.
			StopMonitor();
			SaveMonitorFile();
			Axis.ConnectStateChanged -= _axis_ConnectStateChanged;
			var appSetings = ApplicationSettingsManager.Instance;
			appSetings.OperationLevelChanged -= appSetings_OperationLevelChanged;
		}
		
		// --------------------------------------------------
		// グリッドのボタンクリック時の処理
		// --------------------------------------------------
		private void dgvParamList_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			var grid = (DataGridView)sender;
			// Helpボタン選択
			if (grid.Columns[e.ColumnIndex] == colHelpButton)
			{
				// Reads the grid's current row rather than e.RowIndex, relying on the click having
				// made the clicked row current.
				DataRow CurrentRow = ((DataRowView)dgvParamList.CurrentRow.DataBoundItem).Row;
				
				ApplicationAddressInfoManager.AppAddrHelpItem item =
					new ApplicationAddressInfoManager.AppAddrHelpItem();
				item.Address = (int)(CurrentRow[dsmonitor.TBL_Parameter.AddressColumn]);
				item.DataType = CurrentRow[dsmonitor.TBL_Parameter.DataTypeCodeColumn].ToString();
				item.ParameterName = CurrentRow[dsmonitor.TBL_Parameter.NameColumn].ToString();
				
				// Optional columns are copied only when they are not DBNull, so the help item
				// keeps its defaults for missing values.
				if (!Convert.IsDBNull(CurrentRow[dsmonitor.TBL_Parameter.UnitColumn]))
				{
					item.Unit = CurrentRow[dsmonitor.TBL_Parameter.UnitColumn].ToString();
				}
				if (!Convert.IsDBNull(CurrentRow[dsmonitor.TBL_Parameter.LimitLowerColumn]))
				{
					item.LimitLower = CurrentRow[dsmonitor.TBL_Parameter.LimitLowerColumn].ToString();
				}
				if (!Convert.IsDBNull(CurrentRow[dsmonitor.TBL_Parameter.LimitUpperColumn]))
				{
					item.LimitUpper = CurrentRow[dsmonitor.TBL_Parameter.LimitUpperColumn].ToString();
				}
				if (!Convert.IsDBNull(CurrentRow[dsmonitor.TBL_Parameter.StandardValueColumn]))
				{
					item.StandardValue = CurrentRow[dsmonitor.TBL_Parameter.StandardValueColumn].ToString();
				}
				if (!Convert.IsDBNull(CurrentRow[dsmonitor.TBL_Parameter.SymbolColumn]))
				{
					item.Symbol = CurrentRow[dsmonitor.TBL_Parameter.SymbolColumn].ToString();
				}
				if (!Convert.IsDBNull(CurrentRow[dsmonitor.TBL_Parameter.HelpCodeColumn]))
				{
					item.HelpCode = Convert.ToInt16(CurrentRow[dsmonitor.TBL_Parameter.HelpCodeColumn]);
				}
				
				// The first click creates an owned, non-modal help window; later clicks reuse it,
				// refreshing its content, restoring it if minimized, and activating it.
				if (ParamHelpFormInstance == null || ParamHelpFormInstance.IsDisposed)
				{
					this.ParamHelpFormInstance = new ParamHelpForm();
					ParamHelpFormInstance.PatternCode = this.Axis.TBL010Amp[0].PatternCode;
					ParamHelpFormInstance.AmpID = this.Axis.AmpId;
					ParamHelpFormInstance.AmpModel = this.Axis.AmpModel;        // AMP機種をセットする
					ParamHelpFormInstance.MotorModel = this.Axis.MotorModel;    // モータ機種をセットする
					
					ParamHelpFormInstance.ParameterHelpInfo = item;
					
					// The monitor's help view hides the standard value and the settable range.
					ParamHelpFormInstance.ShowStandardValue = false;  // 標準値を表示しない
					ParamHelpFormInstance.ShowRange = false;          // 設定可能範囲を表示しない
					
					ParamHelpFormInstance.Show(this);
				}
				else
				{
					ParamHelpFormInstance.UpdataHelpForm(item);
					if (ParamHelpFormInstance.WindowState == FormWindowState.Minimized)
					{
						ParamHelpFormInstance.WindowState = FormWindowState.Normal;
					}
					ParamHelpFormInstance.Activate();
				}
			}
		}
		#endregion
		
		#region アプリケーションイベント
		private void _axis_ConnectStateChanged(object sender, EventArgs e)
		{
			// Only a disconnect has an effect: the thread is aborted and thMonitor cleared, so a
			// later Start click creates a new thread.
			if (!Axis.IsConnected)
			{
				//切断
				MonitorThreadAbort();
			}
		}
		
		// --------------------------------------------------
		// 操作レベルが変更された時の処理
		// --------------------------------------------------
		private void appSetings_OperationLevelChanged(object sender, EventArgs e)
		{
			// Records whether polling was running. If so, it is stopped while the level flags are
			// rewritten and restarted in finally, even if the rewrite throws, which also rebuilds
			// the command list.
			bool once_monitor_stopped = thMonitor != null;
			
			try
			{
				// 再描画とレイアウト処理を抑制
				this.SetRedraw(false);
				// Layout and redraw stay suspended while the flags change, so the filtered grid is
				// not repainted row by row.
				this.SuspendLayoutDescendant();
				
				if (once_monitor_stopped)
					StopMonitor();
				
				//操作レベルの変更で、
				//パラメータクラスの使用可不可を変更
				setParameterClassEnabled();
			}
			finally
			{
				// もしモニタースレッドを停止した場合は再開する
				if (once_monitor_stopped)
					StartMonitor();
				
				// 再描画とレイアウト処理を再開
				this.ResumeLayoutDescendant();
				this.SetRedraw(true);
			}
		}
		#endregion
		#region メニューイベント
		/// <summary>
		/// モニタ終了
		/// </summary>
		private void mnuItem_Close_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// 「パラメータモニタ開始/終了」メニュークリック時の処理
		/// </summary>
		private void mnuItem_Start_Click(object sender, EventArgs e)
		{
			// thMonitor being null means polling is stopped, so the same button and menu item act
			// as a start/stop toggle.
			if (thMonitor == null)
			{
				StartMonitor();
			}
			else
			{
				StopMonitor();
			}
		}
		
		/// <summary>
		/// 「モニタパラメータ選択」メニュークリック時の処理
		/// </summary>
		private void mnuItem_ParamSelect_Click(object sender, EventArgs e)
		{
			// This dialog is reachable only while polling is stopped, because StartMonitor
			// disables both of its triggers; it edits the same TBL_Parameter, and the next
			// StartMonitor rebuilds the commands from it.
			using (FrmSS03001 frm = new FrmSS03001())
			{
				frm.MonitorParameter = dsmonitor.TBL_Parameter;
				frm.Axis = Axis;
				frm.FilePath = FilePath;
				frm.ProjectFileInfo = ProjectFileInfo;
				// 引継ぎデータ設定後に初期化（アンプ・モータ型式の表示）
				frm.Init();
				
				frm.Owner = this;
				frm.ShowDialog();
			}
		}
		
		/// <summary>
		/// ヘルプ「マニュアル」メニュークリック.
		/// </summary>
		/// <param name="sender">イベント発生元.</param>
		/// <param name="e">イベントデータ.</param>
		private void mnuItem_HelpManual_Click(object sender, EventArgs e)
		{
			try
			{
				// A failure to open the manual is logged and reported with a general error
				// message; the form keeps running.
				WebManager.Instance.Exce_HelpPage(this, SS00510.Properties.Resources_OperatingManual.Manual_Monitor);
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);      // ログファイルに記録
				MessageManager.Show(this, "MSG_E000", this.Text);
			}
		}
		
		#endregion
		
		#region コンテキストメニューイベント
		// --------------------------------------------------
		// 右クリックメニューを表示する設定
		// --------------------------------------------------
		private void dgvParamList_MouseDown(object sender, MouseEventArgs e)
		{
			// 左クリックした場合は無効処理
			if (e.Button == MouseButtons.Right)
			{
				// Cleared on every right click, so only the latest click decides whether the menu
				// opens.
				flgContextMenuCancel = false;
				
				DataGridView.HitTestInfo hit;   // マウスポインタの位置にあるオブジェクトに関する情報を返す
				// A right click on a cell makes it current, so the context menu acts on that row;
				// a right click anywhere else sets the flag so the Opening handler cancels the
				// menu.
				hit = ((DataGridView)sender).HitTest(e.X, e.Y);
				
				// A right click on a cell makes it current, so the context menu acts on that row. A
				// right click anywhere else sets the flag that cancels the menu in the Opening
				// handler.
				if (hit.Type == DataGridViewHitTestType.Cell)
				{
					((DataGridView)sender).CurrentCell = ((DataGridView)sender)[hit.ColumnIndex, hit.RowIndex];
				}
				else
				{
					flgContextMenuCancel = true;
				}
			}
		}
		
		// --------------------------------------------------
		// 右クリックメニューイベント：メニュー表示時、キャンセル処理を行う
		// --------------------------------------------------
		private void cmnu_trv_Opening(object sender, CancelEventArgs e)
		{
			// The menu is cancelled when the flag is set, when there is no current cell, or when
			// the row has no NowDataType yet.
			if (flgContextMenuCancel)
			{
				e.Cancel = true;
			}
			else
			{
				if (dgvParamList.CurrentCell != null)
				{
					DataRow CurrentRow = ((DataRowView)dgvParamList.CurrentRow.DataBoundItem).Row;
					if (CurrentRow[dsmonitor.TBL_Parameter.NowDataTypeColumn] == DBNull.Value)
					{
						e.Cancel = true;
						return;
					}
					
					// Only the item that switches away from the current format is shown: a row in
					// "10" state offers Hex, and any other state offers Decimal.
					if ((string)CurrentRow[dsmonitor.TBL_Parameter.NowDataTypeColumn] == "10") {
						cmnuItemDecimal.Visible = false;
						cmnuItemHex.Visible = true;
					} else {
						cmnuItemDecimal.Visible = true;
						cmnuItemHex.Visible = false;
					}
				}
				else
				{
					e.Cancel = true;
				}
			}
		}
		
		// --------------------------------------------------
		// 右クリックメニューイベント：16進数または10進数表示を切り替え
		// --------------------------------------------------
		private void cmnuItem_Click(object sender, EventArgs e)
		{
			// Clicking with no current row does nothing.
			if (dgvParamList.CurrentRow == null)
			{
				return;
			}
			
			DataRow CurrentRow = ((DataRowView)dgvParamList.CurrentRow.DataBoundItem).Row;
			// Rows showing "(Unknown)" or the read-error string are left as they are, since there
			// is no value to reformat.
			if (CurrentRow[dsmonitor.TBL_Parameter.NowValueDisplayStringColumn].ToString().Equals("(Unknown)") ||
			    CurrentRow[dsmonitor.TBL_Parameter.NowValueDisplayStringColumn].ToString().Equals(ErrString))
			{
				return;
			}
			
			string dispVal = null;
			string nextTypeCode = null;
			// In state "10" the raw NowValue string is shown and the state becomes "16"; in state
			// "16" the value converted by ChangeHexDisplayVale is shown and the state becomes
			// "10".
			switch ((string)CurrentRow[dsmonitor.TBL_Parameter.NowDataTypeColumn])
			{
					case "10":
					dispVal = (string)CurrentRow[dsmonitor.TBL_Parameter.NowValueColumn];
					nextTypeCode = "16";
					break;
					
					case "16":
					dispVal = ChangeHexDisplayVale(CurrentRow);
					nextTypeCode = "10";
					break;
			}
			
			CurrentRow[dsmonitor.TBL_Parameter.NowValueDisplayStringColumn] = dispVal;
			CurrentRow[dsmonitor.TBL_Parameter.NowDataTypeColumn] = nextTypeCode;
		}
		#endregion
		
		
		// --------------------------------------------------
		// 表示オプション画面
		// --------------------------------------------------
		private void mnuItem_Option_Click(object sender, EventArgs e)
		{
			using (var frm = new FrmOptionScreen())
			{
				frm.ShowDialog(this);
			}
		}
		
		#region メニュー スナップショット
		private void mnuItem_SnapShot_Click(object sender, EventArgs e)
		{
			execSnapShot();
		}
		
		private void btnSnapShot_Click(object sender, EventArgs e)
		{
			execSnapShot();
		}
		
		private void mnuItem_FileOpen_Click(object sender, EventArgs e)
		{
			openSnapShot();
		}
		
		private void btnFileOpen_Click(object sender, EventArgs e)
		{
			openSnapShot();
		}
		
		#endregion
		
		// --------------------------------------------------
		// モニタ用ファイル保存処理
		// --------------------------------------------------
		private bool SaveMonitorFile()
		{
			Axis.DataFile.Remove(SystemConstant.FILE_KBN.Monitor, MONITOR_FILE_NAME, Axis.AxisNo);
			
			// 取得した表示情報をファイルに書き込む	
			if (mfm == null)
			{
				mfm = new MonitorFileManager(Axis.AmpId, dsmonitor);
				mfm.AmpID = Axis.AmpId;
			}
			mfm.Date = DateTime.Now.ToString();
			mfm.Name = Path.GetFileNameWithoutExtension(FilePath);
			try
			{
				mfm.Save(FilePath);
				Axis.DataFile.Add(new DataFileInfo(SystemConstant.FILE_KBN.Monitor, MONITOR_FILE_NAME, Axis.AxisNo));
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show("MSG_W031", this.Text);             // ファイルを出力できませんでした
				return false;
			}
			return true;
		}
		
		// --------------------------------------------------
		// モニタ用ファイル読み込み処理→データセットへ
		// --------------------------------------------------
		private bool OpenMonitorFile()
		{
			if (!File.Exists(FilePath))
			{
				return false;
			}
			
			mfm = new MonitorFileManager(Axis.AmpId, dsmonitor);
			try
			{
				mfm.Load(FilePath);
			}
			catch (SetupApplicationException ex)
			{
				MessageManager.Show(ex.Message, this.Text, MessageManager.MessageType.Warning);
				return false;
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show("MSG_W030", this.Text);             // ファイルを開けませんでした。
				return false;
			}
			return true;
		}
		
		// --------------------------------------------------
		// 行の値（NowValue）を10進数から16進数に変換する
		// --------------------------------------------------
		private string ChangeHexDisplayVale(DataRow row)
		{
			
			// A blank or DBNull NowValue gives an empty string, because DBNull converts to an
			// empty text.
			if (row[dsmonitor.TBL_Parameter.NowValueColumn] != null &&
			    row[dsmonitor.TBL_Parameter.NowValueColumn].ToString().Trim().Length > 0)
			{
				// 符号付き？
				bool isSigned = true;
				byte uLen = 0;
				// The type code decides the decimal places and signedness passed to
				// ConvertUtil.ToNumber. "02" uses PointUnderLen and is unsigned; "04" is unsigned
				// with no places; "80", "81" and "01" use PointUnderLen and are signed; "03" is
				// signed with no places. Any other code returns an empty string.
				switch ((string)row[dsmonitor.TBL_Parameter.DataTypeCodeColumn])
				{
						case "02":
						uLen = (byte)row[dsmonitor.TBL_Parameter.PointUnderLenColumn];
						isSigned = false;
						break;
						
						case "04":
						isSigned = false;
						break;
						
						case "80":
						case "81":
						case "01":
						uLen = (byte)row[dsmonitor.TBL_Parameter.PointUnderLenColumn];
						break;
						
						case "03":
						break;
						
					default:
						return string.Empty;
				}
				
				return ConvertUtil.ToNumber((string)row[dsmonitor.TBL_Parameter.NowValueColumn], uLen, isSigned).ToString();
			}
			
			return string.Empty;
		}
		
		
		// --------------------------------------------------
		// リレーションによる親パラメータが設定値の場合、
		// 子パラメータのパラメータを無効化する。
		// --------------------------------------------------
		private void setParameterRelationDisable()
		{
			//リレーション親値による制約のパラメータ設定値を取得
			var constTable = (DataTypeTable)hashDataType["10"];
			// The relation rules come from the relation table inside the cached data type entry
			// for code "10".
			var constRow = constTable.TableDataSet.TBL_120_RelationDisableValue;
			
			//軸番号を、INTで使用できる数値に変換
			var axisNo = Byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
			
			// For each row, the rule rows whose child address equals the row's address are looked
			// up; rows with no rule keep their current flag.
			foreach (DSParameter.TBL_ParameterInfoRow vrow in dsmonitor.TBL_Parameter.Rows)
			{
				var arrRow = (DsTableTypeData.TBL_120_RelationDisableValueRow[])(constRow.Select(constRow.ChildParameterAddressColumn.ColumnName + "=" + vrow.Address));
				
				//リレーションの制約を使用するパラメータのみ、制約無効にするかをチェック
				if (arrRow == null || arrRow.Length <= 0)
				{
					continue;
				}
				
				foreach (var itemRow in arrRow)
				{
					// Each rule reads its parent parameter from the axis as one byte, so the check
					// costs one device read per rule row. If the read returns null, that rule is
					// skipped and does not disable the child.
					var parentValue = AxisUtils.ReadParameter(axisNo, itemRow.ParentParameterAddress, (byte)1);
					if (parentValue == null)
					{
						// データが取得できていないことを示す
						continue;
					}
					
					// The disable list is scanned in two-character pairs, compared without regard
					// to case; an odd trailing character is ignored. For example, "0A1F" with a
					// parent value of "1f" matches the second pair, so the row is disabled.
					var disableValues = itemRow.DisableParameterValue;
					
					bool disableFlag = Enumerable.Range(0, disableValues.Length / 2)
						.Any(i => parentValue.Equals(disableValues.Substring(i * 2, 2), StringComparison.OrdinalIgnoreCase));
					// The first matching rule is enough, so the loop stops. This code only ever
					// writes false; nothing here sets the flag back to true.
					if (disableFlag)
					{
						//制約を結果行に設定
						vrow[MonitorRelationChildEnabledColumnName] = false;
						//親パラメータ１項目分の子パラメータの制約を無効にしたら抜ける
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// パラメータクラステーブルから、使用可能なパラメータクラスを取得して、
		/// 使用可、不可を判断し、使用不可のパラメータクラスを
		/// グリッドリストから非表示にする。
		/// </summary>
		private void setParameterClassEnabled()
		{
			var appSetings = ApplicationSettingsManager.Instance;
			
			// Collects the parameter class codes allowed at the current operation level into a
			// set. Every row's level flag is then set to whether its ParameterLevel is in that
			// set, so the method can safely run again on each level change.
			var arr = appSetings.ParameterClassList.GetParameterClassArray(appSetings.OperationLevel.ParameterNo);
			var clsHash = new HashSet<string>(arr.Select(cls => cls.ParameterClassCode));
			foreach (DSParameter.TBL_ParameterInfoRow vrow in dsmonitor.TBL_Parameter.Rows)
			{
				vrow[MonitorParamLebelEnabledColumnName] = clsHash.Contains(vrow.ParameterLevel);
			}
		}
		
		/// <summary>
		/// NowValuesに設定されているリレーション無効値を、
		/// ２文字ごとに分割して、string配列に設定して返す
		/// </summary>
		/// <param name="disableValues">リレーション無効値</param>
		/// <param name="dataLen">データのサイズ(16進数文字数 2=byte,4=word,8=dword)</param>
		/// <returns></returns>
		private string[] splitRelationDisableValue(string disableValues, byte dataLen)
		{
			// Splits the string into chunks of dataLen*2 characters; a shorter final chunk is
			// kept, which is why the count is rounded up. For example, "0A1F00" with dataLen 1
			// gives "0A", "1F", "00", and with dataLen 2 gives "0A1F", "00".
			var dataByte = dataLen * 2;
			//リレーション無効値は１６進数２文字単位として設定するので、
			//２文字に分割して配列にして、戻す
			var retCnt = disableValues.Length / dataByte;
			if (disableValues.Length % dataByte != 0)
			{
				retCnt++;
			}
			
			var retStr = new string[retCnt];
			
			var curIndex = 0;
			for (var i = 0; i < disableValues.Length; i += dataByte)
			{
				retStr[curIndex] = disableValues.Substring(i, Math.Min(dataByte, disableValues.Length - i));
				curIndex++;
			}
			
			return (retStr);
		}
		
		// --------------------------------------------------
		// パラメータ選択画面で選択の有無によって、文字色を変更
		// --------------------------------------------------
		private void dgvParamList_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			// Sets the alignment of the value cell for each row just before it is painted.
			SetValueAlign(dgvParamList.Rows[e.RowIndex]);
		}
		
		private void SetValueAlign(DataGridViewRow viewrow)
		{
			// 値列のセル配置
			Hashtable hashcol = DataTypeManager.CreateDataTypeCollection();
			// The alignment comes from the data type object registered for the row's type code and
			// defaults to MiddleRight when no object is found. Rows with a null type code are left
			// untouched.
			var row = (DSParameter.TBL_ParameterInfoRow)((DataRowView)viewrow.DataBoundItem).Row;
			DataGridViewContentAlignment align = DataGridViewContentAlignment.MiddleRight;
			
			if (row[((DSParameter.TBL_ParameterInfoDataTable)row.Table).DataTypeCodeColumn.ColumnName] == DBNull.Value)
			{
				//何もしない
				return;
			}
			
			// データ型コードからDataGridValueAlignを取得する。
			DataTypeBase typeObj = hashcol[row.DataTypeCode] as DataTypeBase;
			if (typeObj != null)
			{
				align = typeObj.DataGridValueAlign;
			}
			SetCellStyle(viewrow.Cells[colNowValue.Index], align);
		}
		
		private void SetCellStyle(DataGridViewCell cell, DataGridViewContentAlignment align)
		{
			// Rows showing "(Unknown)" are always left-aligned, whatever their type.
			if (cell.Value.Equals("(Unknown)"))
			{
				align = DataGridViewContentAlignment.MiddleLeft;
			}
			
			// The style is assigned only when it differs, so a paint pass does not keep rewriting
			// it.
			if (cell.Style.Alignment != align)
			{
				cell.Style.Alignment = align;
			}
		}
		
		// --------------------------------------------------
		// モニタスレッドの開始
		// --------------------------------------------------
		private void StartMonitor()
		{
			// アドレスリストを作成（リスタート時も再作成）
			CreateSendCommand();
			
			// Each start creates a new thread with the application's culture, after the command
			// list has been rebuilt so changes made while stopped take effect.
			thMonitor = new Thread(new ThreadStart(Monitor));
			// アプリケーション本体から文化圏を受け継ぐ。
			CommonUtil.SetCulture(thMonitor);
			thMonitor.Start();
			btnStart.Text = ApplicationResourceManager.GetString("SS03000_002");
			mnuItem_Start.Text = btnStart.Text + JPK_MONITOR_START;
			// Parameter selection stays disabled while polling runs, so the selection dialog never
			// edits the table during a pass.
			btnParamSelect.Enabled = false;
			mnuItem_ParamSelect.Enabled = false;
		}
		
		// --------------------------------------------------
		// モニタスレッドの終了
		// --------------------------------------------------
		private void StopMonitor()
		{
			// Restores the start caption and re-enables parameter selection after the thread is
			// aborted.
			MonitorThreadAbort();
			btnStart.Text = ApplicationResourceManager.GetString("SS03000_001");
			mnuItem_Start.Text = btnStart.Text + JPK_MONITOR_START;
			btnParamSelect.Enabled = true;
			mnuItem_ParamSelect.Enabled = true;
		}
		
		private void MonitorThreadAbort()
		{
			// The null check lets this run more than once without effect, for example after a
			// disconnect and again at closing.
			if (thMonitor == null)
			{
				return;
			}
			// スレッドを止める
			thMonitor.Abort();       // 実行中のスレッドにThreadAbortを投げる。。
			thMonitor = null;
		}
		
		// --------------------------------------------------
		// サーボアンプへのモニタリクエスト処理
		// --------------------------------------------------
		private void Monitor()
		{
			// Without a window handle, Invoke cannot marshal onto the form, so the thread exits at
			// once.
			MethodInvoker stopm = null;
			
			// ウィンドウハンドルが作成される前にスレッドを呼ぶと例外になるバグ
			if (!IsHandleCreated)
			{
				return;
			}
			while (true)
			{
				// The loop runs until a pass fails, then calls StopMonitor on the UI thread
				// (directly if already there) and exits; otherwise it ends only when aborted.
				bool ret = SendAddressRequest();
				if (ret == false)
				{
					//退避実装
					if (InvokeRequired)
					{
						if (stopm == null)
						{
							// 作成済みの stopm がなければ作る
							stopm = (() => { StopMonitor(); });
						}
						Invoke(stopm);
						return;
					}
					else
					{
						StopMonitor();
						return;
					}
				}
				// Waits MONITOR_SPAN milliseconds before the next pass.
				Thread.Sleep(MONITOR_SPAN);
			}
		}
		
		// --------------------------------------------------
		// サーボアンプへのモニタ情報要求ビルド処理
		// --------------------------------------------------
		private bool SendAddressRequest()
		{
			// 送信コマンドを非同期実行による競合を避ける為、
			// 識別オブジェクトをロックして管理する。
			lock (arrSendCommand.SyncRoot)
			{
				// Each command is sent as its own non-priority request to the axis, and Send waits
				// for the response. The first failure ends the pass and skips the remaining
				// commands. The lock is held for the whole pass, including the UI updates.
				foreach (string command in arrSendCommand)
				{
					// The axis number is a hex string, parsed to a byte for each request.
					var req = new RequestProcess(byte.Parse(Axis.AxisNo, NumberStyles.HexNumber), PriorityLevel.NonPriority);
					req.SendService.Add(command);
					
					// 送信要求し、リレスポンスも待つ
					Send(req);
					if (req.Result != CommunicationResult.Success)
					{
						// 通信失敗（退避実装。 上位でエラーハンドリングが必要）
						return false;
					}
					
					// リレスポンス受信解析処理
					RecieveAnalysis(req);
				}
			}
			return true;
		}
		// --------------------------------------------------
		// リレスポンス受信解析処理
		// --------------------------------------------------
		private void RecieveAnalysis(RequestProcess req)
		{
			// Skips the update if the window handle does not exist.
			if (!IsHandleCreated)
			{
				return;
			}
			//受信データをもとに、モニタ画面を更新
			//同期呼び出しによって実装(InvokeRequired)
			if (req.Result == CommunicationResult.Success)
			{
				// On success the reply is applied on the UI thread; otherwise every visible row
				// shows the error string. Invoke is synchronous, so the worker waits for the grid
				// update before sending the next command.
				if (dgvParamList.InvokeRequired)
				{
					dgvParamList.Invoke(new DeleInvokeSetData(InvokeSetData), req);
				}
				else
				{
					InvokeSetData(req);
				}
			}
			else
			{
				if (dgvParamList.InvokeRequired)
				{
					dgvParamList.Invoke((MethodInvoker)(InvokeSetErrString));
				}
				else
				{
					InvokeSetErrString();
				}
			}
		}
		
		/// <summary>
		/// 通信からのデータ返信をデータセットにセットする。
		/// </summary>
		/// <param name="req">通信からのデータ。</param>
		private void InvokeSetData(RequestProcess req)
		{
			SetRequestData(req);
		}
		
		/// <summary>
		/// 通信からのデータ返信をデータセットにセットする。
		/// 戻り値は、成功した場合は true 。 失敗した場合は false。
		/// </summary>
		/// <param name="req">通信からのデータ。</param>
		private bool SetRequestData(RequestProcess req)
		{
			// Each sent command is parsed back so the reply can be matched to rows: fields 1 to 3
			// are the hex start address, bytes per item and item count that were passed to
			// CreateSendServiceString.
			for (int i = 0; i < req.SendService.Count; i++)
			{
				string[] paramSend = AddressParameterReadService.ParseSendData(req.SendService[i]);
				int address = int.Parse(paramSend[1], NumberStyles.HexNumber);
				byte amountByte = byte.Parse(paramSend[2], NumberStyles.HexNumber);
				byte amount = byte.Parse(paramSend[3], NumberStyles.HexNumber);
				
				// アドレスから検索し、データ型から返信を解析する
				DataRow[] tmpRows = dsmonitor.TBL_Parameter.Select(dsmonitor.TBL_Parameter.AddressColumn.ColumnName + "=" + address);
				
				// ダブルワードはVSのAPIではワード単位で通信されるので、
				// ２倍のアドレスで一行当たり 1 回のアクセスとして扱う。
				// 例えばDWならバイト２、アクセス 1。Wordならバイト１、アクセス 1
				if ((string)tmpRows[0][dsmonitor.TBL_Parameter.DataTypeCodeColumn] == "30")
				{
					// Rows with type code "30" are sent as len items of size 1, so here they are
					// swapped back to one item of len bytes. For example, a size-4 row is read as
					// 4×1 and parsed as 1×4.
					amountByte = amount;
					amount = 1;
				}
				
				// The reply must be exactly two hex characters per byte plus two extra characters.
				// For example, size 2 with count 3 expects 2*2*3+2 = 14 characters. On a mismatch
				// polling stops, a warning is shown, and the rest of the reply is not applied.
				if (amountByte * 2 * amount != req.RecvService[i].Length - 2)
				{
					StopMonitor();
					MessageManager.Show("MSG_03000_W001", this.Text);
					return false;
				}
				
				// res[1] to res[amount] hold one value string per item, in address order.
				string[] res = AddressParameterReadService.ParseRecieveData(amountByte, req.RecvService[i]);
				
				for (byte j = 1; j <= amount; j++)
				{
					// ADDRESSから該当行を検索できなかった場合は本処理スキップ
					tmpRows = dsmonitor.TBL_Parameter.Select(dsmonitor.TBL_Parameter.AddressColumn.ColumnName + "=" + address);
					if (tmpRows.Length > 0)
					{
						// 受信データをパラメータリストの「現在値」にセットする
						DataRow row = tmpRows[0];
						
						// NowValue receives the raw item string, and the row's data type object
						// then fills in its display columns from it.
						row[dsmonitor.TBL_Parameter.NowValueColumn] = res[j];
						
						DataTypeBase item = (DataTypeBase)hashDataType[(string)row[dsmonitor.TBL_Parameter.DataTypeCodeColumn]];
						item.EditParameterDiplayColumn((DSParameter.TBL_ParameterInfoRow)row);
						
						// 現在値（表示用）をセル上表示用に文字列で返却する
						
						// 表示形式初期化処理（10進）
						string NowDataType = "10";
						
						// 両方16進の型=整数or符号付き整数
						if ((string)row[dsmonitor.TBL_Parameter.DataTypeCodeColumn] == "03" ||
						    (string)row[dsmonitor.TBL_Parameter.DataTypeCodeColumn] == "04")
						{
							// The default format is "16" for type codes "03" and "04", and "10"
							// for all others.
							NowDataType = "16";
						}
						
						// カラム：NowDataTypeが１０進と１６進で異なれば変換する
						if (row[dsmonitor.TBL_Parameter.NowDataTypeColumn] != DBNull.Value &&
						    NowDataType != (string)row[dsmonitor.TBL_Parameter.NowDataTypeColumn])
						{
							// 型が＋整数や＋倍長だった時は（NowValue）を
							// 16進数に変換して（NowValueDisplayString）にセットする
							// その他の型だったら（NowValue）を、（NowValueDisplayString）にセットする
							//（NowValue）を、（NowValueDisplayString）にセットする
							if ((string)row[dsmonitor.TBL_Parameter.NowDataTypeColumn] != "10")
							{
								// If the user has switched the row away from its default format,
								// the display column is overwritten: in "16" state with the raw
								// NowValue, in "10" state with the value from
								// ChangeHexDisplayVale.
								row[dsmonitor.TBL_Parameter.NowValueDisplayStringColumn] = row[dsmonitor.TBL_Parameter.NowValueColumn];
							}
							else
							{
								// 現在値を16進数に変換して（NowValueDisplayString）にセットする
								row[dsmonitor.TBL_Parameter.NowValueDisplayStringColumn] = ChangeHexDisplayVale(row);
							}
						}
						
						// Moves to the next item's address. For example, a start of 0x100 with
						// size 2 gives 0x102, then 0x104.
						address += amountByte;
					}
				}
			}
			return true;
		}
		
		// --------------------------------------------------
		// 現在値をエラー表示にする処理
		// --------------------------------------------------
		private void InvokeSetErrString()
		{
			// Only rows in the filtered view are marked with the error string.
			foreach (DataRowView rowview in viewMonitor)
			{
				DataRow row = rowview.Row;
				row[dsmonitor.TBL_Parameter.NowValueDisplayStringColumn] = ErrString;
			}
		}
		
		
		// --------------------------------------------------
		// モニタリクエスト処理で使用するアドレス,長さを準備する処理
		// --------------------------------------------------
		private void CreateSendCommand()
		{
			// Runs on the UI thread under the same lock as the polling pass, so it waits until a
			// running pass finishes.
			lock (arrSendCommand.SyncRoot)
			{
				arrSendCommand.Clear();
				
				// Only rows with a non-null ID are read, and they are sorted by address so that
				// adjacent addresses can be grouped.
				DataRow[] rows = dsmonitor.TBL_Parameter.Select(dsmonitor.TBL_Parameter.IDColumn.ColumnName + " is not null",
				                                                dsmonitor.TBL_Parameter.AddressColumn.ColumnName + " ASC");
				int i = 0;
				while (i < rows.Length)
				{
					// Each call uses up at least one row and advances i past it, so the loop ends
					// once every row is covered.
					string command = WK_CreateSendCommand(rows, ref i);
					arrSendCommand.Add(command);
				}
			}
		}
		
		// --------------------------------------------------
		// モニタリクエスト処理で使用するアドレス,長さを準備する処理
		// --------------------------------------------------
		private string WK_CreateSendCommand(DataRow[] rows, ref int index)
		{
			// Returns an empty command when the index is already past the end of the rows.
			if (rows.Length <= index)
			{
				return string.Empty;
			}
			
			int addr = (int)rows[index][dsmonitor.TBL_Parameter.AddressColumn];
			byte len = Convert.ToByte(rows[index][dsmonitor.TBL_Parameter.DataLenColumn]);
			
			// WordとDWORDはAPIの処理の都合上、別々にしなければならない様子。
			// 例えば0x101 x 1で読み込もうとすると0x100の情報が抜けてしまって操作不安定になってしまう。
			if ((string)rows[index][dsmonitor.TBL_Parameter.DataTypeCodeColumn] == "30")
			{
				// A row with type code "30" always gets a command of its own, sent as len items of
				// one byte each.
				index++;
				return AddressParameterReadService.CreateSendServiceString(addr.ToString("X6"), 1, len);
			}
			
			index++;
			
			byte amount = 1;
			
			// Other rows are merged while the next row has the same length and starts right after
			// the group, up to 15 items per command. For example, size-2 rows at 0x100, 0x102,
			// 0x104 and 0x108 give one command "000100" for 3 items, and the next command starts
			// at 0x108.
			while (index < rows.Length && amount < 15)
			{
				int nextaddr = (int)rows[index][dsmonitor.TBL_Parameter.AddressColumn];
				int nextlen = Convert.ToByte(rows[index][dsmonitor.TBL_Parameter.DataLenColumn]);
				// 同じサイズで、連続するかアドレスの取得が終わるまで
				if (addr + len * amount != nextaddr || len != nextlen)
				{
					break;
				}
				
				amount++;
				index++;
			}
			
			return AddressParameterReadService.CreateSendServiceString(addr.ToString("X6"), len, amount);
		}
		
		/// <summary>
		/// Lets Invoke pass the request object through to InvokeSetData on the UI thread.
		/// </summary>
		private delegate void DeleInvokeSetData(RequestProcess req);
		
		private void initSnapShot()
		{
			// These five handlers are attached in code, since InitializeComponent does not connect
			// them.
			mnuItem_Option.Click += mnuItem_Option_Click;
			mnuItem_SnapShot.Click += mnuItem_SnapShot_Click;
			btnSnapShot.Click += btnSnapShot_Click;
			mnuItem_FileOpen.Click += mnuItem_FileOpen_Click;
			btnFileOpen.Click += btnFileOpen_Click;
		}
		
		private void openSnapShot()
		{
			// The snapshot viewer form is created here and passed to the base form through
			// OnChildFormOpen, which decides how it is shown.
			FrmSS03005 fm = new FrmSS03005();
			
			OnChildFormOpen(new ChildFormOpenArgs(fm));
		}
		
		
		private void execSnapShot()
		{
			try
			{
				// Row data is copied before any path is chosen. In fixed-path mode the file gets
				// the next free number; otherwise a save dialog is shown, and null from it means
				// the user cancelled.
				SnapShotFileManager.MonitorSection data = getSnapShotMonitorData();
				
				string savePath = string.Empty;
				ApplicationSettingsManager appMgr = ApplicationSettingsManager.Instance;
				
				//格納モードが固定の場合
				if (appMgr.MonitorSaveMode == (int)ApplicationSettingsManager.MonitorOutputPathMode.FixedPath)
				{
					//連番取得、保存ファイルパス生成
					string folderFixPath = appMgr.MonitorSaveFilePath;
					
					int number = searchSnapShotNumber(folderFixPath);
					
					// The number is formatted with three digits, for example 7 becomes "007", and
					// inserted into the FileName_SnapShotFull pattern.
					savePath = Path.Combine(folderFixPath, string.Format(Resources.FileName_SnapShotFull, number.ToString("000")));
				}
				else
				{
					//保存ファイル選択
					savePath = selectFilePath();
					
					//キャンセルならばファイル保存しない
					if (savePath == null)
					{
						return;
					}
				}
				
				//スナップショットファイル取出し、利用者へファイル位置選択させて、
				//スナップショットファイルを保存する
				saveSnapShotFile(savePath, data);
			}
			catch (SetupApplicationException ex)
			{
				// SetupApplicationException messages, including the one for running out of
				// numbers, are shown as warnings; any other exception is logged and reported as a
				// write failure.
				MessageManager.Show(this, ex.Message, this.Text,
				                    MessageManager.MessageType.Warning);
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show(this, "MSG_W031", this.Text);             // ファイルを出力できませんでした
				return;
			}
		}
		
		/// <summary>
		/// 現在時点のモニター画面の情報を保持しているデータを取り出す。
		/// </summary>
		/// <returns></returns>
		private SnapShotFileManager.MonitorSection getSnapShotMonitorData()
		{
			// Exports every row whose relation flag is true, whatever its Visible or level flag,
			// so rows hidden from the grid can still be saved.
			var root = new SnapShotFileManager.MonitorSection();
			
			//グリッド内のデータを取り出し、「SnapShotファイルに書き込むデータ構造( MonitorSection )」を生成する
			foreach (DSParameter.TBL_ParameterInfoRow row in dsmonitor.TBL_Parameter.Rows)
			{
				//モニターデータ取得は（SnapShot取得対象データ抽出カラム）が＝「true」の行だけを行う。
				if ((bool)row[MonitorRelationChildEnabledColumnName] == true)
				{
					var data = new SnapShotFileManager.MonitorData();
					
					data.ParamID = (byte)row[dsmonitor.TBL_Parameter.IDColumn];
					data.Symbol = row[dsmonitor.TBL_Parameter.SymbolColumn].ToString();
					data.ParameterName = row[dsmonitor.TBL_Parameter.NameColumn].ToString();
					data.ValueDisplay = row[dsmonitor.TBL_Parameter.NowValueDisplayStringColumn].ToString();
					data.DataType = row[dsmonitor.TBL_Parameter.NowDataTypeColumn].ToString();
					data.Unit = row[dsmonitor.TBL_Parameter.UnitColumn].ToString();
					
					data.Address = (int)row[dsmonitor.TBL_Parameter.AddressColumn];
					data.DataTypeCode = row[dsmonitor.TBL_Parameter.DataTypeCodeColumn].ToString();
					data.Value = row[dsmonitor.TBL_Parameter.NowValueColumn].ToString();
					data.LimitLower = row[dsmonitor.TBL_Parameter.LimitLowerColumn].ToString();
					data.LimitUpper = row[dsmonitor.TBL_Parameter.LimitUpperColumn].ToString();
					data.StandardValue = row[dsmonitor.TBL_Parameter.StandardValueColumn].ToString();
					
					// A DBNull PointUnderLen is saved as 0, and a DBNull HelpCode is saved as
					// null.
					if (!Convert.IsDBNull(row[dsmonitor.TBL_Parameter.PointUnderLenColumn]))
					{
						data.PointUnderLen = (byte)row[dsmonitor.TBL_Parameter.PointUnderLenColumn];
					}
					else
					{
						data.PointUnderLen = 0;
					}
					
					if (!Convert.IsDBNull(row[dsmonitor.TBL_Parameter.HelpCodeColumn]))
					{
						data.HelpCode = Convert.ToInt16(row[dsmonitor.TBL_Parameter.HelpCodeColumn]);
					}
					else
					{
						data.HelpCode = null;
					}
					
					data.ParameterLevel = row[dsmonitor.TBL_Parameter.ParameterLevelColumn].ToString();
					
					root.Values.Add(data);
				}
			}
			return root;
		}
		
		private string selectFilePath()
		{
			string filePath = string.Empty;
			
			// The filter is built as "Name(*.ext)|*.ext" from the snapshot entries in
			// SystemConstant, and the user is asked before an existing file is overwritten.
			using (var sfd = new SaveFileDialog())
			{
				sfd.CreatePrompt = false;
				sfd.OverwritePrompt = true;
				sfd.ValidateNames = true;
				
				sfd.CheckFileExists = false;
				sfd.AddExtension = true;
				sfd.CheckPathExists = true;
				
				sfd.DefaultExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.SnapShot];
				sfd.DereferenceLinks = false;
				
				sfd.FilterIndex = 0;
				sfd.RestoreDirectory = false;
				sfd.ShowHelp = false;
				sfd.Title = "";
				
				var sb = new StringBuilder();
				sb.Append(SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.SnapShot]);
				sb.Append("(*.");
				sb.Append(SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.SnapShot]);
				sb.Append(")|*.");
				sb.Append(SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.SnapShot]);
				
				sfd.Filter = sb.ToString();
				
				// Any dialog result other than Cancel counts as acceptance; Cancel returns null,
				// which execSnapShot treats as "do not save".
				if (sfd.ShowDialog() != DialogResult.Cancel)
				{
					filePath = sfd.FileName;
				}
				else
				{
					return null;
				}
			}
			return filePath;
		}
		
		private void saveSnapShotFile(string filePath, SnapShotFileManager.MonitorSection data)
		{
			//SnapShotファイルをSaveFileDialogを出して、ファイル保存
			using (var sm = new SnapShotFileManager())
			{
				// The header holds the axis, the current time, and the amplifier and motor
				// identity. The using block disposes the manager even if Save throws, and the
				// exception goes on to execSnapShot's handlers.
				sm.Open(filePath, SnapShotFileManager.AccessMode.Write);
				
				//First Header
				sm.FileInfo.AxisNo = this.AxisNo;
				sm.FileInfo.Date = DateTime.Now;
				sm.FileInfo.AmpID = this.Axis.AmpId;
				sm.FileInfo.AmpModel = this.Axis.AmpModel;
				sm.FileInfo.MotorModel = this.Axis.MotorModel;
				
				//モニタ情報書込み
				sm.Monitor = data;
				
				sm.Save();
			}
		}
		
		/// <summary>
		/// スナップショットの連番を取得する
		/// </summary>
		/// <param name="dirpath"></param>
		/// <returns></returns>
		private int searchSnapShotNumber(string dirpath)
		{
			var folder = new DirectoryInfo(dirpath);
			
			var filename_pattern = Resources.FileName_SnapShot + "???" + Resources.FileExt_SnapShot;
			
			// Lists files that match the snapshot prefix followed by three characters and the
			// snapshot extension. The regex takes the three digits before ".txt" in any case, and
			// the largest is used, or -1 if none match, so the first file is numbered 0. For
			// example, files numbered 004 and 011 give 12.
			var num = (from fi in folder.GetFiles(filename_pattern)
			           let m = Regex.Match(fi.Name, @"(?i)(\d{3})\.txt$") //ファイル名の３桁連番を数値として取得する
			           where m.Success
			           select int.Parse(m.Groups[1].Value)).DefaultIfEmpty(-1).Max();
			
			// When 999 is already taken there is no three-digit number left, so a warning
			// exception is thrown instead of returning 1000.
			if (num == 999)
			{
				throw new SetupApplicationException(MessageManager.GetMessage("MSG_03000_W002"));
			}
			
			return num + 1;
		}
	}
}
