namespace CalvaVik.SetupSystem.SS01050
{
	partial class TuningConditionView
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TuningConditionView));
			this.dInformationPanel = new System.Windows.Forms.Panel();
			this.dAmpMotorModel = new CalvaVik.SetupSystem.SS00020.CtrlAmpMotorTypeName();
			this.dInformationSeparator = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dTopMenu = new System.Windows.Forms.MenuStrip();
			this.dTopMenu_File = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_FileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.dTopMenu_FileClose = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
			this.dConditionPanel = new System.Windows.Forms.Panel();
			this.dTuningModeGroup = new System.Windows.Forms.GroupBox();
			this.dTuneParamRespValue = new System.Windows.Forms.TextBox();
			this.dTuneParamRespCaption = new System.Windows.Forms.Label();
			this.dTuneParamModeValue = new System.Windows.Forms.TextBox();
			this.dTuneParamModeCaption = new System.Windows.Forms.Label();
			this.dTuneParamPosCtrlValue = new System.Windows.Forms.TextBox();
			this.dTuneParamPosCtrlCaption = new System.Windows.Forms.Label();
			this.dTuneParamFeatureValue = new System.Windows.Forms.TextBox();
			this.dTuneParamFeatureCaption = new System.Windows.Forms.Label();
			this.dTuningCondition = new CalvaVik.SetupSystem.SS01050.WizardPages.Parts.TuningInfoViewPanel();
			this.dInformationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dInformationSeparator)).BeginInit();
			this.dTopMenu.SuspendLayout();
			this.dConditionPanel.SuspendLayout();
			this.dTuningModeGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// dInformationPanel
			// 
			this.dInformationPanel.AccessibleDescription = null;
			this.dInformationPanel.AccessibleName = null;
			resources.ApplyResources(this.dInformationPanel, "dInformationPanel");
			this.dInformationPanel.BackgroundImage = null;
			this.dInformationPanel.Controls.Add(this.dAmpMotorModel);
			this.dInformationPanel.Controls.Add(this.dInformationSeparator);
			this.dInformationPanel.Font = null;
			this.dInformationPanel.Name = "dInformationPanel";
			// 
			// dAmpMotorModel
			// 
			this.dAmpMotorModel.AccessibleDescription = null;
			this.dAmpMotorModel.AccessibleName = null;
			this.dAmpMotorModel.AmpTypeName = "";
			resources.ApplyResources(this.dAmpMotorModel, "dAmpMotorModel");
			this.dAmpMotorModel.BackgroundImage = null;
			this.dAmpMotorModel.Font = null;
			this.dAmpMotorModel.MotorTypeName = "";
			this.dAmpMotorModel.Name = "dAmpMotorModel";
			// 
			// dInformationSeparator
			// 
			this.dInformationSeparator.AccessibleDescription = null;
			this.dInformationSeparator.AccessibleName = null;
			resources.ApplyResources(this.dInformationSeparator, "dInformationSeparator");
			this.dInformationSeparator.BackgroundImage = null;
			this.dInformationSeparator.Font = null;
			this.dInformationSeparator.LineColor = System.Drawing.SystemColors.ControlLight;
			this.dInformationSeparator.Name = "dInformationSeparator";
			// 
			// dTopMenu
			// 
			this.dTopMenu.AccessibleDescription = null;
			this.dTopMenu.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu, "dTopMenu");
			this.dTopMenu.BackgroundImage = null;
			this.dTopMenu.Font = null;
			this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.dTopMenu_File,
			this.dTopMenu_Help});
			this.dTopMenu.Name = "dTopMenu";
			// 
			// dTopMenu_File
			// 
			this.dTopMenu_File.AccessibleDescription = null;
			this.dTopMenu_File.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_File, "dTopMenu_File");
			this.dTopMenu_File.BackgroundImage = null;
			this.dTopMenu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.dTopMenu_FileOpen,
			this.dTopMenu_FileSeparator1,
			this.dTopMenu_FileClose});
			this.dTopMenu_File.Name = "dTopMenu_File";
			this.dTopMenu_File.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_FileOpen
			// 
			this.dTopMenu_FileOpen.AccessibleDescription = null;
			this.dTopMenu_FileOpen.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_FileOpen, "dTopMenu_FileOpen");
			this.dTopMenu_FileOpen.BackgroundImage = null;
			this.dTopMenu_FileOpen.Name = "dTopMenu_FileOpen";
			this.dTopMenu_FileOpen.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_FileSeparator1
			// 
			this.dTopMenu_FileSeparator1.AccessibleDescription = null;
			this.dTopMenu_FileSeparator1.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_FileSeparator1, "dTopMenu_FileSeparator1");
			this.dTopMenu_FileSeparator1.Name = "dTopMenu_FileSeparator1";
			// 
			// dTopMenu_FileClose
			// 
			this.dTopMenu_FileClose.AccessibleDescription = null;
			this.dTopMenu_FileClose.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_FileClose, "dTopMenu_FileClose");
			this.dTopMenu_FileClose.BackgroundImage = null;
			this.dTopMenu_FileClose.Name = "dTopMenu_FileClose";
			this.dTopMenu_FileClose.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_Help
			// 
			this.dTopMenu_Help.AccessibleDescription = null;
			this.dTopMenu_Help.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
			this.dTopMenu_Help.BackgroundImage = null;
			this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.dTopMenu_HelpManual});
			this.dTopMenu_Help.Name = "dTopMenu_Help";
			this.dTopMenu_Help.ShortcutKeyDisplayString = null;
			// 
			// dTopMenu_HelpManual
			// 
			this.dTopMenu_HelpManual.AccessibleDescription = null;
			this.dTopMenu_HelpManual.AccessibleName = null;
			resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
			this.dTopMenu_HelpManual.BackgroundImage = null;
			this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS01050.Properties.Resources.ToolIcon_HelpManual;
			this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
			this.dTopMenu_HelpManual.ShortcutKeyDisplayString = null;
			// 
			// dConditionPanel
			// 
			this.dConditionPanel.AccessibleDescription = null;
			this.dConditionPanel.AccessibleName = null;
			resources.ApplyResources(this.dConditionPanel, "dConditionPanel");
			this.dConditionPanel.BackgroundImage = null;
			this.dConditionPanel.Controls.Add(this.dTuningModeGroup);
			this.dConditionPanel.Controls.Add(this.dTuningCondition);
			this.dConditionPanel.Font = null;
			this.dConditionPanel.Name = "dConditionPanel";
			// 
			// dTuningModeGroup
			// 
			this.dTuningModeGroup.AccessibleDescription = null;
			this.dTuningModeGroup.AccessibleName = null;
			resources.ApplyResources(this.dTuningModeGroup, "dTuningModeGroup");
			this.dTuningModeGroup.BackgroundImage = null;
			this.dTuningModeGroup.Controls.Add(this.dTuneParamRespValue);
			this.dTuningModeGroup.Controls.Add(this.dTuneParamRespCaption);
			this.dTuningModeGroup.Controls.Add(this.dTuneParamModeValue);
			this.dTuningModeGroup.Controls.Add(this.dTuneParamModeCaption);
			this.dTuningModeGroup.Controls.Add(this.dTuneParamPosCtrlValue);
			this.dTuningModeGroup.Controls.Add(this.dTuneParamPosCtrlCaption);
			this.dTuningModeGroup.Controls.Add(this.dTuneParamFeatureValue);
			this.dTuningModeGroup.Controls.Add(this.dTuneParamFeatureCaption);
			this.dTuningModeGroup.Font = null;
			this.dTuningModeGroup.Name = "dTuningModeGroup";
			this.dTuningModeGroup.TabStop = false;
			// 
			// dTuneParamRespValue
			// 
			this.dTuneParamRespValue.AccessibleDescription = null;
			this.dTuneParamRespValue.AccessibleName = null;
			resources.ApplyResources(this.dTuneParamRespValue, "dTuneParamRespValue");
			this.dTuneParamRespValue.BackgroundImage = null;
			this.dTuneParamRespValue.Font = null;
			this.dTuneParamRespValue.Name = "dTuneParamRespValue";
			this.dTuneParamRespValue.ReadOnly = true;
			// 
			// dTuneParamRespCaption
			// 
			this.dTuneParamRespCaption.AccessibleDescription = null;
			this.dTuneParamRespCaption.AccessibleName = null;
			resources.ApplyResources(this.dTuneParamRespCaption, "dTuneParamRespCaption");
			this.dTuneParamRespCaption.Font = null;
			this.dTuneParamRespCaption.Name = "dTuneParamRespCaption";
			// 
			// dTuneParamModeValue
			// 
			this.dTuneParamModeValue.AccessibleDescription = null;
			this.dTuneParamModeValue.AccessibleName = null;
			resources.ApplyResources(this.dTuneParamModeValue, "dTuneParamModeValue");
			this.dTuneParamModeValue.BackgroundImage = null;
			this.dTuneParamModeValue.Font = null;
			this.dTuneParamModeValue.Name = "dTuneParamModeValue";
			this.dTuneParamModeValue.ReadOnly = true;
			// 
			// dTuneParamModeCaption
			// 
			this.dTuneParamModeCaption.AccessibleDescription = null;
			this.dTuneParamModeCaption.AccessibleName = null;
			resources.ApplyResources(this.dTuneParamModeCaption, "dTuneParamModeCaption");
			this.dTuneParamModeCaption.Font = null;
			this.dTuneParamModeCaption.Name = "dTuneParamModeCaption";
			// 
			// dTuneParamPosCtrlValue
			// 
			this.dTuneParamPosCtrlValue.AccessibleDescription = null;
			this.dTuneParamPosCtrlValue.AccessibleName = null;
			resources.ApplyResources(this.dTuneParamPosCtrlValue, "dTuneParamPosCtrlValue");
			this.dTuneParamPosCtrlValue.BackgroundImage = null;
			this.dTuneParamPosCtrlValue.Font = null;
			this.dTuneParamPosCtrlValue.Name = "dTuneParamPosCtrlValue";
			this.dTuneParamPosCtrlValue.ReadOnly = true;
			// 
			// dTuneParamPosCtrlCaption
			// 
			this.dTuneParamPosCtrlCaption.AccessibleDescription = null;
			this.dTuneParamPosCtrlCaption.AccessibleName = null;
			resources.ApplyResources(this.dTuneParamPosCtrlCaption, "dTuneParamPosCtrlCaption");
			this.dTuneParamPosCtrlCaption.Font = null;
			this.dTuneParamPosCtrlCaption.Name = "dTuneParamPosCtrlCaption";
			// 
			// dTuneParamFeatureValue
			// 
			this.dTuneParamFeatureValue.AccessibleDescription = null;
			this.dTuneParamFeatureValue.AccessibleName = null;
			resources.ApplyResources(this.dTuneParamFeatureValue, "dTuneParamFeatureValue");
			this.dTuneParamFeatureValue.BackgroundImage = null;
			this.dTuneParamFeatureValue.Font = null;
			this.dTuneParamFeatureValue.Name = "dTuneParamFeatureValue";
			this.dTuneParamFeatureValue.ReadOnly = true;
			// 
			// dTuneParamFeatureCaption
			// 
			this.dTuneParamFeatureCaption.AccessibleDescription = null;
			this.dTuneParamFeatureCaption.AccessibleName = null;
			resources.ApplyResources(this.dTuneParamFeatureCaption, "dTuneParamFeatureCaption");
			this.dTuneParamFeatureCaption.Font = null;
			this.dTuneParamFeatureCaption.Name = "dTuneParamFeatureCaption";
			// 
			// dTuningCondition
			// 
			this.dTuningCondition.AccessibleDescription = null;
			this.dTuningCondition.AccessibleName = null;
			resources.ApplyResources(this.dTuningCondition, "dTuningCondition");
			this.dTuningCondition.BackgroundImage = null;
			this.dTuningCondition.Elasticity = true;
			this.dTuningCondition.Font = null;
			this.dTuningCondition.Name = "dTuningCondition";
			// 
			// TuningConditionView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.dConditionPanel);
			this.Controls.Add(this.dInformationPanel);
			this.Controls.Add(this.dTopMenu);
			this.Font = null;
			this.Icon = null;
			this.MainMenuStrip = this.dTopMenu;
			this.Name = "TuningConditionView";
			this.dInformationPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dInformationSeparator)).EndInit();
			this.dTopMenu.ResumeLayout(false);
			this.dTopMenu.PerformLayout();
			this.dConditionPanel.ResumeLayout(false);
			this.dTuningModeGroup.ResumeLayout(false);
			this.dTuningModeGroup.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private CalvaVik.SetupSystem.SS01050.WizardPages.Parts.TuningInfoViewPanel dTuningCondition;
		private System.Windows.Forms.Panel dInformationPanel;
		private CalvaVik.SetupSystem.SS00020.CtrlAmpMotorTypeName dAmpMotorModel;
		private System.Windows.Forms.MenuStrip dTopMenu;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_File;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileOpen;
		private System.Windows.Forms.ToolStripSeparator dTopMenu_FileSeparator1;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_FileClose;
		private System.Windows.Forms.Panel dConditionPanel;
		private System.Windows.Forms.GroupBox dTuningModeGroup;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dInformationSeparator;
		private System.Windows.Forms.TextBox dTuneParamRespValue;
		private System.Windows.Forms.Label dTuneParamRespCaption;
		private System.Windows.Forms.TextBox dTuneParamModeValue;
		private System.Windows.Forms.Label dTuneParamModeCaption;
		private System.Windows.Forms.TextBox dTuneParamPosCtrlValue;
		private System.Windows.Forms.Label dTuneParamPosCtrlCaption;
		private System.Windows.Forms.TextBox dTuneParamFeatureValue;
		private System.Windows.Forms.Label dTuneParamFeatureCaption;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
		private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;
	}
}
