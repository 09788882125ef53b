/*
 * Shows and edits a parameter list in one of two modes chosen by OpenKBN: against a connected
 * amplifier axis, or against a parameter data file. PrepareLoad settles write permission before
 * the form loads. OnLoad hooks the axis and communication events (amplifier mode only) and the
 * operation-level event (both modes). OnShown builds the shared ParameterEditInfo and reads the
 * amplifier, or loads the file, and OnFormClosed detaches the handlers and disposes the editor
 * panels. The file menu handlers follow one order: check for an external file change, offer to
 * save unsaved edits, then open or save.
 */
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00095;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Interfaces;
using CalvaVik.SetupSystem.SS02000.ParameterEditControls;
using CalvaVik.SetupSystem.SS02040;
using CalvaVik.SetupSystem.SS02050;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS02000;

public partial class FrmParamListEdit : FrmSS00101, IParameterEditHost, IFunctionSituationListener
{
	/// <summary>
	/// Message IDs passed to MessageManager.Show; the open handlers below also pass the literal
	/// "MSG_Q101", the same ID as MsgID_ConfirmSaveChangesToFile_P.
	/// </summary>
	private const string MsgID_ConfirmReloadModifiedFile = "MSG_C120";

	private const string MsgID_ConfirmReloadAmpMemory = "MSG_C121";

	private const string MsgID_ConfirmSaveChangesToAmp_P = "MSG_02000_Q001";

	private const string MsgID_ConfirmSaveChangesToFile_P = "MSG_Q101";

	private const string MsgID_InfoRiskParamOverwrite = "MSG_I001";

	private const string MsgID_InfoRiskFileOverwrite = "MSG_I002";

	private const string MsgID_WarningEditPermission_editable = "MSG_02000_W002";

	private const string MsgID_WarningEditPermission_readOnly = "MSG_02000_W003";

	private const string MsgID_ConfirmParameterUpdate = "MSG_Q800";

	private const string MsgID_ConfirmFormClose = "MSG_02000_Q002";

	private const string MsgID_InfoParameterUpdateFinish = "MSG_02000_I001";

	private const string MsgID_ErrorWriteParamSafety = "MSG_E800";

	private const int PARAMETER_HISTORY_MAX = 10000;

	/// <summary>
	/// Resource-backed texts, each assigned once in the constructor after InitializeComponent.
	/// </summary>
	private readonly string MODULE_NAME;

	private readonly string FMT_PARAM_EDITOR_CAPTION;

	private readonly string FMT_PARAMETER_HISTORY;

	private readonly string MAINTENANCE_GROUP_NAME;

	private readonly string ParameterReadHistory_Format;

	private readonly string EditableMode;

	private readonly string ReadOnlyMode;

	private const int MaxBurstReadCount = 8;

	/// <summary>
	/// Editor nodes whose EditorPanel is disposed and nulled in OnFormClosed; ResizeEnd searches
	/// them for the first table editor.
	/// </summary>
	private List<ParameterEditNode> mTableEditorNodes;

	private ParameterEditNode mSelectedNode;

	/// <summary>
	/// Defaults to Group until SelectEditor overrides it.
	/// </summary>
	private ParameterEditCategory mSelectedCategory;

	private int mSelectedItemID;

	private bool isClosed;

	private bool isAutoClose;

	private bool editPermissionChangedFlg;

	private ParameterFileManager mParamFileManager;

	/// <summary>
	/// Result of the password check in PrepareLoad; false when there is no axis, and copied into
	/// ParameterEditInfo in OnShown.
	/// </summary>
	private bool mParameterWritable;

	/// <summary>
	/// Built in OnShown in amplifier mode and shared with the editors; CSV export and
	/// ReloadMotorParameter read it.
	/// </summary>
	private ParameterEditInfo mParameterEditInfo;

