namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
    partial class SpecVibratePage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecVibratePage));
            this.dSpecSettingsGude = new CalvaVik.SetupSystem.SS01050.WizardPages.Parts.MachineSpecGude();
            this.dBaseVibrateGroup = new System.Windows.Forms.GroupBox();
            this.dBaseVibrateResonance = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.dBaseVibrateAntiresonance = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.dBaseVibrateExplain = new System.Windows.Forms.Label();
            this.dMeasureVibrate = new System.Windows.Forms.Button();
            this.dMeasureVibrateExplain = new System.Windows.Forms.Label();
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dSettingsPanel = new System.Windows.Forms.Panel();
            this.dUseSetting = new System.Windows.Forms.CheckBox();
            this.dMeasureVibrateInfo = new CalvaVik.SetupSystem.SS00020.LargeHelpButton();
            this.dBaseVibrateGroup.SuspendLayout();
            this.dSettingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSpecSettingsGude
            // 
            this.dSpecSettingsGude.ActiveStep = CalvaVik.SetupSystem.SS01050.WizardPages.Parts.MachineSpecGude.MachineSpec.BaseVibrateSpec;
            resources.ApplyResources(this.dSpecSettingsGude, "dSpecSettingsGude");
            this.dSpecSettingsGude.Name = "dSpecSettingsGude";
            // 
            // dBaseVibrateGroup
            // 
            this.dBaseVibrateGroup.Controls.Add(this.dBaseVibrateResonance);
            this.dBaseVibrateGroup.Controls.Add(this.dBaseVibrateAntiresonance);
            resources.ApplyResources(this.dBaseVibrateGroup, "dBaseVibrateGroup");
            this.dBaseVibrateGroup.Name = "dBaseVibrateGroup";
            this.dBaseVibrateGroup.TabStop = false;
            // 
            // dBaseVibrateResonance
            // 
            this.dBaseVibrateResonance.InfoEnabled = true;
            this.dBaseVibrateResonance.InfoVisible = true;
            this.dBaseVibrateResonance.LinkEnabled = true;
            resources.ApplyResources(this.dBaseVibrateResonance, "dBaseVibrateResonance");
            this.dBaseVibrateResonance.Name = "dBaseVibrateResonance";
            this.dBaseVibrateResonance.RangeVisible = false;
            this.dBaseVibrateResonance.ValueEnabled = true;
            // 
            // dBaseVibrateAntiresonance
            // 
            this.dBaseVibrateAntiresonance.InfoEnabled = true;
            this.dBaseVibrateAntiresonance.InfoVisible = true;
            this.dBaseVibrateAntiresonance.LinkEnabled = true;
            resources.ApplyResources(this.dBaseVibrateAntiresonance, "dBaseVibrateAntiresonance");
            this.dBaseVibrateAntiresonance.Name = "dBaseVibrateAntiresonance";
            this.dBaseVibrateAntiresonance.RangeVisible = false;
            this.dBaseVibrateAntiresonance.ValueEnabled = true;
            // 
            // dBaseVibrateExplain
            // 
            resources.ApplyResources(this.dBaseVibrateExplain, "dBaseVibrateExplain");
            this.dBaseVibrateExplain.AutoEllipsis = true;
            this.dBaseVibrateExplain.Name = "dBaseVibrateExplain";
            // 
            // dMeasureVibrate
            // 
            resources.ApplyResources(this.dMeasureVibrate, "dMeasureVibrate");
            this.dMeasureVibrate.Name = "dMeasureVibrate";
            this.dMeasureVibrate.UseVisualStyleBackColor = true;
            // 
            // dMeasureVibrateExplain
            // 
            resources.ApplyResources(this.dMeasureVibrateExplain, "dMeasureVibrateExplain");
            this.dMeasureVibrateExplain.AutoEllipsis = true;
            this.dMeasureVibrateExplain.Name = "dMeasureVibrateExplain";
            // 
            // dTopCaption
            // 
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.AutoEllipsis = true;
            this.dTopCaption.Name = "dTopCaption";
            // 
            // dSettingsPanel
            // 
            resources.ApplyResources(this.dSettingsPanel, "dSettingsPanel");
            this.dSettingsPanel.Controls.Add(this.dMeasureVibrateInfo);
            this.dSettingsPanel.Controls.Add(this.dBaseVibrateGroup);
            this.dSettingsPanel.Controls.Add(this.dMeasureVibrateExplain);
            this.dSettingsPanel.Controls.Add(this.dBaseVibrateExplain);
            this.dSettingsPanel.Controls.Add(this.dMeasureVibrate);
            this.dSettingsPanel.Name = "dSettingsPanel";
            // 
            // dUseSetting
            // 
            resources.ApplyResources(this.dUseSetting, "dUseSetting");
            this.dUseSetting.Name = "dUseSetting";
            this.dUseSetting.UseVisualStyleBackColor = true;
            // 
            // dMeasureVibrateInfo
            // 
            this.dMeasureVibrateInfo.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.dMeasureVibrateInfo.FlatAppearance.BorderSize = 0;
            this.dMeasureVibrateInfo.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dMeasureVibrateInfo.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.dMeasureVibrateInfo, "dMeasureVibrateInfo");
            this.dMeasureVibrateInfo.Name = "dMeasureVibrateInfo";
            this.dMeasureVibrateInfo.UseVisualStyleBackColor = true;
            // 
            // SpecVibratePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dSettingsPanel);
            this.Controls.Add(this.dUseSetting);
            this.Controls.Add(this.dTopCaption);
            this.Controls.Add(this.dSpecSettingsGude);
            this.Name = "SpecVibratePage";
            this.dBaseVibrateGroup.ResumeLayout(false);
            this.dSettingsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CalvaVik.SetupSystem.SS01050.WizardPages.Parts.MachineSpecGude dSpecSettingsGude;
        private System.Windows.Forms.GroupBox dBaseVibrateGroup;
        private System.Windows.Forms.Label dBaseVibrateExplain;
        private System.Windows.Forms.Button dMeasureVibrate;
        private System.Windows.Forms.Label dMeasureVibrateExplain;
        private System.Windows.Forms.Label dTopCaption;
        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit dBaseVibrateAntiresonance;
        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit dBaseVibrateResonance;
        private System.Windows.Forms.Panel dSettingsPanel;
        private System.Windows.Forms.CheckBox dUseSetting;
        private CalvaVik.SetupSystem.SS00020.LargeHelpButton dMeasureVibrateInfo;
    }
}
