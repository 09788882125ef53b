namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
    partial class SpecResonancePage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecResonancePage));
            this.dSpecSettingsGude = new CalvaVik.SetupSystem.SS01050.WizardPages.Parts.MachineSpecGude();
            this.dMeasureResonance = new System.Windows.Forms.Button();
            this.dMeasureResonanceExplain = new System.Windows.Forms.Label();
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dResonanceFreqExplain = new System.Windows.Forms.Label();
            this.dResonanceFreqPanel = new System.Windows.Forms.Panel();
            this.dSettingsPanel = new System.Windows.Forms.Panel();
            this.dSettingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSpecSettingsGude
            // 
            this.dSpecSettingsGude.AccessibleDescription = null;
            this.dSpecSettingsGude.AccessibleName = null;
            this.dSpecSettingsGude.ActiveStep = CalvaVik.SetupSystem.SS01050.WizardPages.Parts.MachineSpecGude.MachineSpec.ResonanceSpec;
            resources.ApplyResources(this.dSpecSettingsGude, "dSpecSettingsGude");
            this.dSpecSettingsGude.BackgroundImage = null;
            this.dSpecSettingsGude.Font = null;
            this.dSpecSettingsGude.Name = "dSpecSettingsGude";
            // 
            // dMeasureResonance
            // 
            this.dMeasureResonance.AccessibleDescription = null;
            this.dMeasureResonance.AccessibleName = null;
            resources.ApplyResources(this.dMeasureResonance, "dMeasureResonance");
            this.dMeasureResonance.BackgroundImage = null;
            this.dMeasureResonance.Font = null;
            this.dMeasureResonance.Name = "dMeasureResonance";
            this.dMeasureResonance.UseVisualStyleBackColor = true;
            // 
            // dMeasureResonanceExplain
            // 
            this.dMeasureResonanceExplain.AccessibleDescription = null;
            this.dMeasureResonanceExplain.AccessibleName = null;
            resources.ApplyResources(this.dMeasureResonanceExplain, "dMeasureResonanceExplain");
            this.dMeasureResonanceExplain.AutoEllipsis = true;
            this.dMeasureResonanceExplain.Font = null;
            this.dMeasureResonanceExplain.Name = "dMeasureResonanceExplain";
            // 
            // dTopCaption
            // 
            this.dTopCaption.AccessibleDescription = null;
            this.dTopCaption.AccessibleName = null;
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.AutoEllipsis = true;
            this.dTopCaption.Name = "dTopCaption";
            // 
            // dResonanceFreqExplain
            // 
            this.dResonanceFreqExplain.AccessibleDescription = null;
            this.dResonanceFreqExplain.AccessibleName = null;
            resources.ApplyResources(this.dResonanceFreqExplain, "dResonanceFreqExplain");
            this.dResonanceFreqExplain.AutoEllipsis = true;
            this.dResonanceFreqExplain.Font = null;
            this.dResonanceFreqExplain.Name = "dResonanceFreqExplain";
            // 
            // dResonanceFreqPanel
            // 
            this.dResonanceFreqPanel.AccessibleDescription = null;
            this.dResonanceFreqPanel.AccessibleName = null;
            resources.ApplyResources(this.dResonanceFreqPanel, "dResonanceFreqPanel");
            this.dResonanceFreqPanel.BackgroundImage = null;
            this.dResonanceFreqPanel.Font = null;
            this.dResonanceFreqPanel.Name = "dResonanceFreqPanel";
            // 
            // dSettingsPanel
            // 
            this.dSettingsPanel.AccessibleDescription = null;
            this.dSettingsPanel.AccessibleName = null;
            resources.ApplyResources(this.dSettingsPanel, "dSettingsPanel");
            this.dSettingsPanel.BackgroundImage = null;
            this.dSettingsPanel.Controls.Add(this.dResonanceFreqPanel);
            this.dSettingsPanel.Controls.Add(this.dMeasureResonanceExplain);
            this.dSettingsPanel.Controls.Add(this.dResonanceFreqExplain);
            this.dSettingsPanel.Controls.Add(this.dMeasureResonance);
            this.dSettingsPanel.Font = null;
            this.dSettingsPanel.Name = "dSettingsPanel";
            // 
            // SpecResonancePage
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dSettingsPanel);
            this.Controls.Add(this.dTopCaption);
            this.Controls.Add(this.dSpecSettingsGude);
            this.Font = null;
            this.Name = "SpecResonancePage";
            this.dSettingsPanel.ResumeLayout(false);
            this.dSettingsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CalvaVik.SetupSystem.SS01050.WizardPages.Parts.MachineSpecGude dSpecSettingsGude;
        private System.Windows.Forms.Button dMeasureResonance;
        private System.Windows.Forms.Label dMeasureResonanceExplain;
        private System.Windows.Forms.Label dTopCaption;
        private System.Windows.Forms.Label dResonanceFreqExplain;
        private System.Windows.Forms.Panel dResonanceFreqPanel;
        private System.Windows.Forms.Panel dSettingsPanel;
    }
}