	/// <summary>
	/// Address rows for the motor type, class code and motor code; ReloadMotorParameter re-reads
	/// these three one by one when it gets no motor file.
	/// </summary>
	private DSAmpInfo.TBL_500_SetupApplicationAddressRow mMotorTypeRecord;

	private DSAmpInfo.TBL_500_SetupApplicationAddressRow mMotorClassCodeRecord;

	private DSAmpInfo.TBL_500_SetupApplicationAddressRow mMotorCodeRecord;

	private DSAmpInfo.TBL_500_SetupApplicationAddressRow mMotorParameterStartRecord;

	private DSAmpInfo.TBL_500_SetupApplicationAddressRow checkSumRecord;

	/// <summary>
	/// Columns handed to the CSV export, filled by storeExportColumns only after a successful
	/// amplifier load.
	/// </summary>
	private List<DataGridViewColumn> mExportColumns;

	private DateTime fileTimeStamp;

	/// <summary>
	/// Maps each linked compare or recover form to an action that detaches this form's handler from
	/// it; a linked form drops its own entry when it is disposed.
	/// </summary>
	private Dictionary<Form, Action> mRelationCleanupActions;

	private bool memoryWritten;

	private bool checkingExternalUpdate;

	private IContainer components;

	private SetupAppMenuStrip dMenuSS02000;

	private ToolStripMenuItem dMenuItem_File;

	private ToolStripMenuItem dMenuItem_FileOpen;

	private ToolStripMenuItem dMenuItem_FileSave;

	private ToolStripMenuItem dMenuItem_FileSaveAs;

	private ToolStripSeparator dMenuItem_Separator_UnderSaveAs;

	private ToolStripMenuItem dMenuItem_ExportCsv;

	private ToolStripSeparator dMenuItem_Separator_UnderExportCsv;

	private ToolStripMenuItem dMenuItem_DataFiles;

	private ToolStripMenuItem dMenuItem_AddToProject;

	private ToolStripSeparator dMenuItem_Separator_UnderDataFile;

	private ToolStripMenuItem dMenuItem_PrintPreview;

	private ToolStripMenuItem dMenuItem_Print;

	private ToolStripSeparator dMenuItem_Separator_UnderPrint;

	private ToolStripMenuItem dMenuItem_Close;

	private ToolStripMenuItem dMenuItem_Amp;

	private ToolStripMenuItem dMenuItem_AmpParamRead;

	private ToolStripMenuItem dMenuItem_AmpParamWrite;

	private ToolStripMenuItem dMenuItem_Utility;

	private ToolStripMenuItem dMenuItem_ParamTransferAtoF;

	private ToolStripMenuItem dMenuItem_ParamTransferFtoA;

	private ToolStripMenuItem dMenuItem_ParamCompare;

	private ToolStripMenuItem dMenuItem_PasswordSetting;

	private ToolStripMenuItem dMenuItem_AmpInformation;

	private SetupAppToolStrip dToolbarSS02000;

	private ToolStripButton dToolbarItem_FileOpen;

	private ToolStripButton dToolbarItem_FileSave;

	private ToolStripSeparator dToolbarItem_Separator_AfterSave;

	private ToolStripButton dToolbarItem_PrintPreview;

	private ToolStripButton dToolbarItem_Print;

	private ToolStripSeparator dToolbarItem_Separator_AfterPrint;

	private ToolStripButton dToolbarItem_AmpParamRead;

	private ToolStripButton dToolbarItem_AmpParamWrite;

	private ToolStripSeparator dToolbarItem_Separator_AfterWrite;

	private ToolStripButton dToolbarItem_ParameterCompare;

	private ToolStripButton dToolbarItem_InfoPane;

	private GroupMenuTreeView dParameterEditMenu;

	private SplitContainer dParameterEditArea;

	private Label dParameterCaptionLabel;

	private TabControl dAssistanceTabHost;

	private TabPage dLogTab;

	private RichTextBox dLog;

	private Panel dParameterEditPanel;

	private Splitter dMenuSplitter;

