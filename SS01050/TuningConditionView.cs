/*
 * Shows the contents of a tuning condition file read-only. The file can come from the open dialog
 * that appears when the form is first shown, from File > Open, or from dropping one file with the
 * tuning condition extension onto the form. loadTuningConditionFile reads the file and loads the
 * setup address table for the amp's model and version. It checks the table against the file, then
 * fills the amp/motor names, the four mode fields and the tuning panel. The loaded path, file and
 * table are stored only after all of that succeeds, and then the title is rebuilt from them.
 * Clicks on labels, panels and group boxes move focus to the condition panel.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS00510.Properties;
using CalvaVik.SetupSystem.SS01050.Data;
using CalvaVik.SetupSystem.SS01050.WizardPages.Parts;
using SS01050_Resources = CalvaVik.SetupSystem.SS01050.Properties.Resources;                                    

namespace CalvaVik.SetupSystem.SS01050
{
	public partial class TuningConditionView : Form
	{
		/// <summary>
		/// Message ID shown when a load fails with any exception other than
		/// SetupApplicationException.
		/// </summary>
		private const string MsgID_ErrFileOpen = "MSG_W030";
		/// <summary>
		/// Division value that validateLoadCondition requires together with each filter code when
		/// it looks up address rows.
		/// </summary>
		private const string DBSysAnaDivision = "180";

		/// <summary>
		/// Title captured once at start, so updateFormTitle rebuilds from it instead of appending
		/// to a previous title.
		/// </summary>
		private string defaultFormTitle;

		/// <summary>
		/// These three are assigned together, and only after a load fully succeeds, so a failed
		/// load keeps the previous file.
		/// </summary>
		private string loadedFilePath;
		private TuningConditionFileManager loadedFile;
		private DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable;


		public TuningConditionView()
		{
			InitializeComponent();
			// Must follow InitializeComponent: it reads the resource-applied Text and hooks menu
			// items created there.
			initContorols();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!DesignMode) {
				Icon = CommonImages.ApplicationIcon;
			}
			// Clicks on non-focusable areas of the panel now take focus away from text boxes.
			refreshClickFocusing(dConditionPanel);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Paints the form before the modal open dialog blocks the message loop.
			Update();
			loadAsTuningConditionFile();
		}

		protected override void OnDragEnter(DragEventArgs drgevent)
		{
			base.OnDragEnter(drgevent);
			var filePath = getDraggedTargetFilePath(drgevent.Data);
			// Copy is offered only for a file getDraggedTargetFilePath accepts, so other drops are
			// refused.
			drgevent.Effect = filePath == null ? DragDropEffects.None : DragDropEffects.Copy;
		}

		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			base.OnDragDrop(drgevent);
			var filePath = getDraggedTargetFilePath(drgevent.Data);
			if (filePath != null) {
				loadTuningConditionFile(filePath);
			}
		}
	
		private void initContorols()
		{
			defaultFormTitle = Text;

			AllowDrop = true;

			dTopMenu_FileOpen.Click     += dTopMenu_FileOpen_Click;
			dTopMenu_FileClose.Click    += dTopMenu_FileClose_Click;
			dTopMenu_HelpManual.Click   += dTopMenu_HelpManual_Click;	
		}

		private void dTopMenu_FileOpen_Click(object sender, EventArgs e)
		{
			loadAsTuningConditionFile();
		}

		private void dTopMenu_FileClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
		{
			try {
				WebManager.Instance.Exce_HelpPage(this, Resources_OperatingManual.Manual_ServoTuneConditionView);
			}
			catch (Exception err) {
				// Help failures are logged and reported with a generic message, so the form stays
				// open.
				LogManager.WriteErrorLog(err);
				MessageManager.Show(this, "MSG_E000", Text);
			}
		}

		private string getDraggedTargetFilePath(IDataObject dragData)
		{
			// Only the first dropped path counts; the extension check uses an exact,
			// case-sensitive string comparison.
			var filePaths = dragData.GetData(DataFormats.FileDrop) as string[];
			if (filePaths == null || filePaths.Length <= 0) { return null; }
			var firstExt = System.IO.Path.GetExtension(filePaths[0]);
			var targetExt = "." + SystemConstant.GetDataFileExtension(SystemConstant.FILE_KBN.TuningCondition);
			if (firstExt != targetExt) { return null; }
			return filePaths[0];
		}

		private void loadAsTuningConditionFile()
		{
			string targetFilePath = null;
			using (var dlg = new OpenFileDialog()) {
				dlg.AddExtension = true;
				dlg.CheckFileExists = true;
				dlg.CheckPathExists = true;
				dlg.Filter = CommonUtil.MakeFileFilter(new [] { SystemConstant.FILE_KBN.TuningCondition, default(SystemConstant.FILE_KBN) });
				dlg.FilterIndex = 0;
				dlg.Multiselect = false;
				dlg.RestoreDirectory = true;
				dlg.ValidateNames = true;

				// When a file was loaded before, the dialog reopens in its folder with its name
				// preselected.
				if (!string.IsNullOrEmpty(loadedFilePath)) {
					dlg.InitialDirectory = System.IO.Path.GetDirectoryName(loadedFilePath);
					dlg.FileName = System.IO.Path.GetFileName(loadedFilePath);
				}

				var dlgResult = dlg.ShowDialog(this);
				if (dlgResult == DialogResult.OK) {
					targetFilePath = dlg.FileName;
				}
			}
			// Null means the dialog was cancelled, and the current display is left as it is.
			if (targetFilePath == null) { return; }
			loadTuningConditionFile(targetFilePath);
		}

		private void loadTuningConditionFile(string filePath)
		{
			try {
				using (new CursorChanger(this, Cursors.WaitCursor)) {
					var appManager = ApplicationSettingsManager.Instance;
					var encoding = appManager.ApplicationEncoding;

					// 事前チェック
					var file = new TuningConditionFileManager();
					file.Load(filePath, encoding);
					// The first four characters of AmpID are the model and the rest is the
					// version, e.g. "ABCD0102" gives "ABCD" and "0102". An ID shorter than four
					// characters throws and ends in the MSG_W030 message.
					var ampModel = file.AxisInfo.AmpID.Substring(0, 4);
					var ampVersion = file.AxisInfo.AmpID.Substring(4);
					var appAddrDS = new DSAmpInfo();
					appAddrDS.LoadTBL_500_SetupApplicationAddress( ampModel, ampVersion
																 , file.AxisInfo.VariableDecimalPlaces1, file.AxisInfo.VariableUnit1 
																 , file.AxisInfo.VariableDecimalPlaces2, file.AxisInfo.VariableUnit2 );
					// Runs before any control is changed, so a mismatch leaves the displayed data
					// untouched.
					validateLoadCondition(file.TuningCondition, appAddrDS.TBL_500_SetupApplicationAddress);

					// 一覧情報に反映
					dAmpMotorModel.AmpTypeName    = file.AxisInfo.AmpModel;
					dAmpMotorModel.MotorTypeName  = file.AxisInfo.MotorModel;
					dTuneParamPosCtrlValue.Text   = file.TuningCondition.TuneParamPosCtrlName;
					dTuneParamModeValue.Text      = file.TuningCondition.TuneParamModeName;
					dTuneParamFeatureValue.Text   = file.TuningCondition.TuneParamFeatureName;
					dTuneParamRespValue.Text      = file.TuningCondition.TuneParamRespName;

					// チューニング情報の設定
					dTuningCondition.PrepareLoad(appAddrDS.TBL_500_SetupApplicationAddress);
					dTuningCondition.LoadTuningInfo(file.TuningCondition);

					loadedFilePath  = filePath;
					loadedFile      = file;
					appAddrTable    = appAddrDS.TBL_500_SetupApplicationAddress;

					updateFormTitle();
					// Runs again after loading so that any newly present controls get the handler;
					// removing before adding keeps each control to one subscription.
					refreshClickFocusing(dConditionPanel);
				}
			}
			catch(SetupApplicationException err) {
				LogManager.WriteDebugLog(err);
				MessageBox.Show(this, err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception err) {
				LogManager.WriteErrorLog(err);
				string msg = MessageManager.GetMessage(MsgID_ErrFileOpen);
				MessageBox.Show(this, msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void validateLoadCondition( TuningCommonInfo tuningInfo
										  , DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable )
		{
			// フィルタの固有振動数と補正フィルタの固有振動数のアドレス
			var resoCodeSets = new [] {
				new { Filter =  "080", Adjust =  "100" },
				new { Filter =  "081", Adjust =  "101" },
				new { Filter =  "082", Adjust =  "102" },
				new { Filter =  "083", Adjust =  "103" },
				new { Filter =  "084", Adjust =  "104" },
				new { Filter =  "085", Adjust =  "105" },
				new { Filter =  "086", Adjust =  "106" },
				new { Filter =  "087", Adjust =  "107" },
				new { Filter =  "088", Adjust =  "108" },
				new { Filter =  "089", Adjust =  "109" }
			};

			// True when at least one row has division 180 and the given code.
			Predicate<string> existAddrCode = code => {
				// 区分・コードは文字列の列なので引用符で比べる（数値として比べると "080" が 80 になり、数値にならないコードの行で比較が崩れる）
				var filter1 = appAddrTable.AppDivisionColumn + "='" + DBSysAnaDivision
							+ "' and " + appAddrTable.AppCodeColumn + "='" + code + "'";
				var rows = appAddrTable.Select(filter1);
				return (0 < rows.Length);
			};

			// Counts pairs whose filter and adjust codes both have rows. If rows exist for 080/100
			// and 081/101, and for 082 but not 102, num is 2.
			var num = resoCodeSets.Count(resoCodes => 
				existAddrCode(resoCodes.Filter) && existAddrCode(resoCodes.Adjust)
			);
			// 仕様上の共振抑制フィルタ。補正共振抑制フィルタの数とDBから取得したものの数はアンプに依存して異なるので、
			// 最大数と現状の数を比べるという対応
			if (num != tuningInfo.SpecMechResonance.Count) {
				// The file must list exactly as many resonance filters as the amp's table
				// supports.
				throw new SetupApplicationException(SS01050_Resources.Msg_ErrDatabaseMissmatch);
			}
		}

		private void updateFormTitle()
		{
			var buff = new System.Text.StringBuilder(defaultFormTitle);
			if (loadedFile != null) {
				var axisFormat = ApplicationResourceManager.GetString("SS00000_001");
				buff.Append("(");
				// The resource format is filled with the axis number, and the axis name follows a
				// hyphen when it is set, e.g. "Title(<axis text>-Name) <path>".
				buff.AppendFormat(axisFormat, loadedFile.AxisInfo.AxisNo);
				if (!string.IsNullOrEmpty(loadedFile.AxisInfo.AxisName)) {
					buff.Append("-");
					buff.Append(loadedFile.AxisInfo.AxisName);
				}
				buff.Append(")");
			}
			if (loadedFilePath != null) {
				buff.Append(" ");
				buff.Append(loadedFilePath);
			}
			Text = buff.ToString();
		}

		private void refreshClickFocusing(Control baseCtrl)
		{
			baseCtrl.ApplyDescendant( plainCtrl => {
				if ( plainCtrl is Label ||  plainCtrl is GroupBox
				  || plainCtrl is PictureBox || plainCtrl is Panel
				  || plainCtrl is UserControl ) {
					// Removing before adding keeps one handler per control, no matter how often
					// this runs.
					plainCtrl.Click -= clickFocusHandler;
					plainCtrl.Click += clickFocusHandler;
				}
			});
		}

		private void clickFocusHandler(object sender, EventArgs e)
		{
			// Focus moves only if the focused control validates, so a click commits the current
			// edit and a bad value keeps focus where it is.
			if (Validate(true)) {
				dConditionPanel.Focus();
			}
		}

	}
}
