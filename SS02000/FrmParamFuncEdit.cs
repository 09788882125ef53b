/*
 * Edits servo amplifier parameters grouped by function, either live against a connected axis (AMP
 * mode) or from a saved parameter file (FILE mode). OnShown calls initAmpMode or initFileMode.
 * Each builds a ParamFuncEditInfo and a model selector, then updateDataLoaded passes that info to
 * every edit panel and rebuilds the function tree. Selecting a tree node swaps that node's panel
 * into dMainContainer. Amplifier reads group adjacent addresses into burst commands, writes send
 * one command per distinct address, and file saves go through ParameterFileManager. Shared state
 * ties these paths together: memoryWritten, set by the communication manager's MemoryWritten
 * event, and fileTimeStamp, taken after each load or save, let activation, menu actions and
 * closing offer a reload when the amplifier or the file changed outside this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Data;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using TBL_ParameterInfoRow = CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00095;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS02000.FuncEdit;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Panels;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Selector;
using CalvaVik.SetupSystem.SS02000.Properties;
using CalvaVik.SetupSystem.SS02040;
using CalvaVik.SetupSystem.SS02050;

namespace CalvaVik.SetupSystem.SS02000
{
	/// <summary>パラメーター機能編集フォーム</summary>
	public partial class FrmParamFuncEdit : FrmSS00101, IParameterEditHost
	{
		/// <summary>
		/// Each motor-file row takes this many bytes of amplifier address space, so a motor file of
		/// 10 rows starting at 0x1000 covers 0x1000 up to, but not including, 0x1014; both
		/// loadAmpData and the motor writerParameters step by this value.
		/// </summary>
		private const int MotorParamSize = 2;
		/// <summary>
		/// Upper bound on the number of distinct addresses makeReadCommand packs into one burst
		/// read command; rows sharing an address do not count toward it.
		/// </summary>
		private const int MaxBurstReadCount = 8;

		/// <summary>ツリーノードのデフォルト背景色を取得します。</summary>
		private readonly Color TreeNodeDefaultBackColor = Color.Empty;

		/// <summary>ツリー選択時ノード背景色を取得します。</summary>
		private readonly Color TreeNodeSelectedBackColor = SystemColors.Highlight;

		/// <summary>編集権利の有無を保持します。</summary>
		private bool isReadOnly;

		/// <summary>フォームがクローズ中であるかを保持します。</summary>
		private bool isClosed = false;

		/// <summary>モデル番号に対応したモデル機能選択を保持します。</summary>
		private FuncEditModelSelectorBase funcEditModelSelector = new FuncEditModelSelectorBase();

		/// <summary>選択ツリーノードを保持します。</summary>
		private TreeNode selectedTreeNode = null;

		/// <summary>パラメーター機能設定編集情報を保持します。</summary>
		private ParamFuncEditInfo paramEditInfo = null;

		/// <summary>ファイルのタイムスタンプを保持します。</summary>
		private DateTime fileTimeStamp;

		/// <summary>アンプメモリ書き込み有無フラグを保持します。</summary>
		private bool memoryWritten = false;

		/// <summary>外部変更確認中であるかを保持します。</summary>
		private bool checkingExternalUpdate = false;

		/// <summary>パラメーター機能編集フォームクラスの新しいインスタンスを初期化します。</summary>
		public FrmParamFuncEdit()
		{
			// Must run before initControls, which attaches handlers to menu, toolbar and tree
			// items that only exist once the designer code has created them.
			this.InitializeComponent();

			this.initControls();

			// When this form is disposed, each cleanup action registered by BindParameterCompare
			// or BindBackupRecover is run, so related forms that outlive this one stop calling
			// back into it.
			this.Disposed += new EventHandler(
				(s, a) =>
				{
					// The dictionary is only read here; entries are removed by the related forms'
					// own Disposed handlers, which are separate from this loop.
					foreach (KeyValuePair<Form, Action> pair in this.mRelationCleanupActions)
					{
						Action action = pair.Value;
						action();
					}
					this.mRelationCleanupActions.Clear();
				}
			);
		}

		#region FrmSS00101

		/// <summary>
		/// 当画面の起動準備を行います。
		/// </summary>
		/// <returns>起動準備完了結果</returns>
		public override bool PrepareLoad()
		{
			// Without an Axis this returns true and isReadOnly stays false; with one, a failed
			// password check makes the form read-only, and a disconnected axis stops the form from
			// loading at all.
			if (this.Axis != null)
			{
				// アンプパスワード有無
				this.isReadOnly = !this.Axis.PasswordCheck(this);

				if (!this.Axis.IsConnected)
				{
					return false;
				}
			}

			return true;
		}

		#endregion

		#region IParameterEditHost メンバー

		/// <summary>
		/// Bind <see cref="T:CalvaVik.SetupSystem.SS02040.FrmParameterCompare">FrmParameterCompare</see>.
		/// </summary>
		/// <param name="compareForm">
		/// targeted instance.
		/// </param>
		public void BindParameterCompare(FrmParameterCompare compareForm)
		{
			// A form that is already bound is ignored, so its RunEnd or Disposed handlers are
			// never attached twice.
			if (this.mRelationCleanupActions.ContainsKey(compareForm))
			{
				return;
			}

			// The compare form needs no detaching when this form goes away, so its entry holds an
			// empty action and only tracks the relation.
			this.mRelationCleanupActions.Add(
				compareForm
				, () => { }	// No Action at Dispose event
			);

			// Drops the entry when the compare form is disposed first, so the dictionary never
			// keeps a reference to a disposed form.
			compareForm.Disposed += (s, a) =>
			{
				this.mRelationCleanupActions.Remove(compareForm);
			};
		}

		/// <summary>
		/// Bind <see cref="T:CalvaVik.SetupSystem.SS02050.FrmSS02052">FrmSS02052 バックアップ・復元</see>.
		/// </summary>
		/// <param name="recoverForm">
		/// targeted instance.
		/// </param>
		public void BindBackupRecover(FrmSS02052 recoverForm)
		{
			if (this.mRelationCleanupActions.ContainsKey(recoverForm))
			{
				return;
			}

			// When the backup/restore run ends, BackupRecover_RunEnd reloads amplifier data into
			// this form.
			recoverForm.RunEnd += this.BackupRecover_RunEnd;

			// The cleanup action detaches RunEnd if this form is disposed while the backup form
			// still lives.
			this.mRelationCleanupActions.Add(
				recoverForm
				, () =>
				{
					recoverForm.RunEnd -= this.BackupRecover_RunEnd;
				}
			);

			// If the backup form is disposed first, its entry is removed so the cleanup loop does
			// not touch it later.
			recoverForm.Disposed += (s, a) =>
			{
				this.mRelationCleanupActions.Remove(recoverForm);
			};
		}

		/// <summary>
		/// 指定された機能を起動可能な状態かを返します。
		/// </summary>
		/// <param name="axisNo">対象の軸番号</param>
		/// <param name="funcType">機能</param>
		/// <returns>起動可能（isExclusiveがfalse）の場合はtrue、起動不可（isExclusiveがtrue ）の場合はfalse</returns>
		bool IParameterEditHost.IsFunctionExecutable(string axisNo, FrmSS00101.FORM_TYPE funcType)
		{
			// The exclusivity check is delegated to the base form's OnCheckExclusive, which fills
			// IsExclusive; the answer is its negation, so an exclusive function reports false.
			CheckExclusiveArgs ce_args = new CheckExclusiveArgs(funcType, axisNo);
			this.OnCheckExclusive(ce_args);
			return !ce_args.IsExclusive;
		}

		/// <summary>
		/// 指定の機能を起動する。
		/// </summary>
		/// <param name="funcForm">新規機能クラス</param>
		void IParameterEditHost.LauchOtherFunction(FrmSS00101 funcForm)
		{
			// The other function's form is opened through the same child-form path as
			// openDataFileForm.
			this.OnChildFormOpen(new ChildFormOpenArgs(funcForm));
		}

		/// <summary>
		/// Deliver the message of a request to ComThreadMng.
		/// </summary>
		/// <param name="req">
		/// Instance of <see cref="T:CalvaVik.SetupSystem.SS00050.RequestProcess">RequestProcess</see>. 
		/// Message content is set.</param>
		void IParameterEditHost.SendCommand(RequestProcess req)
		{
			// Panels send their requests through the form's own Send, the same channel used by
			// readParameters and writerParameters.
			this.Send(req);
		}

		/// <summary>
		/// Motor-parameter writes and reloads through the host interface are not available on this
		/// form; both members throw NotSupportedException.
		/// </summary>
		bool IParameterEditHost.WriteMotorParameter(MotorFileManager motorFile, ref bool isWrite)
		{
			throw new NotSupportedException();
		}

		void IParameterEditHost.ReloadMotorParameter(MotorFileManager motorFile)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// 排他メッセージを表示します。
		/// </summary>
		void IParameterEditHost.ShowExclusiveMessage()
		{
			base.ShowExclusiveMessage();
		}
		#endregion

		#region 画面初期化

		/// <summary>フォームロードイベントを発生させます。</summary>
		/// <param name="e">イベントデータ</param>
		protected override void OnLoad(EventArgs e)
		{
			// At load no data is present yet, so updateMenuToolbar enables items only from
			// OpenKBN, FilePath and isReadOnly.
			base.OnLoad(e);

			this.SetWindowTitle(Resources.FuncTitle_FuncParamEdit);

			this.updateMenuToolbar();
		}

		/// <summary>フォーム表示イベントを発生させます。</summary>
		/// <param name="e">イベントデータ</param>
		protected override void OnShown(EventArgs e)
		{
			// Data is loaded here rather than in OnLoad, so the form is already on screen when
			// progress dialogs open over it.
			base.OnShown(e);

			// 初期化後ずっと右端が見えなくならないように固定する
			this.MaximumSize = new Size(this.Width, int.MaxValue);

			// フォームデータ初期化
			this.Refresh();

			// Any load failure is reported and the form is closed, so a form that failed to
			// initialise is never left open half-built.
			try
			{
				// OpenKBN values other than AMP and FILE load nothing and leave the form empty.
				switch (this.OpenKBN)
				{
					case FrmSS00101.OPEN_KBN.AMP:
						this.initAmpMode();
						break;
					case FrmSS00101.OPEN_KBN.FILE:
						this.initFileMode();
						break;
				}
			}
			catch (Exception ex)
			{
				this.showErrorMessage(ex);
				this.Close();
			}
		}

		/// <summary>フォームのアクティブ化（アクティブではなくなる）イベントを発生させます。</summary>
		/// <param name="e">イベント データ</param>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);

			// The amplifier check runs first; if the user accepted an amplifier reload, the file
			// check is skipped for this activation. Both checks return at once while another check
			// is in progress or after the form has closed.
			if (this.confirmAmpMemoryUpdateReload())
			{
				return;
			}

			this.confirmChangedFileReload();
		}

		/// <summary>フォームのクローズイベントを発生させます。</summary>
		/// <param name="e">イベント データ</param>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The base class may already have set Cancel, presumably from failed validation; in
			// that case the user is asked whether to discard the invalid input, and only Yes lets
			// the close continue.
			base.OnFormClosing(e);

			if (e.Cancel)
			{
				// 入力内容破棄確認
				DialogResult result = MessageBox.Show(this, Resources.Msg_ConfirmDestroyInputValues, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				// Any answer other than Yes keeps the form open.
				e.Cancel = !(result == DialogResult.Yes);
			}
			else
			{
				// 保存確認
				bool allowCancel = !(e.CloseReason == CloseReason.WindowsShutDown);
				// During Windows shutdown the save prompt offers only Yes/No, because a Cancel
				// would try to block the shutdown.
				bool res = this.canFormClose(allowCancel);
				if (!res)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>フォームのクローズイベントを発生させます。</summary>
		/// <param name="e">イベント データ</param>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// isClosed is set first so that activation events raised while the form tears down do
			// not start reload prompts.
			this.isClosed = true;
			// Detached here because initAmpMode subscribed to the singleton communication manager,
			// which would otherwise keep calling into a closed form.
			ApplicationSettingsManager.Instance.CommunicationManager.MemoryWritten -= this.CommunicationManager_MemoryWritten;
			// Every edit panel in the selector tree is disposed, including panels that were never
			// shown in dMainContainer.
			this.funcEditModelSelector.ProcessRecurseEditNode(
				this.funcEditModelSelector.RootEditNode
				, (editNode) =>
				{
					if (editNode.EditPanel != null)
					{
						// Turning AutoValidate off before Dispose stops the panel from running
						// validation, and possibly raising dialogs, while it is being destroyed.
						editNode.EditPanel.AutoValidate = AutoValidate.Disable;
						editNode.EditPanel.Dispose();
					}
					return true;
				}
			);
			base.OnFormClosed(e);
		}

		#endregion

		#region 画面制御

		/// <summary>
		/// Maps each related form bound through IParameterEditHost to the action run when this form
		/// is disposed; a form appears at most once.
		/// </summary>
		private Dictionary<Form, Action> mRelationCleanupActions = new Dictionary<Form, Action>();

		/// <summary>各部画面制御の初期化を行います。</summary>
		private void initControls()
		{
			// メニュー/ツールバーの初期化
			this.initMenuToolbar();

			// ファンクション選択画面の初期化
			this.dFunctionTree.BeforeSelect += this.dFunctionTree_BeforeSelect;
			// BeforeSelect blocks mouse clicks on nodes that have no panel, and AfterSelect shows
			// the selected node's panel.
			this.dFunctionTree.AfterSelect += this.dFunctionTree_AfterSelect;
		}

		/// <summary>メニューおよびツールバーの初期化を行います。</summary>
		private void initMenuToolbar()
		{
			// メニューおよびツールバーアイコン
			this.dTopMenu_FileOpen.Image = this.dTopToolbar_FileOpen.Image;
			// Menu items reuse the toolbar images, so one resource defines both.
			this.dTopMenu_FileSave.Image = this.dTopToolbar_FileSave.Image;
			this.dTopMenu_AmpRead.Image = this.dTopToolbar_AmpRead.Image;
			this.dTopMenu_AmpWrite.Image = this.dTopToolbar_AmpWrite.Image;

			// ファイル
			this.dTopMenu_FileOpen.Click += this.dTopMenu_FileOpen_Click;
			// Handlers are attached once here; the same handler serves both a menu item and its
			// toolbar twin.
			this.dTopMenu_FileSave.Click += this.dTopMenu_FileSave_Click;
			this.dTopMenu_FileSaveAs.Click += this.dTopMenu_FileSaveAs_Click;
			this.dTopMenu_FileClose.Click += this.dTopMenu_FileClose_Click;
			this.dTopMenu_FileAddToProject.Click += this.dTopMenu_FileAddToProject_Click;

			// アンプ
			this.dTopMenu_AmpRead.Click += this.dTopMenu_AmpRead_Click;
			this.dTopMenu_AmpWrite.Click += this.dTopMenu_AmpWrite_Click;

			// ヘルプ
			this.dTopMenu_HelpManual.Click += this.dTopMenu_HelpManual_Click;

			// ツールバー
			this.dTopToolbar_FileOpen.Click += this.dTopMenu_FileOpen_Click;
			// Toolbar buttons share the menu handlers, so the validation and confirmation paths
			// are identical whichever control the user clicks.
			this.dTopToolbar_FileSave.Click += this.dTopMenu_FileSave_Click;
			this.dTopToolbar_AmpRead.Click += this.dTopMenu_AmpRead_Click;
			this.dTopToolbar_AmpWrite.Click += this.dTopMenu_AmpWrite_Click;

			// The project's parameter-file list is rebuilt each time the File menu opens, so it
			// reflects files added since the last opening.
			this.dTopMenu_File.DropDownOpening += this.dTopMenu_File_DropDownOpening;
		}

		/// <summary>アンプモード初期化処理を行います。</summary>
		private void initAmpMode()
		{
			// getModelSelector throws for an address table that matches no known model; that
			// exception reaches OnShown, which closes the form.
			this.funcEditModelSelector = this.getModelSelector(this.Axis.TBL500SetupApplicationAddress);
			this.dFunctionTree.StateImageList = this.funcEditModelSelector.NodeImageList;

			DSAmpInfo.TBL_010_AmpDataTable appAmpT = this.Axis.TBL010Amp;
			// Only the first amplifier row is used for the pattern code and EEPROM range.
			String patCode = appAmpT[0][appAmpT.PatternCodeColumn].ToString();
			// Padded to 8 characters because the file path treats AmpID as two 4-character halves;
			// for example "12345" becomes "12345000".
			string ampId = this.Axis.AmpId.PadRight(8, '0');
			// The EEPROM bounds are stored as hex text, so "0100" parses to 256.
			int eepromFrom = int.Parse(appAmpT[0].EEPROMFrom, NumberStyles.HexNumber);
			int eepromTo = int.Parse(appAmpT[0].EEPROMTo, NumberStyles.HexNumber);
			ParameterTable parameterTbl = new ParameterTable(
				patCode
				, ampId
				, eepromFrom
				, eepromTo
				, ApplicationSettingsManager.Instance.DbLanguageCode
				, this.Axis.VariableDecimalPlace1
				, this.Axis.VariableUnit1
				, this.Axis.VariableDecimalPlace2
				, this.Axis.VariableUnit2
			);
			// Table contents must exist before loadRefreshAmpData reads values into its rows.
			parameterTbl.Load();

			this.paramEditInfo = new ParamFuncEditInfo();
			// The axis number is hex text, so "A" becomes 10; saveDataFile writes it back with the
			// "X" format.
			this.paramEditInfo.AxisNo = byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber);
			this.paramEditInfo.AxisName = this.Axis.AxisName;
			this.paramEditInfo.AmpModel = this.Axis.AmpModel;
			this.paramEditInfo.MotorModel = this.Axis.MotorModel;

			this.paramEditInfo.AmpID = ampId;
			this.paramEditInfo.PatternCode = patCode;
			this.paramEditInfo.AmpSoftVer = this.Axis.SoftwareVertion;
			this.paramEditInfo.AmpModuleVer = this.Axis.ModuleVersion;

			this.paramEditInfo.VarNum1DecimalPlaces = this.Axis.VariableDecimalPlace1;
			this.paramEditInfo.VarNum1Unit = this.Axis.VariableUnit1;
			this.paramEditInfo.VarNum2DecimalPlaces = this.Axis.VariableDecimalPlace2;
			this.paramEditInfo.VarNum2Unit = this.Axis.VariableUnit2;

			// Carries the password result into the panels through the edit info.
			this.paramEditInfo.IsReadOnly = this.isReadOnly;

			this.paramEditInfo.ParameterTable = parameterTbl;
			this.paramEditInfo.AmpInfoTable = this.Axis.TBL010Amp;
			this.paramEditInfo.AmpAddressTable = this.Axis.TBL500SetupApplicationAddress;
			this.paramEditInfo.AddressInfo = this.funcEditModelSelector.AddressInfo;
			this.paramEditInfo.TableItemManager = new DSTableItemManager(patCode, ampId, ApplicationSettingsManager.Instance.DbLanguageCode);
			// A null MotorFile means no pending motor-file edits; existsModifiedParameter treats a
			// non-null value as a modification.
			this.paramEditInfo.MotorFile = null;
			this.paramEditInfo.Axis = this.Axis;
			// A null FilePath marks the data as coming from the amplifier rather than a file.
			this.paramEditInfo.FilePath = null;

			// Passing false reads every parameter row from the amplifier, not just modified ones.
			this.loadRefreshAmpData(false);

			// パラメータ一括読み込み反映
			ApplicationSettingsManager.Instance.CommunicationManager.MemoryWritten += this.CommunicationManager_MemoryWritten;
		}

		/// <summary>ファイルモード初期化処理を行います。</summary>
		private void initFileMode()
		{
			// A FILE-mode form with no path opens empty; data arrives later through File > Open or
			// the project file list.
			if (String.IsNullOrEmpty(this.FilePath))
			{
				return;
			}

			this.loadRefreshDataFile(this.FilePath, false);
		}

		#endregion

		#region 画面更新処理

		/// <summary>メニューおよびツールバーの更新を行います。</summary>
		private void updateMenuToolbar()
		{
			// Save, Save As and Add to Project need FILE mode with a path; Read needs AMP mode;
			// Write also needs the password right. The Amplifier menu is enabled if either of its
			// items is, and toolbar buttons copy their menu item's state.
			bool isDirectMode = (this.OpenKBN == FrmSS00101.OPEN_KBN.AMP);
			bool isProjectMode = (this.OpenKBN == FrmSS00101.OPEN_KBN.FILE);
			bool hasFileInfo = isProjectMode && (!String.IsNullOrEmpty(this.FilePath));

			// ファイルメニュー
			this.dTopMenu_FileOpen.Enabled = true;
			this.dTopMenu_FileSave.Enabled = hasFileInfo;
			this.dTopMenu_FileSaveAs.Enabled = hasFileInfo;
			this.dTopMenu_FileAddToProject.Enabled = hasFileInfo;
			this.dTopMenu_FileClose.Enabled = true;

			// アンプメニュー
			this.dTopMenu_AmpRead.Enabled = isDirectMode;
			this.dTopMenu_AmpWrite.Enabled = isDirectMode && !this.isReadOnly;
			this.dTopMenu_Amplifier.Enabled = (this.dTopMenu_AmpRead.Enabled | this.dTopMenu_AmpWrite.Enabled);

			// ツールバー
			this.dTopToolbar_FileOpen.Enabled = this.dTopMenu_FileOpen.Enabled;
			this.dTopToolbar_FileSave.Enabled = this.dTopMenu_FileSave.Enabled;
			this.dTopToolbar_AmpRead.Enabled = this.dTopMenu_AmpRead.Enabled;
			this.dTopToolbar_AmpWrite.Enabled = this.dTopMenu_AmpWrite.Enabled;
		}

		/// <summary>読み込んだアンプデータを更新して Ui にセットします。</summary>
		/// <param name="reloadChanges">データを再点検するかどうか</param>
		private void loadRefreshAmpData(bool reloadChanges)
		{
			// Loads first, then refreshes the UI; a load exception propagates before the UI is
			// touched.
			this.loadAmpData(reloadChanges);
			this.updateDataLoaded();
		}

		/// <summary>読み込んだ保存ファイルデータを更新して Ui にセットします。</summary>
		/// <param name="filePath">対象ファイルパス</param>
		/// <param name="isReload">再読込かどうか</param>
		private void loadRefreshDataFile(string filePath, bool isReload)
		{
			// Same order as loadRefreshAmpData; loadDataFile replaces paramEditInfo only after the
			// whole file has been read.
			this.loadDataFile(filePath, isReload);
			this.updateDataLoaded();
		}

		/// <summary>読み込んだデータを更新して画面にセットします。</summary>
		private void updateDataLoaded()
		{
			// The bounds are captured now so the waiting plate can be centred over the form; with
			// Left 100, Width 800 and a 300-wide plate, the plate's x is 100 + (800 - 300) / 2 =
			// 350.
			Rectangle baseFormRect = this.Bounds;
			Func<Form> createService = () =>
			{
				FrmProcessingMsgPlate plateMsg = new FrmProcessingMsgPlate();
				plateMsg.Cursor = Cursors.WaitCursor;
				plateMsg.StartPosition = FormStartPosition.Manual;
				plateMsg.Location = new Point(
					baseFormRect.Left + (baseFormRect.Width - plateMsg.Width) / 2
					, baseFormRect.Top + (baseFormRect.Height - plateMsg.Height) / 2
				);
				plateMsg.ProcessingMessage = Resources.Msg_Updating;
				return plateMsg;
			};
			// Runs while the waiting plate is shown: menus, header names and title first, then
			// panels get the new edit info, then the tree is rebuilt from the selector.
			Action service = () =>
			{
				this.updateMenuToolbar();

				// アンプ・モータ名更新
				this.ampMotorTypeFlame.AmpTypeName = this.paramEditInfo.AmpModel;
				this.ampMotorTypeFlame.MotorTypeName = this.paramEditInfo.MotorModel;

				// フォームタイトル更新
				this.Text = this.GetFormTitle();

				// 各編集パネルに編集情報を設定
				this.funcEditModelSelector.ProcessRecurseEditNode(
					this.funcEditModelSelector.RootEditNode
					, (editNode) =>
					{
						// Every panel, visible or not, gets the new edit info before the tree
						// rebuild triggers AfterSelect on one of them.
						if (editNode.EditPanel != null)
						{
							editNode.EditPanel.ParameterEditInfo = this.paramEditInfo;
						}
						return true;
					}
				);

				// Redraw of both container and tree is suppressed so clearing and refilling the
				// tree does not flicker through every intermediate selection.
				using (new RedrawSuppressor(this.dMainContainer))
				{
					using (new TreeRedrawSuppressor(this.dFunctionTree))
					{
						// ツリー表示clear
						this.dFunctionTree.Nodes.Clear();

						// modelごとenabled/displayed
						this.funcEditModelSelector.RefreshEditNodesTree(
							this.funcEditModelSelector.RootEditNode.ChildNodes
							, this.dFunctionTree.Nodes
						);

						// 編集可能ノードにあわせてカレントノード変更
						this.dFunctionTree.ExpandAll();
						// Selects the first edit node, in walk order, that has a panel and is
						// attached to a tree view; the callback returns false for that node so no
						// later node is selected after it.
						this.funcEditModelSelector.ProcessRecurseEditNode(
							this.funcEditModelSelector.RootEditNode
							, (editNode) =>
							{
								bool continuous = true;
								if (editNode.EditPanel != null && editNode.TreeNode.TreeView != null)
								{
									editNode.TreeNode.TreeView.SelectedNode = editNode.TreeNode;
									continuous = false;
								}
								return continuous;
							}
						);
					}
				}
			};
			try
			{
				// The wait cursor is shown for the whole update, and ProcessingUtils runs the
				// update with the plate built by createService.
				using (new CursorChanger(this, Cursors.WaitCursor))
				{
					ProcessingUtils.RunProcessWithDisplay(service, createService);
				}
			}
			catch
			{
				// On failure the form is reset to an empty state before rethrowing, so callers
				// show the error over an empty form, not a half-updated one.
				this.clearData();
				throw;
			}
		}

		/// <summary>保持している読み込みデータを解放し、各画面初期化を行います。</summary>
		private void clearData()
		{
			// Any exception inside this reset is swallowed, so the rethrow in updateDataLoaded
			// carries the original error.
			try
			{
				// パス情報クリア
				this.FilePath = string.Empty;
				// Clearing FilePath here also turns off Save, Save As and Add to Project at the
				// updateMenuToolbar call below.
				this.ProjectFileInfo = null;

				// 編集情報クリア
				this.paramEditInfo = null;

				// 軸情報クリア（直接推移際）
				if (this.OpenKBN == FrmSS00101.OPEN_KBN.FILE)
				{
					this.AxisNoHex = null;
					this.AxisName = null;
				}

				// ヘッダ情報クリア
				this.ampMotorTypeFlame.AmpTypeName = null;
				this.ampMotorTypeFlame.MotorTypeName = null;

				// メニュー状態更新
				this.updateMenuToolbar();

				// フレーム画面クリア
				try
				{
					// Each shown panel gets LeaveEditor before removal; the finally block still
					// empties the container and tree if a panel throws.
					foreach (FuncPanelBase ctrl in this.dMainContainer.Controls.OfType<FuncPanelBase>())
					{
						ctrl.LeaveEditor();
					}
				}
				finally
				{
					dMainContainer.Controls.Clear();
					this.dFunctionTree.Nodes.Clear();
				}
			}
			catch
			{
			}
		}

		#endregion

		#region ファイルメニューイベント

		/// <summary>登録中ファイル一覧メニュー表示直前に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void dTopMenu_File_DropDownOpening(object sender, EventArgs e)
		{
			// Old items are removed first, so their Click handlers and tags do not pile up across
			// openings.
			dTopMenu_FileDataFile.DropDownItems.Clear();

			DataFileInfo[] loadFiles = this.ProjectManager.DataFileInfo.GetFiles(SystemConstant.FILE_KBN.Parameter);
			foreach (DataFileInfo fileInfo in loadFiles)
			{
				ToolStripMenuItem menuLoadFile = new ToolStripMenuItem(fileInfo.FileDisplayAxisName);
				menuLoadFile.Click += this.dTopMenu_FileDataFile_Click;
				// The click handler reads the DataFileInfo back from Tag to build the file path.
				menuLoadFile.Tag = fileInfo;
				dTopMenu_FileDataFile.DropDownItems.Add(menuLoadFile);
			}

			// The submenu is disabled when the project has no parameter files.
			this.dTopMenu_FileDataFile.Enabled = (0 < dTopMenu_FileDataFile.DropDownItems.Count);
		}

		/// <summary>開くメニュー/開くツールバー[開く]ボタンのクリック時に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void dTopMenu_FileOpen_Click(object sender, EventArgs e)
		{
			// 外部ファイル変更チェック
			if (this.confirmChangedFileReload())
			{
				return;
			}

			// 編集入力値検証（範囲外値があるとファイル読み込み不可）
			bool isValidated = true;
			// Only FILE mode validates and offers to save here. In AMP mode, and in FILE mode with
			// a path, loadAsDataFile opens the chosen file in a new form.
			if (this.OpenKBN == FrmSS00101.OPEN_KBN.FILE)
			{
				isValidated = this.Validate();
			}

			if (isValidated)
			{
				// 編集入力内容有無
				if ((this.OpenKBN == FrmSS00101.OPEN_KBN.FILE) && this.existsModifiedParameter())
				{
					// 保存確認
					DialogResult idResponse = MessageManager.Show(this, "MSG_Q101", this.Text, Resources.FuncTitle_FuncParamEdit);
					// Yes saves to the current path and commits the inputs, and a save error
					// aborts the open; No opens without saving; Cancel aborts.
					switch (idResponse)
					{
						case DialogResult.Yes:
							try
							{
								this.saveDataFile(this.FilePath);
							}
							catch (Exception ex2)
							{
								this.showErrorMessage(ex2);
								return;
							}

							this.applyInputValue();
							break;
						case DialogResult.Cancel:
							return;
					}
				}
			}
			else
			{
				// 入力内容破棄確認
				DialogResult res = MessageBox.Show(this, Resources.Msg_ConfirmDestroyInputValues, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				// With invalid input the form cannot save, so the user can only discard the input
				// or stay.
				if (res != DialogResult.Yes)
				{
					return;
				}
			}

			try
			{
				// 参照したファイル名のフルパスを引数に、保存ファイル読込を行います。
				this.loadAsDataFile(this.FilePath);
			}
			catch (Exception ex)
			{
				this.showErrorMessage(ex);
			}
		}

		/// <summary>上書き保存するメニュー/上書き保存するツールバー[保存]ボタン クリック時に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void dTopMenu_FileSave_Click(object sender, EventArgs e)
		{
			// 外部ファイル変更チェック
			if (this.confirmChangedFileReload())
			{
				return;
			}

			// 完全入力可否
			bool completeInput = this.Validate();
			// Out-of-range input blocks saving entirely; nothing is written.
			if (!completeInput)
			{
				MessageBox.Show(this, Resources.Msg_ErrIllegalInputValues, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			try
			{
				// 保存ファイルパス存在チェック
				if (string.IsNullOrEmpty(this.FilePath))
				{
					// 新規ファイル名保存
					this.saveAsDataFile(null);
				}
				else
				{
					// 保存確認
					var res = MessageManager.Show(this, "MSG_C102", this.Text);
					// Only an OK answer to the overwrite confirmation proceeds.
					if (res != DialogResult.OK)
					{
						return;
					}

					// 現在状態で保存
					this.saveDataFile(this.FilePath);
					// After overwriting, ProjectFileInfo is cleared and the title is rebuilt from
					// the new state.
					this.ProjectFileInfo = null;

					// フォームタイトルの更新
					this.Text = this.GetFormTitle();
				}
			}
			catch (Exception ex)
			{
				this.showErrorMessage(ex);
			}
		}

		/// <summary>名前を付けて保存するメニュー クリック時に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void dTopMenu_FileSaveAs_Click(object sender, EventArgs e)
		{
			// 完全入力可否
			bool completeInput = this.Validate();
			// Unlike Save, Save As runs no external-change check, because it writes to a
			// user-chosen file.
			if (!completeInput)
			{
				MessageBox.Show(this, Resources.Msg_ErrIllegalInputValues, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			try
			{
				// 名前を付けて保存
				this.saveAsDataFile(this.FilePath);
				this.ProjectFileInfo = null;

				// フォームタイトルの更新
				this.Text = this.GetFormTitle();
			}
			catch (Exception ex)
			{
				this.showErrorMessage(ex);
			}
		}

		/// <summary>プロジェクト内のパラメータ機能編集ファイルクリック時に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void dTopMenu_FileDataFile_Click(object sender, EventArgs e)
		{
			// 編集内容が存在すれば破棄確認
			bool isValidated = true;
			// Same validate, save and discard flow as File > Open.
			if (this.OpenKBN == FrmSS00101.OPEN_KBN.FILE)
			{
				isValidated = this.Validate();
			}

			if (isValidated)
			{
				// 編集入力内容有無
				if ((this.OpenKBN == FrmSS00101.OPEN_KBN.FILE) && this.existsModifiedParameter())
				{
					// 保存確認
					DialogResult idResponse = MessageManager.Show(this, "MSG_Q101", this.Text, Resources.FuncTitle_FuncParamEdit);
					switch (idResponse)
					{
						case DialogResult.Yes:
							try
							{
								this.saveDataFile(this.FilePath);
							}
							catch (Exception ex)
							{
								this.showErrorMessage(ex);
								return;
							}

							this.applyInputValue();
							break;
						case DialogResult.Cancel:
							return;
					}
				}
			}
			else
			{
				// 入力内容破棄確認
				DialogResult res = MessageBox.Show(this, Resources.Msg_ConfirmDestroyInputValues, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (res != DialogResult.Yes)
				{
					return;
				}
			}

			// ファイルパスを取得
			ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
			DataFileInfo fileInfo = (DataFileInfo)menuItem.Tag;
			// Project files live in the temporary folder for parameter files of the file's own
			// axis, combined with the stored file name.
			string filePath = Path.Combine(this.GetTempFilePath(SystemConstant.FILE_KBN.Parameter, fileInfo.Axis), fileInfo.FILE_NAME);

			try
			{
				// Same branching as loadAsDataFile: a form already bound to an amplifier or a file
				// opens a new form. An empty FILE-mode form loads the file itself.
				if ((this.OpenKBN == FrmSS00101.OPEN_KBN.AMP)
					|| (!String.IsNullOrEmpty(this.FilePath)))
				{
					// アンプモードまたはファイルモードで開いていればそのまま開く。
					this.openDataFileForm(filePath, fileInfo);
				}
				else
				{
					// ファイルモードで軸選択せずに開いている場合は、現在のフォームでプロジェクトのファイルを開く。
					this.loadRefreshDataFile(filePath, false);
					// Set only after the load succeeds; on failure clearData has already set
					// ProjectFileInfo to null.
					this.ProjectFileInfo = fileInfo;
				}
			}
			catch (Exception ex)
			{
				this.showErrorMessage(ex);
			}
		}

		/// <summary>プロジェクトの編集ファイルに登録するメニュー クリック時に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		/// <remarks>プロジェクトが登録されていない場合は先にプロジェクトに登録する必要があります。</remarks>
		private void dTopMenu_FileAddToProject_Click(object sender, EventArgs e)
		{
			// プロジェクト次ファイル名取得
			string newNextFile = this.GetNextFileName(SystemConstant.FILE_KBN.Parameter);

			// Saving also moves FilePath to the new project file name, and the file is registered
			// only if the save succeeded.
			try
			{
				this.saveDataFile(newNextFile);
			}
			catch (Exception ex)
			{
				this.showErrorMessage(ex);
				return;
			}

			this.AddProjectFile(SystemConstant.FILE_KBN.Parameter, newNextFile);
			// Commits the saved inputs so the form no longer reports unsaved edits.
			this.applyInputValue();
		}

		/// <summary>閉じるメニュー クリック時に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void dTopMenu_FileClose_Click(object sender, EventArgs e)
		{
			// Closing goes through OnFormClosing, so the save prompt still applies.
			this.Close();
		}

		#endregion

		#region アンプメニューイベント

		/// <summary>全体情報更新メニュー/全体情報更新ツールバー[アンプ読込]ボタンクリック時に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void dTopMenu_AmpRead_Click(object sender, EventArgs e)
		{
			// 完全入力可否
			bool completeInput = this.Validate();
			// Invalid input cannot be written to the amplifier, so the user either discards it or
			// cancels the read.
			if (!completeInput)
			{
				// 入力内容破棄確認
				DialogResult res = MessageBox.Show(this, Resources.Msg_ConfirmDestroyInputValues, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (res != DialogResult.Yes)
				{
					return;
				}
			}

			// 編集内容が存在すれば破棄確認
			bool existsModified = this.existsModifiedParameter();
			// Before asking about pending edits, an external amplifier change is offered first;
			// accepting that reload already refreshed the data, so the read stops there.
			if (existsModified)
			{
				bool memoryUpdate = this.confirmAmpMemoryUpdateReload();
				if (memoryUpdate)
				{
					return;
				}

				// Yes writes the pending edits to the amplifier before reading, and a write error
				// aborts the read; No discards them; Cancel keeps them.
				DialogResult idResponse = MessageManager.Show(this, "MSG_02000_Q001", this.Text, Resources.FuncTitle_FuncParamEdit);
				switch (idResponse)
				{
					case DialogResult.Yes:
						try
						{
							this.saveAmpData(false);
						}
						catch (Exception ex1)
						{
							this.showErrorMessage(ex1);
							return;
						}
						break;
					case DialogResult.Cancel:
						return;
				}
			}

			try
			{
				// false re-reads every row, and loadAmpData also clears every row's pending input.
				this.loadRefreshAmpData(false);
			}
			catch (Exception ex)
			{
				this.showErrorMessage(ex);
			}
		}

		/// <summary>アンプ更新メニュー/アンプ更新ツールバー[アンプ書込]ボタンクリック時に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void dTopMenu_AmpWrite_Click(object sender, EventArgs e)
		{
			// 完全入力可否
			bool completeInput = this.Validate();
			// Invalid input is never sent to the amplifier.
			if (!completeInput)
			{
				MessageBox.Show(this, Resources.Msg_ErrIllegalInputValues, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// アンプメモリ更新可否
			bool memoryUpdate = this.confirmAmpMemoryUpdateReload();
			// If the amplifier changed externally and the user reloaded, the write is abandoned
			// because the edits were just replaced.
			if (memoryUpdate)
			{
				return;
			}

			try
			{
				// true makes saveAmpData re-read the written rows afterwards, so the screen shows
				// what the amplifier now holds.
				this.saveAmpData(true);
			}
			catch (Exception ex)
			{
				this.showErrorMessage(ex);
			}
		}

		#endregion

		#region ヘルプメニューイベント

		/// <summary>機能別取説メニュークリック時に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
		{
			try
			{
				// Failures opening the manual are logged and shown as a generic message rather
				// than as the exception text.
				WebManager.Instance.Exce_HelpPage(this, CalvaVik.SetupSystem.SS00510.Properties.Resources_OperatingManual.Manual_FunctionalParameter);
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show(this, "MSG_E000", this.Text);
			}
		}

		#endregion

		#region ツリーイベント

		/// <summary>選択処理前に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void dFunctionTree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Mouse clicks on nodes without a FuncPanelBase tag are cancelled; keyboard and
			// programmatic selection are not filtered, and AfterSelect handles those nodes by
			// changing only the highlight.
			if (e.Node == null)
			{
				return;
			}

			// マウス操作以外ではフォーカスが移動できないため選択不可
			if (e.Action == TreeViewAction.ByMouse)
			{
				FuncPanelBase tag = e.Node.Tag as FuncPanelBase;
				e.Cancel = (tag == null);
			}
		}

		/// <summary>選択が変更された後に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void dFunctionTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// 前回選択ノードを初期色に戻す
			if (this.selectedTreeNode != null)
			{
				// The highlight is drawn manually through BackColor, so the previous node must be
				// restored first.
				this.selectedTreeNode.BackColor = this.TreeNodeDefaultBackColor;
				this.selectedTreeNode = null;
			}

			if (e.Node == null)
			{
				return;
			}

			// 選択中ノードを強調する
			this.selectedTreeNode = e.Node;
			this.selectedTreeNode.BackColor = this.TreeNodeSelectedBackColor;
			// A node without a panel is highlighted but leaves the current panel in place.
			FuncPanelBase tag = e.Node.Tag as FuncPanelBase;
			if (tag == null)
			{
				return;
			}

			using (new RedrawSuppressor(this.dMainContainer))
			{
				using (new LayoutSuspender(this.dMainContainer))
				{
					// 前回入力フレームを退場
					foreach (FuncPanelBase ctrl in this.dMainContainer.Controls.OfType<FuncPanelBase>())
					{
						this.unhandleSurfaceClick(ctrl);
						ctrl.LeaveEditor();
					}

					// フレームを開放し直前ノードフレームを配置
					this.dMainContainer.Controls.Clear();
					// The scroll offset is reset so the new panel, placed at the origin, is shown
					// from its top-left corner.
					this.dMainContainer.AutoScrollPosition = new System.Drawing.Point(0, 0);
					tag.Location = new Point(0, 0);

					// 編集開始処理
					tag.EnterEditor();

					this.dMainContainer.Controls.Add(tag);

					this.handleSurfaceClick(tag);
				}
			}
		}

		#endregion

		#region 読み込みスレッドイベント

		/// <summary>アンプから読み込んだ情報を画面に反映します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">変更時に発生するイベント</param>
		private void CommunicationManager_MemoryWritten(object sender, CommunicationThreadManager.MemoryWrittenEventArgs e)
		{
			// 自軸への書込みかどうか
			if ((this.Axis == null) || (this.AxisNo != e.Request.Axis))
			{
				return;
			}

			// 監視対象のメモリ領域への書込みかどうか
			bool isRelativeArea =
				!ApplicationSettingsManager.Instance.MemoryWriteWatchFilter
				|| e.IsAreaWritten(this.Axis.MemoryNvRamAddress, this.Axis.MemoryNvRamSize);

			if (isRelativeArea)
			{
				// Only sets a flag. The prompt comes later from confirmAmpMemoryUpdateReload on
				// activation or from canFormClose, and both clear the flag.
				this.memoryWritten = true;
			}
		}

		#endregion

		#region パラメータデータイベント

		/// <summary>パラメーター情報　行更新時に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void TBL_ParameterInfo_TBL_ParameterInfoRowChanged(object sender, DSParameter.TBL_ParameterInfoRowChangeEvent e)
		{
			// Only in-place changes are forwarded, and each panel decides through RefreshParameter
			// whether the row concerns it. This handler is detached during bulk reads and file
			// swaps.
			if (e.Action == DataRowAction.Change)
			{
				// 変更された行を各編集パネルに反映
				this.funcEditModelSelector.ProcessRecurseEditNode(
					this.funcEditModelSelector.RootEditNode
					, (editNode) =>
					{
						if (editNode.EditPanel != null)
						{
							editNode.EditPanel.RefreshParameter(e.Row);
						}
						return true;
					}
				);
			}
		}

		#endregion

		#region サーフェイスイベント

		/// <summary>クリックすると入力を終了フォーカスが外れるためのイベントの追加を行います。</summary>
		/// <param name="baseCtrl">親コントロール</param>
		private void handleSurfaceClick(Control baseCtrl)
		{
			// Clicks on passive surfaces anywhere inside the panel (labels, line labels, group
			// boxes, pictures, panels, user controls) validate the focused input and move focus
			// away, which ends the edit.
			Action<Control> action = (ctrl) =>
			{
				if (ctrl is Label
					|| ctrl is StraightLineLabel
					|| ctrl is GroupBox
					|| ctrl is PictureBox
					|| ctrl is Panel
					|| ctrl is UserControl)
				{
					ctrl.Click += new EventHandler(surfaceClickedAction);
				}
			};
			baseCtrl.ApplyDescendant(action);
		}

		/// <summary>クリックすると入力を終了フォーカスが外れるためのイベントの解放を行います。</summary>
		/// <param name="baseCtrl">親コントロール</param>
		private void unhandleSurfaceClick(Control baseCtrl)
		{
			Action<Control> action = (ctrl) =>
			{
				// Removal is applied to every descendant regardless of type; removing a handler
				// that was never attached does nothing.
				ctrl.Click -= new EventHandler(surfaceClickedAction);
			};
			baseCtrl.ApplyDescendant(action);
		}

		/// <summary>クリックすると入力を終了フォーカスが外れるためのイベントです。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void surfaceClickedAction(object sender, EventArgs e)
		{
			// 編集入力値検証
			bool isValidated = this.Validate(true);
			// Focus leaves only when validation succeeds, so an invalid entry keeps focus.
			if (isValidated)
			{
				this.dMainContainer.Focus();
			}
		}

		#endregion

		#region 復元イベント

		/// <summary>バックアップ処理終了時に発生します。</summary>
		/// <param name="sender">Disposed 済みの場合は null</param>
		/// <param name="e">イベントデータ</param>
		private void BackupRecover_RunEnd(object sender, EventArgs e)
		{
			// A disposed form only detaches itself from the sender, so the backup form stops
			// calling it.
			if (this.IsDisposed)
			{
				FrmSS02052 sender2 = (FrmSS02052)sender;
				sender2.RunEnd -= this.BackupRecover_RunEnd;
				return;
			}

			// BeginInvoke runs the reload on this form's UI thread after the current event
			// returns, and errors are shown rather than thrown back to the backup form.
			this.BeginInvoke(
				(MethodInvoker)delegate
				{
					try
					{
						this.loadRefreshAmpData(false);
					}
					catch (Exception ex)
					{
						this.showErrorMessage(ex);
					}
				}
			);
		}

		#endregion

		#region 比較イベント

		/// <summary>比較対象指定の事前検査時に発生します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント データ</param>
		private void ParamCompare_TargetValidating(object sender, FrmCompareSelector.TargetValidatingEventArgs e)
		{
			// Already-cancelled requests and disposed forms are left alone.
			if (this.IsDisposed)
			{
				return;
			}

			if (e.Cancel)
			{
				return;
			}

			// In AMP mode a comparison is refused when either target is this form's own axis.
			if ((this.OpenKBN == FrmSS00101.OPEN_KBN.AMP) && (this.Axis != null))
			{
				e.Cancel = ((e.Target1.Type == FrmCompareSelector.TargetValidatingEventArgs.TargetType.Axis) && (e.Target1.Identify == this.Axis.AxisNo))
						|| ((e.Target2.Type == FrmCompareSelector.TargetValidatingEventArgs.TargetType.Axis) && (e.Target2.Identify == this.Axis.AxisNo));
			}
		}

		#endregion

		#region データアクセス

		/// <summary>読み込んだアンプデータをAxisに反映します。</summary>
		/// <param name="reloadChanges">データを再点検するかどうか</param>
		private void loadAmpData(bool reloadChanges)
		{
			// Reads current amplifier values into NowValue for either every row or, when
			// reloadChanges is true, only rows whose input differs from the current value.
			DSParameter.TBL_ParameterInfoDataTable paramInfoT = this.paramEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
			MotorFileManager motorFile = this.paramEditInfo.MotorFile;

			// An empty filter selects every row; the address sort is required by makeReadCommand's
			// adjacency checks.
			string queryFilter = string.Empty;
			if (reloadChanges)
			{
				queryFilter = this.getModifiedFilter(paramInfoT);
			}
			TBL_ParameterInfoRow[] selectedRows
				= (TBL_ParameterInfoRow[])paramInfoT.Select(queryFilter, paramInfoT.AddressColumn.ColumnName + " ASC");

			TBL_ParameterInfoRow[] motorRows = new TBL_ParameterInfoRow[] { };
			// A pending motor file also re-reads the motor block: rows with a parameter code in
			// [start, start + rowCount * 2). For example, 10 rows at 0x1000 cover 0x1000 to
			// 0x1013.
			if (reloadChanges && (motorFile != null))
			{
				ApplicationAddressInfoManager.AppAddrItem key = this.funcEditModelSelector.GetAddrItemMotorParamStart();
				ApplicationAddressInfoManager.AppAddrInfo addrInfo 
					= this.paramEditInfo.AddressInfo.GetValue(key);
				if (addrInfo != null)
				{
					int addrStart = addrInfo.Address;
					int addrEnd = addrStart + motorFile.DSMotorFile.TBL_MotorFile.Count * MotorParamSize;
					string motorFilter = String.Format(
						"({0} IS NOT NULL) and ({1} <= {2}) and ({2} < {3})"
						, paramInfoT.ParameterCodeColumn.ColumnName
						, paramInfoT.AddressColumn.ColumnName
						, addrStart, addrEnd
					);
					motorRows = (TBL_ParameterInfoRow[])paramInfoT.Select(motorFilter, paramInfoT.AddressColumn.ColumnName + " ASC");
				}
			}

			int allRowsCount = selectedRows.Length + motorRows.Length;
			// Nothing to read returns before the row-changed handler or memoryWritten are touched.
			if (allRowsCount <= 0)
			{
				return;
			}

			try
			{
				// Panels are not refreshed per row during the bulk read; the table's load silencer
				// covers the same span.
				this.unhandleParameterTableChanged();

				using (new DataTableLoadingSilencer(paramInfoT))
				using (new CursorChanger(this, Cursors.WaitCursor))
				{
					using (FrmProcessBar frmProgress = new FrmProcessBar())
					{
						// (開始処理) ---------
						frmProgress.Text = ApplicationResourceManager.GetString("SS02000_010");
						// 5% headroom is added, so 200 rows gives a maximum of 210; the final
						// notification accounts for the display-column step.
						frmProgress.MaxValue = (int)(allRowsCount * 1.05);
						frmProgress.Show(this);
						//---------------------
						int progressBase = 0;
						// Progress is reported as rows done within the current batch plus
						// progressBase; the bar is set one step higher first whenever the value is
						// still below the maximum.
						ProgressCallback reseponseNotifier = progress =>
						{
							int progressValue = progressBase + progress;
							if (progressValue < frmProgress.MaxValue)
							{
								frmProgress.Value = progressValue + 1;
							}
							frmProgress.Value = progressValue;
						};
						// メインループ --
						this.readParameters(selectedRows, reseponseNotifier);
						// Motor rows continue from where the selected rows ended on the bar.
						progressBase = selectedRows.Length;
						this.readParameters(motorRows, reseponseNotifier);
						//----------------

						// (終了処理) ---------
						try
						{
							// Display columns are rebuilt only for rows that were read.
							IEnumerable<TBL_ParameterInfoRow> parameterRowsChained = selectedRows.Concat(motorRows);
							foreach (DSParameter.TBL_ParameterInfoRow paramRow in parameterRowsChained)
							{
								this.paramEditInfo.ParameterTable.EditRowDisplayColumn(paramRow);
							}
							// Pending input is cleared on every row, not just the re-read ones, so
							// any read discards all unsaved edits.
							foreach (DataRow paramRow in paramInfoT.Rows)
							{
								paramRow[paramInfoT.InputValueColumn] = DBNull.Value;
								paramRow[paramInfoT.InputValueDisplayStringColumn] = DBNull.Value;
							}
							reseponseNotifier(frmProgress.MaxValue); // 補正重み
						}
						catch (Exception e)
						{
							throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"), e);
						}
						//---------------------
					}
				}
			}
			finally
			{
				// A completed or failed read both reset memoryWritten and reattach the row
				// handler, so a failure does not leave panels deaf to changes.
				this.memoryWritten = false;
				this.handleParameterTableChanged();
			}
		}

		/// <summary>DBにあるアドレスからデータを取得します。</summary>
		/// <param name="paramRows">パラメータ情報</param>
		/// <param name="progressNotifier">進捗通知</param>
		/// <seealso cref="T:CalvaVik.SetupSystem.SS02000.FrmParamFuncEdit.ProgressCallback"/>
		private void readParameters(TBL_ParameterInfoRow[] paramRows, ProgressCallback progressNotifier)
		{
			// The loop variable is advanced by makeReadCommand through ref, by one burst at a
			// time; the burst's first index is kept for storing the response.
			for (int i = 0; i < paramRows.Length; )
			{
				//連続読み出しするために、はじめの行の番号を記憶しておく	
				int paramStartRowIndex = i;

				RequestProcess request = new RequestProcess(this.paramEditInfo.AxisNo);
				string sendCommand = this.makeReadCommand(paramRows, ref i);
				// makeReadCommand returns null only once the rows are used up.
				if (String.IsNullOrEmpty(sendCommand))
				{
					// データなし
					return;
				}
				request.SendService.Add(sendCommand);

				this.Send(request);
				// Any communication failure aborts the rest of the read with the communication
				// error message.
				if (request.Result != CommunicationResult.Success)
				{
					string message = CommunicationThreadManager.GetComErrorMessage(request);
					throw new SetupApplicationException(message);
				}
				this.storeReceiveData(paramRows, paramStartRowIndex, request.RecvService[0]);

				// 更新
				if (progressNotifier != null)
				{
					// The notifier receives the count of rows consumed so far.
					progressNotifier(i);
				}
			}
		}

		/// <summary>アンプに送る読み込みコマンドを作ります。</summary>
		/// <param name="paramRows">パラメータ情報</param>
		/// <param name="index">処理中のパラメータ情報インデックス</param>
		/// <returns>設定のレスポンス</returns>
		private string makeReadCommand(TBL_ParameterInfoRow[] paramRows, ref int index)
		{
			// Builds one read command from the row at index onward and leaves index on the first
			// row not covered. Rows at the same address are skipped without being counted. The
			// next distinct address must have the same size and follow directly, up to 8
			// addresses.
			if (paramRows.Length <= index)
			{
				return null;
			}

			// 連続読み出しをするための初期設定
			TBL_ParameterInfoRow row = paramRows[index];
			int rowAddress = paramRows[index].Address;
			byte rowSize = byte.Parse(paramRows[index].DataLen);
			// Rows of type code "30" are never merged with neighbours.
			bool typeCodeFiltered = !row.IsDataTypeCodeNull() && row.DataTypeCode == "30";	//30は文字列
			index++;

			// Command!!!!
			if (typeCodeFiltered)
			{
				// 文字列のアドレス通信は個別に行う
				string command
					= AddressParameterReadService.CreateSendServiceString(rowAddress.ToString("X6"), 0x01, rowSize);
				return command;
			}
			byte rowCount = 1;
			int rowNextAddress = rowAddress;
			while (index < paramRows.Length && rowCount < MaxBurstReadCount)
			{
				// シフト先のアドレスを確認
				TBL_ParameterInfoRow target = paramRows[index];
				int targetAddress = target.Address;
				// Example: size-2 rows at 0x100, 0x102, 0x102, 0x104 become one command of count
				// 3, and index advances past all four rows.
				if (targetAddress != rowNextAddress)
				{
					byte targetSize = byte.Parse(target.DataLen);
					// A different size or a gap, such as 0x108 after 0x104, stops the burst and
					// leaves index on that row for the next command.
					if (rowSize != targetSize || rowNextAddress + rowSize != targetAddress)
					{

						// データサイズが違う
						// データが連続しない
						// -> これ以上連続できない
						break;
					}
					rowNextAddress = targetAddress;
					rowCount++;
				}
				index++;
			}
			// Command!!!!
			string command2
				= AddressParameterReadService.CreateSendServiceString(rowAddress.ToString("X6"), rowSize, rowCount);
			return command2;
		}

		/// <summary>読込んだ値をパラメーター情報テーブルに入れる。</summary>
		/// <param name="paramRows">パラメータ情報</param>
		/// <param name="index">処理中のパラメータ情報インデックス</param>
		/// <param name="recvData">応答電文</param>
		private void storeReceiveData(TBL_ParameterInfoRow[] paramRows, int index, string recvData)
		{
			// Fills NowValue for rows starting at index from one response. Parsed element 0 is
			// skipped, and each later element goes to every consecutive row at the current address
			// before the address advances by rowSize.
			int paramStartRowIndex = index;

			int rowAddress = paramRows[paramStartRowIndex].Address;
			byte rowSize = byte.Parse(paramRows[paramStartRowIndex].DataLen);
			string[] recvs = AddressParameterReadService.ParseRecieveData(rowSize, recvData);
			int addrNow = rowAddress;
			for (int iRecv = 1; iRecv < recvs.Length; iRecv++)
			{
				string recv = recvs[iRecv];
				//すでに、DBに登録されているデータベクタに状態変数値を挿入する
				while (index < paramRows.Length && paramRows[index].Address == addrNow)
				{
					paramRows[index].NowValue = recv;
					index++;
				}
				//アドレスカウンタを更新
				addrNow += rowSize;
			}
		}

		/// <summary>各ゲインと、読み込んだアンプデータをファイルに保存します。</summary>
		/// <param name="reloadChanges">データを再点検するかどうか</param>
		private void saveAmpData(bool reloadChanges)
		{
			// Only modified rows are written, sorted by address.
			DSParameter.TBL_ParameterInfoDataTable paramInfoT = this.paramEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
			MotorFileManager motorFile = this.paramEditInfo.MotorFile;
			string queryFilter = this.getModifiedFilter(paramInfoT);
			TBL_ParameterInfoRow[] paramRows =
				(TBL_ParameterInfoRow[])paramInfoT.Select(queryFilter, paramInfoT.AddressColumn.ColumnName + " ASC");
			int paramRowsLength = paramRows.Length;

			ApplicationAddressInfoManager.AppAddrItem key = this.funcEditModelSelector.GetAddrItemMotorParamStart();
			ApplicationAddressInfoManager.AppAddrInfo addrInfo 
				= this.paramEditInfo.AddressInfo.GetValue(key);
			// Motor rows count toward the total only when a motor file is pending and the model
			// defines a motor start address.
			if ((motorFile != null) && (addrInfo != null))
			{
				paramRowsLength += motorFile.DSMotorFile.TBL_MotorFile.Count;
			}

			// With nothing modified, nothing is sent and no reload happens.
			if (paramRowsLength <= 0)
			{
				return;
			}

			// The silencer detaches this form's MemoryWritten handler while writing, so its own
			// writes are not reported back as external changes, and reattaches it on dispose.
			using (new CursorChanger(this, Cursors.WaitCursor))
			using (new MemoryWriteSilenser(this))
			{
				using (FrmProcessBar frmProgress = new FrmProcessBar())
				{
					// (開始処理) ---------
					frmProgress.Text = ApplicationResourceManager.GetString("SS02000_011");
					frmProgress.MaxValue = paramRowsLength;
					frmProgress.Show(this);
					//---------------------
					int progressBase = 0;
					ProgressCallback reseponseNotifier = progress =>
					{
						int progressValue = progressBase + progress;
						if (progressValue < frmProgress.MaxValue)
						{
							frmProgress.Value = progressValue + 1;
						}
						frmProgress.Value = progressValue;
					};

					// メインループ -------
					this.writerParameters(paramRows, reseponseNotifier);

					if ((motorFile != null) && (addrInfo != null))
					{
						progressBase = paramRows.Length;
						this.writerParameters(motorFile, reseponseNotifier);
					}
					//---------------------
				}

				// The reload runs while MotorFile is still set, so the motor block is re-read as
				// well. MotorFile is cleared only afterwards.
				if (reloadChanges)
				{
					this.loadRefreshAmpData(true);
				}

				// モータパラメータ情報をクリア
				this.paramEditInfo.MotorFile = null;
			}
		}

		/// <summary>DBにあるアドレスにデータを設定します。</summary>
		/// <param name="paramRows">パラメータ情報</param>
		/// <param name="progressNotifier">進捗通知</param>
		/// <seealso cref="T:CalvaVik.SetupSystem.SS02000.FrmParamFuncEdit.ProgressCallback"/>
		private void writerParameters(TBL_ParameterInfoRow[] paramRows, ProgressCallback progressNotifier)
		{
			//パラメータ書込み
			int i = 0;
			// Rows are sorted by address, so rows sharing an address are adjacent; only the first
			// of them is sent, with its InputValue, and the rest only advance progress.
			int beforeOfAddress = -1;
			foreach (TBL_ParameterInfoRow row in paramRows)
			{
				int address = row.Address;

				if (address != beforeOfAddress)
				{
					byte targetSize = byte.Parse(row.DataLen);

					RequestProcess request = new RequestProcess(this.paramEditInfo.AxisNo);
					// The address is sent as six hex digits with the row's byte length and the raw
					// input value.
					string sendCommand = AddressParameterWriteService.CreateSendServiceString(address.ToString("X6"), targetSize, row.InputValue);
					request.SendService.Add(sendCommand);

					this.Send(request);
					// The first failed write throws, and rows after it are not written.
					if (request.Result != CommunicationResult.Success)
					{
						string message = CommunicationThreadManager.GetComErrorMessage(request);
						throw new SetupApplicationException(message);
					}
					beforeOfAddress = address;
				}

				//表示ゲインのデータベース更新
				i++;

				// 更新
				if (progressNotifier != null)
				{
					progressNotifier(i);
				}
			}
		}

		/// <summary>モータパラメータをアンプに設定します</summary>
		/// <param name="motorFile">モータファイルマネージャ</param>
		/// <param name="progressNotifier">デリゲート</param>
		private void writerParameters(MotorFileManager motorFile, ProgressCallback progressNotifier)
		{
			// アドレス取得
			ApplicationAddressInfoManager.AppAddrItem key = this.funcEditModelSelector.GetAddrItemMotorParamStart();
			// Callers check that this address info exists before calling.
			ApplicationAddressInfoManager.AppAddrInfo addrInfo 
				= this.paramEditInfo.AddressInfo.GetValue(key);
			// Motor rows are written in ID order, matching the layout storeMotorParameter assumes.
			DSMotorFile.TBL_MotorFileRow[] motorRows
				= (DSMotorFile.TBL_MotorFileRow[])motorFile.DSMotorFile.TBL_MotorFile.Select(string.Empty, motorFile.DSMotorFile.TBL_MotorFile.IDColumn.ColumnName + " ASC");

			//モータパラメータ書込み
			int i = 0;
			int address = addrInfo.Address;
			foreach (DSMotorFile.TBL_MotorFileRow row in motorRows)
			{
				// 書込み
				RequestProcess request = new RequestProcess(this.paramEditInfo.AxisNo);
				// Each value is written as 2 bytes at consecutive addresses, so with a start of
				// 0x2000 the third row goes to 0x2004.
				string sendCommand = AddressParameterWriteService.CreateSendServiceString(address.ToString("X6"), 0x02, row.Value);
				request.SendService.Add(sendCommand);

				this.Send(request);
				if (request.Result != CommunicationResult.Success)
				{
					string message = CommunicationThreadManager.GetComErrorMessage(request);
					throw new SetupApplicationException(message);
				}
				address += MotorParamSize;    // WORD型

				//表示ゲインのデータベース更新
				i++;

				// 更新
				if (progressNotifier != null)
				{
					progressNotifier(i);
				}
			}
		}

		/// <summary>名前を付けて保存してあるデータを取得します。</summary>
		/// <param name="currentPath">表示中のファイルパス</param>
		private void loadAsDataFile(string currentPath)
		{
			// 開くファイル選択
			string openFile = null;
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.AddExtension = true;
				ofd.CheckFileExists = true;
				ofd.CheckPathExists = true;
				ofd.Filter = CommonUtil.MakeFileFilter(new SystemConstant.FILE_KBN[] { SystemConstant.FILE_KBN.Parameter, SystemConstant.FILE_KBN.All });
				// Offers parameter files and all files; the dialog rejects missing files and
				// paths.
				ofd.FilterIndex = 0;
				ofd.Multiselect = false;
				ofd.RestoreDirectory = true;
				ofd.ValidateNames = true;
				// A known path seeds the dialog's starting folder and name.
				if (!string.IsNullOrEmpty(currentPath))
				{
					ofd.InitialDirectory = Path.GetDirectoryName(this.FilePath);
					ofd.FileName = Path.GetFileName(this.FilePath);
				}
				DialogResult res = ofd.ShowDialog(this);
				if (res == DialogResult.OK)
				{
					openFile = ofd.FileName;
				}
			}

			// Cancelling the dialog leaves the form untouched.
			if (string.IsNullOrEmpty(openFile))
			{
				return;
			}

			// Same rule as the project-file menu: a form that already holds an amplifier or a file
			// opens a new form instead of replacing its own data.
			if ((this.OpenKBN == FrmSS00101.OPEN_KBN.AMP) || (!String.IsNullOrEmpty(this.FilePath)))
			{
				// アンプモードまたはファイルモードで開いていればそのまま開く。
				this.openDataFileForm(openFile, null);
			}
			else
			{
				// ファイルモードで軸選択せずに開いている場合は、現在のフォームでプロジェクトのファイルを開く。
				this.loadRefreshDataFile(openFile, false);
			}
		}

		/// <summary>オープンファイルデータを取得します。</summary>
		/// <param name="filePath">対象ファイルパス</param>
		/// <param name="isReload">再読込かどうか</param>
		private void loadDataFile(string filePath, bool isReload)
		{
			using (new CursorChanger(this, Cursors.WaitCursor))
			using (FrmProcessBar frmProgress = new FrmProcessBar())
			using (ParameterFileManager pFile = new ParameterFileManager())
			{
				// 形式が不正な場合はMessageManageraで形式が異なる旨の例外が返ってくる
				frmProgress.Text = ApplicationResourceManager.GetString("SS02000_010");
				frmProgress.Show(this);
				// The file is opened twice, first to count lines for the progress bar and then
				// again to read the header; LoadFileInfo returns the number of header lines
				// consumed.
				pFile.Open(filePath, true);

				int lines = pFile.GetFileLineCount();
				pFile.Close();

				pFile.Open(filePath, true);
				int startLines = pFile.LoadFileInfo();

				DSAmpInfo appParam = new DSAmpInfo();
				// The first and second 4-character halves of AmpID select the amplifier record; an
				// AmpID shorter than 8 characters makes Substring throw.
				appParam.LoadTBL_010_Amp(pFile.AmpID.Substring(0, 4), pFile.AmpID.Substring(4, 4));
				// An unknown amplifier stops the load with a warning exception.
				if (appParam.TBL_010_Amp.Count <= 0)
				{
					throw new SetupApplicationException(MessageManager.GetMessage("MSG_W501"));
				}

				DSAmpInfo.TBL_010_AmpDataTable appAmpT = appParam.TBL_010_Amp;
				String patCode = appAmpT[0][appAmpT.PatternCodeColumn].ToString();
				string ampId = pFile.AmpID;
				string softValue = ampId.Substring(0, 4).TrimEnd();
				string moduleValue = ampId.Substring(4, 4).TrimEnd();
				int eepromFrom = int.Parse(appAmpT[0].EEPROMFrom, NumberStyles.HexNumber);
				int eepromTo = int.Parse(appAmpT[0].EEPROMTo, NumberStyles.HexNumber);
				// The table uses the file's variable decimal settings, not an axis's, so values
				// display as they were saved.
				ParameterTable parameterTbl = new ParameterTable(
					patCode
					, ampId
					, eepromFrom
					, eepromTo
					, ApplicationSettingsManager.Instance.DbLanguageCode
					, pFile.VariableDecimal1Point
					, pFile.VariableDecimal1Unit
					, pFile.VariableDecimal2Point
					, pFile.VariableDecimal2Unit
				);
				parameterTbl.Load();

				// Only rows with a parameter code count toward the progress maximum.
				string noDisplay = parameterTbl.DSParameter.TBL_ParameterInfo.ParameterCodeColumn.ColumnName + " IS NOT NULL";
				DataRow[] paramRows = parameterTbl.DSParameter.TBL_ParameterInfo.Select(noDisplay);
				// The maximum is file lines plus those rows, and the bar starts at the header
				// lines already read.
				frmProgress.MaxValue = lines;
				frmProgress.MaxValue += paramRows.Length;
				frmProgress.Value = startLines;

				// Reads the remaining lines, total minus header, into the parameter dataset.
				pFile.LoadParameter(frmProgress, lines - startLines, parameterTbl.DSParameter, startLines);

				try
				{
					// A display-column failure is wrapped in a setup exception so showErrorMessage
					// shows it as a warning.
					parameterTbl.EditRowDisplayColumn(frmProgress, frmProgress.MaxValue);
				}
				catch (Exception e1)
				{
					throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"), e1);
				}

				ParamFuncEditInfo paramEditInfo = new ParamFuncEditInfo();
				paramEditInfo.AxisNo = byte.Parse(pFile.Axis, NumberStyles.HexNumber);
				paramEditInfo.AxisName = pFile.Name;
				paramEditInfo.AmpModel = pFile.AmpType;
				paramEditInfo.MotorModel = pFile.MotorType;

				paramEditInfo.AmpID = ampId;
				paramEditInfo.PatternCode = patCode;
				paramEditInfo.AmpSoftVer = pFile.SoftVersion;
				paramEditInfo.AmpModuleVer = pFile.ModuleVersion;

				paramEditInfo.VarNum1DecimalPlaces = pFile.VariableDecimal1Point;
				paramEditInfo.VarNum1Unit = pFile.VariableDecimal1Unit;
				paramEditInfo.VarNum2DecimalPlaces = pFile.VariableDecimal2Point;
				paramEditInfo.VarNum2Unit = pFile.VariableDecimal2Unit;

				paramEditInfo.IsReadOnly = false;

				paramEditInfo.ParameterTable = parameterTbl;
				paramEditInfo.AmpInfoTable = appAmpT;

				// When false, the selector and address info are rebuilt for this amplifier; when
				// true, the current ones are kept.
				if (isReload)
				{
					// リロード時はアプリケーションアドレス情報は同じものを使い回す。
					// 機能設定では他軸をアンプから取得したいことがあるため、仮に他の軸でリロードが走っても同じメモリ空間から取得できるようにする。
					// リロードのたびにアドレス取得に行くとファイルモードの場合に問題が出そうなため、
					// 読込みのたびにはアドレス取得に行かないようにする。
					paramEditInfo.AmpAddressTable = this.paramEditInfo.AmpAddressTable;
					paramEditInfo.AddressInfo = this.paramEditInfo.AddressInfo;
					paramEditInfo.TableItemManager = this.paramEditInfo.TableItemManager;
				}
				else
				{
					appParam.LoadTBL_500_SetupApplicationAddress(
						patCode, softValue, moduleValue
						, pFile.VariableDecimal1Point, pFile.VariableDecimal1Unit
						, pFile.VariableDecimal2Point, pFile.VariableDecimal2Unit
					);

					// Amplifiers with safety-module support are refused before the selector is
					// replaced.
					bool isSaftyModule = appParam.TBL_500_SetupApplicationAddress.IsSupportSafetyModule();
					if (isSaftyModule)
					{
						throw new SetupApplicationException(MessageManager.GetMessage("MSG_W718", Resources.FuncTitle_FuncParamEdit));
					}

					// The selector is replaced before paramEditInfo is swapped; updateDataLoaded
					// later binds its panels to the new info.
					this.funcEditModelSelector = this.getModelSelector(appParam.TBL_500_SetupApplicationAddress);
					this.dFunctionTree.StateImageList = this.funcEditModelSelector.NodeImageList;

					DSTableItemManager tableItemManager = 
						new DSTableItemManager(patCode, ampId, ApplicationSettingsManager.Instance.DbLanguageCode);
					paramEditInfo.AmpAddressTable = appParam.TBL_500_SetupApplicationAddress;
					paramEditInfo.AddressInfo = this.funcEditModelSelector.AddressInfo;
					paramEditInfo.TableItemManager = tableItemManager;
				}

				paramEditInfo.MotorFile = null;
				paramEditInfo.Axis = null;
				paramEditInfo.FilePath = filePath;

				// The row-changed handler moves from the old table to the new one, so panels never
				// hear from a discarded table.
				this.unhandleParameterTableChanged();

				this.paramEditInfo = paramEditInfo;

				this.handleParameterTableChanged();

				// 保存ファイルパス記録
				this.FilePath = filePath;
				// Axis identity comes from the file header; clearData drops it again if the later
				// UI update fails.
				this.AxisNoHex = pFile.Axis;
				this.AxisName = pFile.Name;

				// 保存日時を記録
				this.fileTimeStamp = File.GetLastWriteTime(filePath);
			}
		}

		/// <summary>ファイルパス名を付けて保存します。</summary>
		/// <param name="currentPath">表示中のファイルパス</param>
		private void saveAsDataFile(string currentPath)
		{
			// ファイルパス選択
			string newFile = null;
			using (SaveFileDialog sfd = new SaveFileDialog())
			{
				sfd.AddExtension = true;
				sfd.CheckPathExists = true;
				// The dialog asks before replacing an existing file and appends the parameter
				// extension when none is typed.
				sfd.OverwritePrompt = true;
				sfd.DefaultExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Parameter];
				sfd.Filter = CommonUtil.MakeFileFilter(new SystemConstant.FILE_KBN[] { SystemConstant.FILE_KBN.Parameter });
				sfd.RestoreDirectory = true;
				sfd.ValidateNames = true;
				if (!string.IsNullOrEmpty(currentPath))
				{
					sfd.InitialDirectory = Path.GetDirectoryName(this.FilePath);
					sfd.FileName = Path.GetFileName(this.FilePath);
				}
				DialogResult res = sfd.ShowDialog(this);
				if (res == DialogResult.OK)
				{
					newFile = sfd.FileName;
				}
			}

			// Cancelling returns without writing.
			if (string.IsNullOrEmpty(newFile))
			{
				return;
			}

			// 保存
			this.saveDataFile(newFile);
		}

		/// <summary>保存ファイルを作ります。</summary>
		/// <param name="filePath">パス</param>
		private void saveDataFile(string filePath)
		{
			using (new CursorChanger(this, Cursors.WaitCursor))
			{
				// モータパラメータ情報格納
				this.storeMotorParameter();
				// DSにCheckSumをセットする
				ParameterUtility.SetCheckSum(this.paramEditInfo.AmpAddressTable, this.paramEditInfo.AmpInfoTable, this.paramEditInfo.ParameterTable);

				using (FrmProcessBar frmProgress = new FrmProcessBar())
				using (ParameterFileManager pFile = new ParameterFileManager())
				{
					frmProgress.Text = ApplicationResourceManager.GetString("SS02000_011");
					// The bar's maximum is the number of rows with AreaKbn=1.
					frmProgress.MaxValue = this.paramEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo.Select("AreaKbn=1").Length;
					pFile.Date = DateTime.Now;
					// Written as uppercase hex without padding, so axis 10 is saved as "A", which
					// loadDataFile parses back.
					pFile.Axis = this.paramEditInfo.AxisNo.ToString("X");
					pFile.Name = this.paramEditInfo.AxisName;
					pFile.AmpID = this.paramEditInfo.AmpID;
					pFile.AmpType = this.paramEditInfo.AmpModel;
					pFile.MotorType = this.paramEditInfo.MotorModel;
					pFile.SoftVersion = this.paramEditInfo.AmpSoftVer;
					pFile.ModuleVersion = this.paramEditInfo.AmpModuleVer;
					pFile.SetupVersion = ApplicationSettingsManager.Instance.ApplicationVersion;
					pFile.DatabaseVersion = ApplicationSettingsManager.Instance.DatabaseVersion;
					pFile.VariableDecimal1Point = this.paramEditInfo.VarNum1DecimalPlaces;
					pFile.VariableDecimal1Unit = this.paramEditInfo.VarNum1Unit;
					pFile.VariableDecimal2Point = this.paramEditInfo.VarNum2DecimalPlaces;
					pFile.VariableDecimal2Unit = this.paramEditInfo.VarNum2Unit;
					pFile.Open(filePath, false);
					pFile.Save(frmProgress, frmProgress.MaxValue, this.paramEditInfo.ParameterTable.DSParameter, pFile.Axis);

					// 入力値の確定を行う。
					this.updateInputValueToNowValue();
					this.paramEditInfo.MotorFile = null;

					this.FilePath = filePath;
				}

				// The timestamp is taken after the file manager is disposed, so this save does not
				// look like an external change.
				this.fileTimeStamp = File.GetLastWriteTime(this.FilePath);
			}
		}

		/// <summary>入力されたモータパラメータを格納します。</summary>
		private void storeMotorParameter()
		{
			// Does nothing when no motor file is pending or the model has no motor start address.
			if (this.paramEditInfo.MotorFile == null)
			{
				return;
			}

			// アドレス情報取得
			ApplicationAddressInfoManager.AppAddrItem key = this.funcEditModelSelector.GetAddrItemMotorParamStart();
			ApplicationAddressInfoManager.AppAddrInfo addrInfo 
				= this.paramEditInfo.AddressInfo.GetValue(key);
			if (addrInfo == null)
			{
				return;
			}

			// リトルエンディアンかどうか
			bool isLittleEndian = (this.paramEditInfo.AmpInfoTable[0].ByteOrder == 1);

			// モータパラメータ情報準備
			DSMotorFile.TBL_MotorFileDataTable motMasterT = this.paramEditInfo.MotorFile.DSMotorFile.TBL_MotorFile;
			// Motor values are packed in ID order into one contiguous memory image.
			DSMotorFile.TBL_MotorFileRow[] motRows =
				(DSMotorFile.TBL_MotorFileRow[])motMasterT.Select("", motMasterT.IDColumn.ColumnName + " ASC");
			MemoryBucket bucket = new MemoryBucket(isLittleEndian);
			foreach (DSMotorFile.TBL_MotorFileRow row in motRows)
			{
				bucket.AddHex(row.Value);
			}

			// モータパラメータ情報格納
			DSParameter.TBL_ParameterInfoDataTable paramInfoT = this.paramEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
			// Every parameter row at or after the motor start address, in address order, receives
			// a slice of that image.
			DSParameter.TBL_ParameterInfoRow[] paramRows =
				(DSParameter.TBL_ParameterInfoRow[])paramInfoT.Select(
					addrInfo.Address.ToString() + " <= " + paramInfoT.AddressColumn.ColumnName,
					paramInfoT.AddressColumn.ColumnName + " ASC"
				);

			byte[] motParamMemory = bucket.GetMemoryView().ToArray();
			StringBuilder hexBuffer = new StringBuilder();
			// Returns length bytes from index as uppercase hex, reversed on little-endian
			// amplifiers: bytes 34 12 become "1234". A slice running past the end is zero-padded.
			Func<int, int, string> getHexString = (index, length) =>
			{
				byte[] hexMemory = new byte[length];
				int hexMemoryLength = length;
				if (motParamMemory.Length <= (index + length))
				{
					hexMemoryLength = motParamMemory.Length - index;
				}
				Array.Copy(motParamMemory, index, hexMemory, 0, hexMemoryLength);

				if (isLittleEndian)
				{
					Array.Reverse(hexMemory);
				}

				// The builder is shared between calls, so it is emptied first.
				hexBuffer.Length = 0;
				foreach (byte hexByte in hexMemory)
				{
					hexBuffer.Append(hexByte.ToString("X2"));
				}
				return hexBuffer.ToString();
			};
			int memoryIndex = 0;
			foreach (DSParameter.TBL_ParameterInfoRow row in paramRows)
			{
				// Rows beyond the motor image are left untouched.
				if (motParamMemory.Length <= memoryIndex)
				{
					break;
				}

				int rowAddress = addrInfo.Address + memoryIndex;
				// Each row must sit exactly at start plus the bytes used so far; any gap or
				// overlap stops the store with a warning.
				if (row.Address != rowAddress)
				{
					throw new SetupApplicationException(MessageManager.GetMessage("MSG_02000_W001"));
				}

				int rowSize = int.Parse(row.DataLen);
				row.InputValue = getHexString(memoryIndex, rowSize);
				memoryIndex += rowSize;
			}
		}

		/// <summary>編集入力値を表示値に更新します。</summary>
		private void updateInputValueToNowValue()
		{
			// Commits each pending input: NowValue takes InputValue, and the display string takes
			// the input's display string or the raw input if that is null. Pending visibility
			// moves into Visible.
			DSParameter.TBL_ParameterInfoDataTable paramInfoT = this.paramEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;

			foreach (DSParameter.TBL_ParameterInfoRow paramRow in paramInfoT.OfType<DSParameter.TBL_ParameterInfoRow>())
			{
				// BeginEdit and EndEdit group each row's changes into one row-changed notification
				// for the panels.
				paramRow.BeginEdit();
				if (!paramRow.IsInputValueNull())
				{
					paramRow.NowValue = paramRow.InputValue;
					if (paramRow.IsInputValueDisplayStringNull())
					{
						paramRow.NowValueDisplayString = paramRow.InputValue;
					}
					else
					{
						paramRow.NowValueDisplayString = paramRow.InputValueDisplayString;
					}
					paramRow.SetInputValueNull();
					paramRow.SetInputValueDisplayStringNull();
				}
				if (!paramRow.IsEditVisibleNull())
				{
					paramRow.Visible = paramRow.EditVisible;
					paramRow.SetEditVisibleNull();
				}
				paramRow.EndEdit();
			}
		}

		/// <summary>変更した情報があるかを確認するフィルタを取得します。</summary>
		/// <param name="paramInfoTable">パラメータ情報TBL</param>
		/// <returns>変更確認フィルタ</returns>
		private string getModifiedFilter(DSParameter.TBL_ParameterInfoDataTable paramInfoTable)
		{
			// Example: with NowValue "0010", a null input compares "0010" with itself, so the row
			// is unchanged. Input "0020" marks it modified, while input "0010" does not.
			return string.Format(
				"ISNULL({0},'') <> ISNULL({1},ISNULL({0},''))"
				, paramInfoTable.NowValueColumn
				, paramInfoTable.InputValueColumn
			);
		}

		/// <summary>編集入力の有無を取得します。</summary>
		/// <returns><c>true</c> 入力中のパラメータがある場合、<c>false</c> パラメータが変更されていない場合</returns>
		private bool existsModifiedParameter()
		{
			// No data means no edits.
			if ((this.paramEditInfo == null) || (this.paramEditInfo.ParameterTable == null))
			{
				return false;
			}

			DSParameter.TBL_ParameterInfoDataTable paramInfoT = this.paramEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
			string queryFilter = getModifiedFilter(paramInfoT);
			DataRow[] modifiedRows = paramInfoT.Select(queryFilter);
			// A pending motor file counts as an edit even when no row differs.
			bool motorModified = (this.paramEditInfo.MotorFile != null);

			return (0 < modifiedRows.Length) || motorModified;
		}

		/// <summary>
		/// 入力値を現在値に反映して、入力値欄をクリアします。
		/// </summary>
		private void applyInputValue()
		{
			// 現在値テーブル イベントを一時中断
			// イベント処理中ではウォッチ再読込イベントとの競合が発生し
			// 入力値が残ってしまう場合があるため
			DSParameter.TBL_ParameterInfoDataTable paramInfoT = this.paramEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
			// Unlike updateInputValueToNowValue, table and row events are silenced and display
			// strings are recomputed by EditRowDisplayColumn.
			using (new DataTableLoadingSilencer(paramInfoT))
			{
				foreach (TBL_ParameterInfoRow paramRow in paramInfoT.Rows.Cast<TBL_ParameterInfoRow>())
				using (new DataRowEditSilencer(paramRow))
				{                
					if (!paramRow.IsInputValueNull())
					{
						paramRow.NowValue = paramRow.InputValue;
						// display string
						this.paramEditInfo.ParameterTable.EditRowDisplayColumn(paramRow);

						paramRow.SetInputValueNull();
						paramRow.SetInputValueDisplayStringNull();
					}

					// 設定した項目可視化情報を反映する。
					if (!paramRow.IsEditVisibleNull())
					{
						paramRow.Visible = paramRow.EditVisible;
						paramRow.SetEditVisibleNull();
					}
				}
			}

			// Committing also drops the pending motor file, so existsModifiedParameter becomes
			// false.
			this.paramEditInfo.MotorFile = null;
		}

		/// <summary>TBL_ParameterInfo 行更新時のイベントハンドラを追加します。</summary>
		private void handleParameterTableChanged()
		{
			if (this.paramEditInfo == null)
			{
				return;
			}

			DSParameter.TBL_ParameterInfoDataTable paramInfoT = this.paramEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
			// Removing before adding keeps exactly one subscription, however often this is called.
			paramInfoT.TBL_ParameterInfoRowChanged -= this.TBL_ParameterInfo_TBL_ParameterInfoRowChanged;
			paramInfoT.TBL_ParameterInfoRowChanged += this.TBL_ParameterInfo_TBL_ParameterInfoRowChanged;
		}

		/// <summary>TBL_ParameterInfo 行更新時のイベントハンドラを解放します。</summary>
		private void unhandleParameterTableChanged()
		{
			if (this.paramEditInfo == null)
			{
				return;
			}

			DSParameter.TBL_ParameterInfoDataTable paramInfoT = this.paramEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
			paramInfoT.TBL_ParameterInfoRowChanged -= this.TBL_ParameterInfo_TBL_ParameterInfoRowChanged;
		}

		#endregion

		#region フォーム生成

		/// <summary>指定された保存ファイルで画面を開始します。</summary>
		/// <param name="filePath">開始するファイルパス</param>
		/// <param name="fileInfo">ファイル情報</param>
		private void openDataFileForm(string filePath, DataFileInfo fileInfo)
		{
			// 新規パラメータ機能編集ダイアログ開き直し
			FrmParamFuncEdit frmFuncEdit = new FrmParamFuncEdit();
			// The current form keeps its own data; the chosen file opens in a new FILE-mode form
			// through the child-form path.
			frmFuncEdit.OpenKBN = FrmSS00101.OPEN_KBN.FILE;
			frmFuncEdit.FilePath = filePath;
			frmFuncEdit.ProjectFileInfo = fileInfo;
			base.OnChildFormOpen(new ChildFormOpenArgs(frmFuncEdit));
		}

		#endregion

		#region エラーメッセージ

		/// <summary>例外メッセージを表示します。</summary>
		/// <param name="ex">例外</param>
		private void showErrorMessage(Exception ex)
		{
			// Setup exceptions carry user-facing text and are shown as warnings with a debug log
			// entry; any other exception goes to MessageManager.
			if (ex is SetupApplicationException)
			{
				LogManager.WriteDebugLog(ex);
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				MessageManager.Show(ex, this.Text);
			}
		}

		/// <summary>終了の可否を取得します。</summary>
		/// <returns>フォームクローズ可能<c>true</c> フォームクローズ不可<c>false</c></returns>
		private bool canFormClose(bool allowCancel)
		{
			bool canFormClose = true;
			// 編集内容が存在すれば終了確認
			bool existsModified = this.existsModifiedParameter();
			// Without unsaved edits the form closes without asking.
			if (existsModified)
			{
				try
				{
					// Blocks the reload prompts from OnActivated while this dialog is open.
					this.checkingExternalUpdate = true;
					MessageBoxButtons btn = allowCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
					MessageBoxIcon ico = MessageBoxIcon.Question;

					// In AMP mode with a disconnected axis, neither prompt is shown and the form
					// closes, losing unsaved edits.
					if (this.OpenKBN == FrmSS00101.OPEN_KBN.AMP && this.Axis != null && this.Axis.IsConnected)
					{
						string msg = MessageManager.GetMessage("MSG_02000_Q001", Resources.FuncTitle_FuncParamEdit);
						// An external amplifier change is mentioned in the prompt and the flag is
						// consumed.
						if (this.isAmpMemoryUpdated())
						{
							msg = msg + Environment.NewLine + Environment.NewLine;
							msg += MessageManager.GetMessage("MSG_I001");
							this.memoryWritten = false;
						}
						DialogResult res = MessageBox.Show(this, msg, this.Text, btn, ico);
						// Yes writes to the amplifier, and a failure keeps the form open; No
						// closes and discards; Cancel keeps the form open.
						switch (res)
						{
							// 保存して閉じる
							case DialogResult.Yes:
								try
								{
									this.saveAmpData(false);
									canFormClose = true;
								}
								catch (Exception ex)
								{
									canFormClose = false;
									this.showErrorMessage(ex);
								}
								break;
							case DialogResult.No:
								break;
							case DialogResult.Cancel:
								canFormClose = false;
								break;
						}
					}
					else if (this.OpenKBN == FrmSS00101.OPEN_KBN.FILE)
					{
						string msg = MessageManager.GetMessage("MSG_Q101", Resources.FuncTitle_FuncParamEdit);
						if (this.isLoadedFileChanged())
						{
							msg = msg + Environment.NewLine + Environment.NewLine;
							msg += MessageManager.GetMessage("MSG_I002");
						}
						DialogResult res = MessageBox.Show(this, msg, this.Text, btn, ico);
						// The same choices apply in FILE mode, but Yes saves to the current path.
						switch (res)
						{
							// 保存して閉じる
							case DialogResult.Yes:
								try
								{
									this.saveDataFile(this.FilePath);
									canFormClose = true;
								}
								catch (Exception ex)
								{
									canFormClose = false;
									this.showErrorMessage(ex);
								}
								break;
							case DialogResult.No:
								break;
							case DialogResult.Cancel:
								canFormClose = false;
								break;
						}
					}
				}
				finally
				{
					// タイムスタンプ再取得は行わない
					this.checkingExternalUpdate = false;
				}
			}

			return canFormClose;
		}

		#endregion

		#region アンプ変更確認

		/// <summary>アンプのメモリ変更確認を行います。</summary>
		/// <returns>メモリ更新処理が走った場合<c>true</c></returns>
		private bool confirmAmpMemoryUpdateReload()
		{
			bool executed = false;
			// Prevents nested prompts while another check or the close prompt is open.
			if (this.checkingExternalUpdate)
			{
				return executed;
			}
			// A closed form never prompts.
			if (this.isClosed)
			{
				return executed;
			}

			try
			{
				this.checkingExternalUpdate = true;

				bool isUpdated = this.isAmpMemoryUpdated();
				if (isUpdated)
				{
					string msg = MessageManager.GetMessage("MSG_C121");
					DialogResult res = MessageBox.Show(this, msg, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					switch (res)
					{
						case DialogResult.Yes:
							try
							{
								// A failed reload is reported, but still counts as executed, so
								// callers stop their own action.
								this.loadRefreshAmpData(false);
							}
							catch (Exception ex)
							{
								this.showErrorMessage(ex);
							}
							executed = true;
							break;
						case DialogResult.No:
							break;
					}
				}
			}
			finally
			{
				// CommunicationManager_MemoryWritten で
				// true にしても、画面のアクティブ化はしない場合に false に戻す。
				this.memoryWritten = false;
				this.checkingExternalUpdate = false;
			}

			return executed;
		}

		/// <summary>アンプのメモリが変更されているかどうかを取得します。</summary>
		/// <returns>
		/// <c>true</c> 外部からアンプのメモリが書き換わった場合<c>true</c>、
		/// それ以外の場合<c>false</c>。</returns>
		private bool isAmpMemoryUpdated()
		{
			// Only an AMP-mode form bound to an axis tracks amplifier writes.
			if ((this.OpenKBN != FrmSS00101.OPEN_KBN.AMP) || (this.Axis == null))
			{
				return false;
			}

			return this.memoryWritten;
		}

		#endregion
		#region 保存ファイル変更確認

		/// <summary>変更された保存ファイルを再取得するかを確認します。</summary>
		/// <returns>再取得が走った場合<c>true</c></returns>
		private bool confirmChangedFileReload()
		{
			bool executed = false;
			if (this.checkingExternalUpdate)
			{
				// Same guards as confirmChangedFileReload, with the same shared flag.
				return executed;
			}
			if (this.isClosed)
			{
				return executed;
			}

			try
			{
				this.checkingExternalUpdate = true;

				bool isChanged = this.isLoadedFileChanged();
				if (isChanged)
				{
					string msg = MessageManager.GetMessage("MSG_C120");
					DialogResult res = MessageBox.Show(this, msg, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					switch (res)
					{
						case DialogResult.Yes:
							try
							{
								this.loadRefreshDataFile(this.FilePath, false);
							}
							catch (Exception ex)
							{
								this.showErrorMessage(ex);
							}
							executed = true;
							break;
						case DialogResult.No:
						// Declining takes the new timestamp, so the same change is not announced
						// again; if the file cannot be read, the old stamp stays.
						default:
							try
							{
								// 処理を中断する際に更新時刻を再取得して区別する
								this.fileTimeStamp = File.GetLastWriteTime(this.FilePath);
							}
							catch
							{ }
							break;
					}
				}
			}
			finally
			{
				this.checkingExternalUpdate = false;
			}

			return executed;
		}

		#endregion
		#region ファイル比較

		/// <summary>ファイルが変更されたかを比較します。</summary>
		/// <returns>変更された場合<c>true</c></returns>
		private bool isLoadedFileChanged()
		{
			if ((this.OpenKBN != FrmSS00101.OPEN_KBN.FILE)
				|| (this.paramEditInfo == null)
				|| String.IsNullOrEmpty(this.FilePath))
			{
				return false;
			}
			// A deleted file is not reported as changed.
			if (!File.Exists(this.FilePath))
			{
				return false;
			}

			// Any difference in last write time, newer or older, counts as a change.
			return !File.GetLastWriteTime(this.FilePath).Equals(this.fileTimeStamp);
		}

		#endregion

		#region モデル機能
		/// <summary>パラメータ編集を行う対象モデルを示します。</summary>
		private enum TargetModel
		{
			/// <summary>
			/// Left as None when the address table matches no model; getModelSelector then throws.
			/// </summary>
			None,
			RS3,
			G1Analog,
			G1EtherCAT,
		}

		/// <summary>新規モデル機能選択を取得する
		/// <para>※サーボアンプの機能が異なる場合はここに機能追加で対応してください。</para>
		/// </summary>
		/// <param name="appAddrTable">アプリケーションアドレス情報</param>
		/// <returns>アンプにあったモデル機能選択</returns>
		private FuncEditModelSelectorBase getModelSelector(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
		{
			// Checks run G1Analog, then G1EtherCAT, then RS3, and a later match overrides an
			// earlier one, so RS3 wins when several match.
			TargetModel dest = TargetModel.None;
			bool hasG1Analog = appAddrTable.HasG1AnalogFunctionParameterEditInfo();
			if (hasG1Analog)
			{
				dest = TargetModel.G1Analog;
			}
			bool hasG1EtherCAT = appAddrTable.HasG1EtherCATFunctionParameterEditInfo();
			if (hasG1EtherCAT)
			{
				dest = TargetModel.G1EtherCAT;
			}
			bool hasRS3 = appAddrTable.HasRS3FunctionParameterEditInfo();
			if (hasRS3)
			{
				dest = TargetModel.RS3;
			}

			// The initial instance is always replaced or an exception is thrown.
			FuncEditModelSelectorBase selector = new FuncEditModelSelectorBase();
			switch (dest)
			{
				case TargetModel.G1Analog:
					selector = new FuncEditModelG1Analog();
					break;
				case TargetModel.G1EtherCAT:
					selector = new FuncEditModelG1EtherCAT();
					break;
				case TargetModel.RS3:
					selector = new FuncEditModelRS3();
					break;
				default:
					throw new SetupApplicationException(MessageManager.GetMessage("MSG_W718", Resources.FuncTitle_FuncParamEdit));
			}
			// The address manager must exist before the edit nodes are created, since the edit
			// info later takes its AddressInfo.
			selector.CreateAppAddrManager(appAddrTable);
			selector.CreateEditNodes(this);
			return selector;
		}
		#endregion

		#region 内部型

		/// <summary>進捗を通知します。</summary>
		/// <param name="progress">進捗値</param>
		private delegate void ProgressCallback(int progress);

		/// <summary>処理中はアンプメモリ書込み通知の受信を停止し、破棄時に再開します。</summary>
		private class MemoryWriteSilenser : DisposeProcessor
		{
			/// <summary>新しいインスタンスを初期化します。</summary>
			/// <param name="owner">通知を受け取るフォーム</param>
			public MemoryWriteSilenser(FrmParamFuncEdit owner)
				: base(() =>
				{
					ApplicationSettingsManager.Instance.CommunicationManager.MemoryWritten += owner.CommunicationManager_MemoryWritten;
				})
			{
				// The detach happens in the constructor, after the base class has stored the
				// reattaching action.
				ApplicationSettingsManager.Instance.CommunicationManager.MemoryWritten -= owner.CommunicationManager_MemoryWritten;
			}
		}

		#endregion
	}
}