	private Panel dParameterCaptionPanel;

	private Label dParameterAriaBottomLine;

	private Label dAssistanceAriaUpperLine;

	private ToolStripButton dToolbarItem_TransferToFile;

	private ToolStripButton dToolbarItem_TransferToAmp;

	private ToolStripSeparator dToolbarItem_Separator_AfterTransfer;

	private StraightLineLabel dModelInfoUppterLine;

	private Label dCheckSum;

	private Label dChkSumTitle;

	private Panel dAssistanceAriaBottom;

	private Button dLogClearButton;

	private ToolStripMenuItem dMenuItem_Help;

	private ToolStripMenuItem dMenuItem_HelpManual;

	public FrmParamListEdit()
	{
		// The collections are created before InitializeComponent, so any handler it wires up finds
		// them ready.
		mTableEditorNodes = new List<ParameterEditNode>();
		mSelectedCategory = ParameterEditCategory.Group;
		mExportColumns = new List<DataGridViewColumn>();
		mRelationCleanupActions = new Dictionary<Form, Action>();
		InitializeComponent();
		MODULE_NAME = SystemConstant.GetModuleName(SystemConstant.Module_Type.PARAMETER_SETIING);
		FMT_PARAM_EDITOR_CAPTION = ApplicationResourceManager.GetString("SS02000_003");
		FMT_PARAMETER_HISTORY = ApplicationResourceManager.GetString("SS02000_004");
		MAINTENANCE_GROUP_NAME = ApplicationResourceManager.GetString("SS02000_005");
		ParameterReadHistory_Format = ApplicationResourceManager.GetString("SS02000_009");
		EditableMode = ApplicationResourceManager.GetString("SS00000_401");
		ReadOnlyMode = ApplicationResourceManager.GetString("SS00000_402");
		initFormControls();
		// Forms bound through BindParameterCompare or BindBackupRecover can outlive this one, so
		// disposing runs every stored cleanup to detach their events, then empties the map.
		base.Disposed += delegate
		{
			foreach (KeyValuePair<Form, Action> mRelationCleanupAction in mRelationCleanupActions)
			{
				mRelationCleanupAction.Value();
			}
			mRelationCleanupActions.Clear();
		};
	}

	/// <summary>
	/// Write permission stays false when there is no axis (file mode).
	/// </summary>
	public override bool PrepareLoad()
	{
		bool editable = false;
		if (base.Axis != null)
		{
			// The password check runs before the connection check, so a disconnected axis returns
			// false with the permission and menu left unchanged.
			editable = base.Axis.PasswordCheck(this);
			if (!base.Axis.IsConnected)
			{
				return false;
			}
		}
		mParameterWritable = editable;
		dMenuItem_PasswordSetting.Visible = mParameterWritable;
		syncToolbarState();
		return true;
	}

	/// <summary>
	/// Only stores the choice; nothing on screen is updated here.
	/// </summary>
	public void SelectEditor(ParameterEditCategory cateory, int itemID)
	{
		mSelectedCategory = cateory;
		mSelectedItemID = itemID;
	}

	public void BindParameterCompare(FrmParameterCompare compareForm)
	{
		// The key check makes binding the same form twice a no-op, so ParameterWritten gets one
		// handler per form.
		if (!mRelationCleanupActions.ContainsKey(compareForm))
		{
			compareForm.ParameterWritten += ParamCompare_ParameterWrite;
			mRelationCleanupActions.Add(compareForm, delegate
			{
				compareForm.ParameterWritten -= ParamCompare_ParameterWrite;
			});
			((Component)compareForm).Disposed += delegate
			{
				mRelationCleanupActions.Remove(compareForm);
			};
		}
	}

