namespace CalvaVik.SetupSystem.SS06400
{
  partial class FrmRecordSetting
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRecordSetting));
      this.dDonePanel = new System.Windows.Forms.Panel();
      this.dCancelButton = new System.Windows.Forms.Button();
      this.dOKButton = new System.Windows.Forms.Button();
      this.dGroupingRecordSettings = new CalvaVik.SetupSystem.SS06400.Controls.SettingsPanel.GroupingRecordSettings();
      this.dDonePanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // dDonePanel
      // 
      this.dDonePanel.AccessibleDescription = null;
      this.dDonePanel.AccessibleName = null;
      resources.ApplyResources(this.dDonePanel, "dDonePanel");
      this.dDonePanel.BackgroundImage = null;
      this.dDonePanel.Controls.Add(this.dCancelButton);
      this.dDonePanel.Controls.Add(this.dOKButton);
      this.dDonePanel.Font = null;
      this.dDonePanel.Name = "dDonePanel";
      // 
      // dCancelButton
      // 
      this.dCancelButton.AccessibleDescription = null;
      this.dCancelButton.AccessibleName = null;
      resources.ApplyResources(this.dCancelButton, "dCancelButton");
      this.dCancelButton.BackgroundImage = null;
      this.dCancelButton.Font = null;
      this.dCancelButton.Name = "dCancelButton";
      this.dCancelButton.UseVisualStyleBackColor = true;
      // 
      // dOKButton
      // 
      this.dOKButton.AccessibleDescription = null;
      this.dOKButton.AccessibleName = null;
      resources.ApplyResources(this.dOKButton, "dOKButton");
      this.dOKButton.BackgroundImage = null;
      this.dOKButton.Font = null;
      this.dOKButton.Name = "dOKButton";
      this.dOKButton.UseVisualStyleBackColor = true;
      // 
      // dGroupingRecordSettings
      // 
      this.dGroupingRecordSettings.AccessibleDescription = null;
      this.dGroupingRecordSettings.AccessibleName = null;
      resources.ApplyResources(this.dGroupingRecordSettings, "dGroupingRecordSettings");
      this.dGroupingRecordSettings.BackgroundImage = null;
      this.dGroupingRecordSettings.EditMode = true;
      this.dGroupingRecordSettings.Font = null;
      this.dGroupingRecordSettings.Name = "dGroupingRecordSettings";
      this.dGroupingRecordSettings.ShowApplyCancelControls = false;
      // 
      // FrmRecordSetting
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.dDonePanel);
      this.Controls.Add(this.dGroupingRecordSettings);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmRecordSetting";
      this.dDonePanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private Controls.SettingsPanel.GroupingRecordSettings dGroupingRecordSettings;
    private System.Windows.Forms.Panel dDonePanel;
    private System.Windows.Forms.Button dCancelButton;
    private System.Windows.Forms.Button dOKButton;

  }
}
