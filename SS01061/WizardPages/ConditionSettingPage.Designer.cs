namespace CalvaVik.SetupSystem.SS01061.WizardPages
{
	partial class ConditionSettingPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionSettingPage));
            this.dTopCaptionText = new System.Windows.Forms.Label();
            this.dTuningConditonGroup = new System.Windows.Forms.GroupBox();
            this.ctrlTuningConditionEdit2 = new CalvaVik.SetupSystem.SS01061.ConditionSetting.CtrlTuningConditionEdit();
            this.ctrlTuningConditionEdit1 = new CalvaVik.SetupSystem.SS01061.ConditionSetting.CtrlTuningConditionEdit();
            this.dSysAnaSettingGroup = new System.Windows.Forms.GroupBox();
            this.dWarningCtrlEdit = new CalvaVik.SetupSystem.SS01061.ConditionSetting.CtrlParameterEdit();
            this.dOverflowCtrlEdit = new CalvaVik.SetupSystem.SS01061.ConditionSetting.CtrlParameterEdit();
            this.dTorqueCtrlEdit = new CalvaVik.SetupSystem.SS01061.ConditionSetting.CtrlParameterEdit();
            this.dTopCaptionPanel = new System.Windows.Forms.Panel();
            this.dExplain = new System.Windows.Forms.Label();
            this.dTopHelpButton = new CalvaVik.SetupSystem.SS00020.LargeHelpButton();
            this.dMessagePanel = new System.Windows.Forms.Panel();
            this.dMessageText = new System.Windows.Forms.TextBox();
            this.dMessagePicture = new System.Windows.Forms.PictureBox();
            this.dPnlDummy = new System.Windows.Forms.Panel();
            this.dSettingPanel = new System.Windows.Forms.Panel();

            this.dTuningConditonGroup.SuspendLayout();
            this.dSysAnaSettingGroup.SuspendLayout();
            this.dTopCaptionPanel.SuspendLayout();
            this.dMessagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dMessagePicture)).BeginInit();
            this.dSettingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dTopCaptionText
            // 
            resources.ApplyResources(this.dTopCaptionText, "dTopCaptionText");
            this.dTopCaptionText.Name = "dTopCaptionText";
            // 
            // dTuningConditonGroup
            // 
            resources.ApplyResources(this.dTuningConditonGroup, "dTuningConditonGroup");
            this.dTuningConditonGroup.Controls.Add(this.ctrlTuningConditionEdit2);
            this.dTuningConditonGroup.Controls.Add(this.ctrlTuningConditionEdit1);
            this.dTuningConditonGroup.MinimumSize = new System.Drawing.Size(398, 0);
            this.dTuningConditonGroup.Name = "dTuningConditonGroup";
            this.dTuningConditonGroup.TabStop = false;
            // 
            // ctrlTuningConditionEdit2
            // 
            resources.ApplyResources(this.ctrlTuningConditionEdit2, "ctrlTuningConditionEdit2");
            this.ctrlTuningConditionEdit2.MinimumSize = new System.Drawing.Size(380, 0);
            this.ctrlTuningConditionEdit2.Name = "ctrlTuningConditionEdit2";
            // 
            // ctrlTuningConditionEdit1
            // 
            resources.ApplyResources(this.ctrlTuningConditionEdit1, "ctrlTuningConditionEdit1");
            this.ctrlTuningConditionEdit1.MinimumSize = new System.Drawing.Size(380, 0);
            this.ctrlTuningConditionEdit1.Name = "ctrlTuningConditionEdit1";
            // 
            // dSysAnaSettingGroup
            // 
            resources.ApplyResources(this.dSysAnaSettingGroup, "dSysAnaSettingGroup");
            this.dSysAnaSettingGroup.Controls.Add(this.dWarningCtrlEdit);
            this.dSysAnaSettingGroup.Controls.Add(this.dOverflowCtrlEdit);
            this.dSysAnaSettingGroup.Controls.Add(this.dTorqueCtrlEdit);
            this.dSysAnaSettingGroup.Name = "dSysAnaSettingGroup";
            this.dSysAnaSettingGroup.TabStop = false;
            // 
            // dWarningCtrlEdit
            // 
            resources.ApplyResources(this.dWarningCtrlEdit, "dWarningCtrlEdit");
            this.dWarningCtrlEdit.Name = "dWarningCtrlEdit";
            this.dWarningCtrlEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // dOverflowCtrlEdit
            // 
            resources.ApplyResources(this.dOverflowCtrlEdit, "dOverflowCtrlEdit");
            this.dOverflowCtrlEdit.Name = "dOverflowCtrlEdit";
            this.dOverflowCtrlEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // dTorqueCtrlEdit
            // 
            resources.ApplyResources(this.dTorqueCtrlEdit, "dTorqueCtrlEdit");
            this.dTorqueCtrlEdit.Name = "dTorqueCtrlEdit";
            this.dTorqueCtrlEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // dTopCaptionPanel
            // 
            this.dTopCaptionPanel.Controls.Add(this.dExplain);
            this.dTopCaptionPanel.Controls.Add(this.dTopHelpButton);
            this.dTopCaptionPanel.Controls.Add(this.dTopCaptionText);
            resources.ApplyResources(this.dTopCaptionPanel, "dTopCaptionPanel");
            this.dTopCaptionPanel.Name = "dTopCaptionPanel";
            // 
            // dExplain
            // 
            this.dExplain.AutoEllipsis = true;
            this.dExplain.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.dExplain, "dExplain");
            this.dExplain.Name = "dExplain";
            // 
            // dTopHelpButton
            // 
            resources.ApplyResources(this.dTopHelpButton, "dTopHelpButton");
            this.dTopHelpButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.dTopHelpButton.FlatAppearance.BorderSize = 0;
            this.dTopHelpButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dTopHelpButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dTopHelpButton.Name = "dTopHelpButton";
            this.dTopHelpButton.UseVisualStyleBackColor = true;
            // 
            // dMessagePanel
            // 
            this.dMessagePanel.Controls.Add(this.dMessageText);
            this.dMessagePanel.Controls.Add(this.dMessagePicture);
            this.dMessagePanel.Controls.Add(this.dPnlDummy);
            resources.ApplyResources(this.dMessagePanel, "dMessagePanel");
            this.dMessagePanel.Name = "dMessagePanel";
            // 
            // dMessageText
            // 
            resources.ApplyResources(this.dMessageText, "dMessageText");
            this.dMessageText.Name = "dMessageText";
            this.dMessageText.ReadOnly = true;
            this.dMessageText.TabStop = false;
            // 
            // dMessagePicture
            // 
            resources.ApplyResources(this.dMessagePicture, "dMessagePicture");
            this.dMessagePicture.Name = "dMessagePicture";
            this.dMessagePicture.TabStop = false;
            // 
            // dPnlDummy
            // 
            resources.ApplyResources(this.dPnlDummy, "dPnlDummy");
            this.dPnlDummy.Name = "dPnlDummy";
            // 
            // dSettingPanel
            // 
            resources.ApplyResources(this.dSettingPanel, "dSettingPanel");
            this.dSettingPanel.Controls.Add(this.dTuningConditonGroup);
            this.dSettingPanel.Controls.Add(this.dSysAnaSettingGroup);
            this.dSettingPanel.Name = "dSettingPanel";
            // 
            // ConditionSettingPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dSettingPanel);
            this.Controls.Add(this.dMessagePanel);
            this.Controls.Add(this.dTopCaptionPanel);
            this.Name = "ConditionSettingPage";

            this.dTuningConditonGroup.ResumeLayout(false);
            this.dTuningConditonGroup.PerformLayout();
            this.dSysAnaSettingGroup.ResumeLayout(false);
            this.dTopCaptionPanel.ResumeLayout(false);
            this.dMessagePanel.ResumeLayout(false);
            this.dMessagePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dMessagePicture)).EndInit();
            this.dSettingPanel.ResumeLayout(false);
            this.dSettingPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label dTopCaptionText;
        private System.Windows.Forms.GroupBox dTuningConditonGroup;
        private System.Windows.Forms.GroupBox dSysAnaSettingGroup;
        private SS01061.ConditionSetting.CtrlParameterEdit dWarningCtrlEdit;
        private SS01061.ConditionSetting.CtrlParameterEdit dOverflowCtrlEdit;
        private SS01061.ConditionSetting.CtrlParameterEdit dTorqueCtrlEdit;
        private System.Windows.Forms.Panel dTopCaptionPanel;
		private System.Windows.Forms.Panel dMessagePanel;
		private System.Windows.Forms.TextBox dMessageText;
		private System.Windows.Forms.PictureBox dMessagePicture;
		private System.Windows.Forms.Panel dSettingPanel;
		private SS00020.LargeHelpButton dTopHelpButton;
		private System.Windows.Forms.Label dExplain;
        private System.Windows.Forms.Panel dPnlDummy;
        private ConditionSetting.CtrlTuningConditionEdit ctrlTuningConditionEdit1;
        private ConditionSetting.CtrlTuningConditionEdit ctrlTuningConditionEdit2;
	}
}