	public void BindBackupRecover(FrmSS02052 recoverForm)
	{
		// Same pattern as BindParameterCompare, for the RunEnd event reached through the
		// FrmBaseSS02050 base type.
		if (!mRelationCleanupActions.ContainsKey(recoverForm))
		{
			((FrmBaseSS02050)recoverForm).RunEnd += BackupRecover_RunEnd;
			mRelationCleanupActions.Add(recoverForm, delegate
			{
				((FrmBaseSS02050)recoverForm).RunEnd -= BackupRecover_RunEnd;
			});
			((Component)recoverForm).Disposed += delegate
			{
				mRelationCleanupActions.Remove(recoverForm);
			};
		}
	}

	/// <summary>
	/// Asks the host through OnCheckExclusive whether funcType on axisNo conflicts with something
	/// already running; true means it may run.
	/// </summary>
	bool IParameterEditHost.IsFunctionExecutable(string axisNo, FrmSS00101.FORM_TYPE funcType)
	{
		CheckExclusiveArgs checkExclusiveArgs = new CheckExclusiveArgs(funcType, axisNo);
		OnCheckExclusive(checkExclusiveArgs);
		return !checkExclusiveArgs.IsExclusive;
	}

	void IParameterEditHost.LauchOtherFunction(FrmSS00101 funcForm)
	{
		OnChildFormOpen(new ChildFormOpenArgs(funcForm));
	}

	void IParameterEditHost.SendCommand(RequestProcess req)
	{
		Send(req);
	}

	bool IParameterEditHost.WriteMotorParameter(MotorFileManager motorFile, ref bool isWrite)
	{
		bool result;
		// The using block disposes the scope object after the write, even when the write throws.
		using (new MemoryWriteSilenser(this))
		{
			result = writeMotorParameter(motorFile, ref isWrite, null);
		}
		return result;
	}

	void IParameterEditHost.ReloadMotorParameter(MotorFileManager motorFile)
	{
		// With no motor file, the three motor address rows are read back from the amplifier; with
		// one, the motor parameters come from the file. Either way CurrentMotor is rebuilt and
		// listeners are notified.
		if (motorFile == null)
		{
			readAddresParameter(mMotorTypeRecord);
			readAddresParameter(mMotorClassCodeRecord);
			readAddresParameter(mMotorCodeRecord);
		}
		else
		{
			loadAmpMotorParameter(null, motorFile);
		}
		mParameterEditInfo.CurrentMotor = getCurrentMotorInfo();
		mParameterEditInfo.NotifyChangeMotorInfo();
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		switch (base.OpenKBN)
		{
		case OPEN_KBN.AMP:
			base.Axis.ParameterTable.ParameterTableChanged += axisParameterTable_ParameterTableChanged;
			ApplicationSettingsManager.Instance.CommunicationManager.MemoryWritten += CommunicationManager_MemoryWritten;
			dMenuItem_AmpInformation.Enabled = true;
			// Only safety modules get the editable or read-only suffix on the title, based on the
			// permission from PrepareLoad.
			if (base.Axis.IsSafetyModule)
			{
				if (mParameterWritable)
				{
					Text += EditableMode;
				}
				else
				{
					Text += ReadOnlyMode;
				}
			}
			break;
		case OPEN_KBN.FILE:
			// File mode has no amplifier log, so the log tab is removed and its clear button
			// hidden.
			dAssistanceTabHost.TabPages.Remove(dLogTab);
			dLogClearButton.Visible = false;
			refreshInfoPane();
			break;
		}
		setMenuVisibleCsvExport();
		syncToolbarState();
		restoreSizeSettings();
		// Subscribed in both modes and detached in OnFormClosed.
		ApplicationSettingsManager.Instance.OperationLevelChanged += ApplicationSettings_OperationLevelChanged;
	}

	protected override void OnShown(EventArgs e)
	{
		base.OnShown(e);
		// Painting first keeps the form drawn while the slow amplifier read below runs.
		Refresh();
		switch (base.OpenKBN)
		{
		case OPEN_KBN.AMP:
			if (base.IsHandleCreated && !base.IsDisposed)
			{
				// The ID is padded to 8 with '0' and split 4/4; e.g. "AB12C" becomes "AB12C000",
				// giving main "AB12" and sub "C000". TrimEnd removes only trailing spaces, so the
				// padding zeros stay.
				string text = base.Axis.AmpId.PadRight(8, '0');
				mParameterEditInfo = new ParameterEditInfo();
				mParameterEditInfo.AxisNo = base.Axis.AxisNo;
				mParameterEditInfo.AxisName = base.Axis.AxisName;
				mParameterEditInfo.AmpMainID = text.Substring(0, 4).TrimEnd();
				mParameterEditInfo.AmpSubID = text.Substring(4, 4).TrimEnd();
				// The pattern code comes from the first row of the amplifier info table, so that
				// table must not be empty.
				mParameterEditInfo.PatternCode = base.Axis.TBL010Amp[0][base.Axis.TBL010Amp.PatternCodeColumn].ToString();
				mParameterEditInfo.AmpModel = base.Axis.AmpModel;
				mParameterEditInfo.MotorModel = base.Axis.MotorModel;
				mParameterEditInfo.ParameterWritable = mParameterWritable;
				mParameterEditInfo.ParameterTable = base.Axis.ParameterTable;
				mParameterEditInfo.AmpInfoTable = base.Axis.TBL010Amp;
				mParameterEditInfo.AmpAddressTable = base.Axis.TBL500SetupApplicationAddress;
				mParameterEditInfo.IsSafetyModule = base.Axis.IsSafetyModule;
				mParameterEditInfo.Axis = base.Axis;
				// The checksum label and its title are shown only for safety modules.
				dCheckSum.Visible = mParameterEditInfo.IsSafetyModule;
				dChkSumTitle.Visible = mParameterEditInfo.IsSafetyModule;
				cacheCheckSumAddr();
				// The editor menu and export columns are built only when the amplifier read
				// succeeds.
				if (loadAmpParameterAndRefresh(false))
				{
					prepareEditorMenu();
					storeExportColumns();
				}
			}
			break;
		case OPEN_KBN.FILE:
			// An empty path loads nothing; otherwise the path is made absolute before loading.
			if (0 < base.FilePath.Length)
			{
				loadDataFileAndRefresh(Path.GetFullPath(base.FilePath), true);
			}
			break;
		}
	}

	protected override void OnActivated(EventArgs e)
	{
		base.OnActivated(e);
		// Short-circuit chain: a true result from the permission check skips both reload prompts,
		// and the file-change check runs only when the amplifier-memory check also returns false.
		if (!editPermissionCheck() && !confirmAmpMemoryUpdateReload())
		{
			confirmChangedFileReload();
		}
	}

	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		base.OnFormClosing(e);
		// No dialogs during a Windows shutdown.
		bool showDialog = e.CloseReason != CloseReason.WindowsShutDown;
		if (!canFormClose(showDialog))
		{
			// A refused close also skips saving the window and grid sizes.
			e.Cancel = true;
			return;
		}
		rememberSizeSettings();
		rememberGridSizeSettings();
	}

	protected override void OnFormClosed(FormClosedEventArgs e)
	{
		// Set first, before handlers are detached and panels disposed.
		isClosed = true;
		if (base.Axis != null)
		{
			base.Axis.ParameterTable.ParameterTableChanged -= axisParameterTable_ParameterTableChanged;
		}
		ApplicationSettingsManager.Instance.CommunicationManager.MemoryWritten -= CommunicationManager_MemoryWritten;
		ApplicationSettingsManager.Instance.OperationLevelChanged -= ApplicationSettings_OperationLevelChanged;
		// Each editor panel is disposed and its reference cleared, so no node keeps a disposed
		// control.
		foreach (ParameterEditNode mTableEditorNode in mTableEditorNodes)
		{
			mTableEditorNode.EditorPanel.Dispose();
			mTableEditorNode.EditorPanel = null;
		}
		base.OnFormClosed(e);
	}

	private void FrmParamListEdit_ResizeEnd(object sender, EventArgs e)
	{
		// Only the first table editor found among the table nodes gets the resize.
		TableEditor tableEditor = mTableEditorNodes.OfType<TableParameterEditNode>().Select(delegate(TableParameterEditNode node)
		{
			return node.EditorPanel as TableEditor;
		}).FirstOrDefault((TableEditor editor) => editor != null);
		if (tableEditor != null)
		{
			tableEditor.ResizeEnd(sender, e);
		}
	}

	private void dMenuItem_FileOpen_Click(object sender, EventArgs e)
	{
		// A true result ends the handler before any save prompt or file dialog.
		if (confirmChangedFileReload())
		{
			return;
		}
		if (base.OpenKBN == OPEN_KBN.FILE && parameterModifiedCheck())
		{
			switch (MessageManager.Show(this, "MSG_Q101", Text, MODULE_NAME))
			{
			case DialogResult.Cancel:
				return;
			case DialogResult.No:
				break;
			// Yes saves to the current path and stops if that save fails; a successful save marks
			// the inputs as current. No discards the edits.
			case DialogResult.Yes:
				if (!saveDataFile(base.FilePath, false))
				{
					return;
				}
				updateInputValueToNowValue();
				break;
			}
		}
		OpenFileDialog openFileDialog = new OpenFileDialog();
		try
		{
			openFileDialog.AddExtension = true;
			openFileDialog.CheckFileExists = true;
			openFileDialog.CheckPathExists = true;
			// Two filters: the parameter file type (index 3) first, then type 0.
			openFileDialog.Filter = SystemConstant.FILE_NAME[3] + "(*." + SystemConstant.FILE_EXT[3] + ")|*." + SystemConstant.FILE_EXT[3] + "|" + SystemConstant.FILE_NAME[0] + "(*." + SystemConstant.FILE_EXT[0] + ")|*." + SystemConstant.FILE_EXT[0];
			openFileDialog.FilterIndex = 0;
			openFileDialog.Multiselect = false;
			openFileDialog.RestoreDirectory = true;
			openFileDialog.ValidateNames = true;
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				// In amplifier mode the chosen file opens in a separate form; in file mode it
				// replaces this form's contents.
				if (base.OpenKBN == OPEN_KBN.AMP)
				{
					openDataFileForm(openFileDialog.FileName, null);
				}
				else
				{
					Refresh();
					loadDataFileAndRefresh(openFileDialog.FileName, true);
					// A file picked from disk is not a project data file, so the project link is
					// cleared.
					base.ProjectFileInfo = null;
				}
			}
		}
		finally
		{
			openFileDialog?.Dispose();
		}
	}

	private void dMenuItem_FileSave_Click(object sender, EventArgs e)
	{
		if (!confirmChangedFileReload())
		{
			// With no file on disk yet, Save falls back to Save As.
			if (!File.Exists(base.FilePath))
			{
				dMenuItem_FileSaveAs_Click(null, null);
			}
			else if (saveDataFile(base.FilePath, false))
			{
				updateInputValueToNowValue();
			}
		}
	}

	private void dMenuItem_FileSaveAs_Click(object sender, EventArgs e)
	{
		using SaveFileDialog saveFileDialog = new SaveFileDialog();
		// Index 3 is the same parameter file type that the open dialog lists first.
		int num = 3;
		string ext = SystemConstant.FILE_EXT[num];
		string text = SystemConstant.FILE_NAME[num];
		saveFileDialog.AddExtension = true;
		saveFileDialog.CheckPathExists = true;
		saveFileDialog.OverwritePrompt = true;
		saveFileDialog.DefaultExt = "*." + ext;
		saveFileDialog.Filter = text + "(*." + ext + ")|*." + ext;
		saveFileDialog.RestoreDirectory = true;
		saveFileDialog.ValidateNames = true;
		// isNew (stamp a new date) is true only here. Plain Save passes false.
		if (saveFileDialog.ShowDialog(this) == DialogResult.OK && saveDataFile(saveFileDialog.FileName, isNew: true))
		{
			// After Save As the form is no longer tied to a project entry, so the link is cleared
			// and the title rebuilt.
			base.ProjectFileInfo = null;
			Text = GetFormTitle();
			updateInputValueToNowValue();
		}
	}

	private void dMenuItem_ExportCsv_Click(object sender, EventArgs e)
	{
		string fileName;
		using (SaveFileDialog saveFileDialog = new SaveFileDialog())
		{
			int num = 9;
			string ext = SystemConstant.FILE_EXT[num];
			string text = SystemConstant.FILE_NAME[num];
			saveFileDialog.AddExtension = true;
			saveFileDialog.CheckPathExists = true;
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.DefaultExt = "*." + ext;
			saveFileDialog.Filter = text + "(*." + ext + ")|*." + ext;
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.ValidateNames = true;
			if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// Only the path is kept; the dialog is disposed before the file is written.
			fileName = saveFileDialog.FileName;
		}
		try
		{
			using ParameterCSVManager parameterCSVManager = new ParameterCSVManager(fileName);
			// Only the first four system information entries go into the header, so the array
			// needs at least four.
			ParameterEditControls.SystemInfo[] systemInformations = mParameterEditInfo.SystemInformations;
			string[] header = new string[4]
			{
				systemInformations[0].Name,
				systemInformations[1].Name,
				systemInformations[2].Name,
				systemInformations[3].Name
			};
			string[] sysinfo = new string[4]
			{
				systemInformations[0].Value,
				systemInformations[1].Value,
				systemInformations[2].Value,
				systemInformations[3].Value
			};
			parameterCSVManager.SetInfo(ampMotorTypeFlame.Title, ampMotorTypeFlame.AmpTypeName, ampMotorTypeFlame.MotorTypeName, header, sysinfo, mExportColumns.ToArray(), mParameterEditInfo.ParameterTable.DSParameter);
			parameterCSVManager.Save();
		}
		catch (Exception ex)
		{
			LogManager.WriteErrorLog(ex);
			MessageManager.Show(this, "MSG_W031", Text);
		}
	}

	private void dMenuItem_DataFiles_Click(object sender, EventArgs e)
	{
		if (confirmChangedFileReload())
		{
			return;
		}
		// Same save-before-switching prompt as the file open handler.
		if (base.OpenKBN == OPEN_KBN.FILE && parameterModifiedCheck())
		{
			switch (MessageManager.Show(this, "MSG_Q101", Text, MODULE_NAME))
			{
			case DialogResult.Cancel:
				return;
			case DialogResult.No:
				break;
			case DialogResult.Yes:
				if (!saveDataFile(base.FilePath, false))
				{
					return;
				}
				updateInputValueToNowValue();
				break;
			}
		}
		ToolStripMenuItem obj = (ToolStripMenuItem)sender;
		// The clicked menu item carries its DataFileInfo in Tag; the path is the temporary
		// parameter folder for that entry's axis plus its file name.
		DataFileInfo dataFileInfo = (DataFileInfo)obj.Tag;
		string text = Path.Combine(GetTempFilePath(SystemConstant.FILE_KBN.Parameter, dataFileInfo.Axis), dataFileInfo.FILE_NAME);
		// When the file is missing, only a warning is shown and nothing is loaded.
		if (!File.Exists(text))
		{
			MessageManager.Show(this, "MSG_W039", Text, base.FilePath);
		}
		else if (base.OpenKBN == OPEN_KBN.AMP)
		{
			openDataFileForm(Path.GetFullPath(text), dataFileInfo);
		}
		else
		{
			// In file mode the data is loaded here and the entry is remembered as this form's
			// project file.
			loadDataFileAndRefresh(Path.GetFullPath(text), true);
			base.ProjectFileInfo = dataFileInfo;
		}
	}
}
