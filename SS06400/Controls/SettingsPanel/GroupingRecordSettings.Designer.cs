
namespace CalvaVik.SetupSystem.SS06400.Controls.SettingsPanel
{
  partial class GroupingRecordSettings
  {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region コンポーネント デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(GroupingRecordSettings));
      this.dMethodSettingsGroup = new System.Windows.Forms.GroupBox();
      this.dTriggerSettingsGroup = new System.Windows.Forms.GroupBox();
      this.dAnalogChSettingsGroup = new System.Windows.Forms.GroupBox();
      this.dDigitalChSettingsGroup = new System.Windows.Forms.GroupBox();
      this.dOperationPanel = new System.Windows.Forms.Panel();
      this.dDonePanel = new System.Windows.Forms.Panel();
      this.dChSettingsPanel = new System.Windows.Forms.Panel();
      this.dConditionSettingsPanel = new System.Windows.Forms.Panel();
      this.dMethodSettingsGroup.SuspendLayout();
      this.dTriggerSettingsGroup.SuspendLayout();
      this.dAnalogChSettingsGroup.SuspendLayout();
      this.dDigitalChSettingsGroup.SuspendLayout();
      this.dOperationPanel.SuspendLayout();
      this.dDonePanel.SuspendLayout();
      this.dChSettingsPanel.SuspendLayout();
      this.dConditionSettingsPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // dLoadSettings
      // 
      this.dLoadSettings.AccessibleDescription = null;
      this.dLoadSettings.AccessibleName = null;
      resources.ApplyResources(this.dLoadSettings, "dLoadSettings");
      this.dLoadSettings.BackgroundImage = null;
      this.dLoadSettings.Font = null;
      this.SetParentControl( this.dLoadSettings, this.dOperationPanel);
      // 
      // dSettingsEdit
      // 
      this.dSettingsEdit.AccessibleDescription = null;
      this.dSettingsEdit.AccessibleName = null;
      resources.ApplyResources( this.dSettingsEdit, "dSettingsEdit" );
      this.dSettingsEdit.BackgroundImage = null;
      this.dSettingsEdit.Font = null;
      this.SetParentControl( this.dSettingsEdit, this.dDonePanel );
      // 
      // dSettingsCancel
      // 
      this.dSettingsCancel.AccessibleDescription = null;
      this.dSettingsCancel.AccessibleName = null;
      resources.ApplyResources( this.dSettingsCancel, "dSettingsCancel" );
      this.dSettingsCancel.BackgroundImage = null;
      this.dSettingsCancel.Font = null;
      this.SetParentControl( this.dSettingsCancel, this.dDonePanel );
      // 
      // dSettingDigitalChCtrl
      // 
      this.dSettingDigitalChCtrl.AccessibleDescription = null;
      this.dSettingDigitalChCtrl.AccessibleName = null;
      resources.ApplyResources( this.dSettingDigitalChCtrl, "dSettingDigitalChCtrl" );
      this.dSettingDigitalChCtrl.BackgroundImage = null;
      this.dSettingDigitalChCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dSettingDigitalChCtrl.Font = null;
      this.SetParentControl( this.dSettingDigitalChCtrl, this.dDigitalChSettingsGroup );
      // 
      // dSettingAnalogChCtrl
      // 
      this.dSettingAnalogChCtrl.AccessibleDescription = null;
      this.dSettingAnalogChCtrl.AccessibleName = null;
      resources.ApplyResources( this.dSettingAnalogChCtrl, "dSettingAnalogChCtrl" );
      this.dSettingAnalogChCtrl.BackgroundImage = null;
      this.dSettingAnalogChCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dSettingAnalogChCtrl.Font = null;
      this.SetParentControl( this.dSettingAnalogChCtrl, this.dAnalogChSettingsGroup );
      // 
      // dSettingTriggerCtrl
      // 
      this.dSettingTriggerCtrl.AccessibleDescription = null;
      this.dSettingTriggerCtrl.AccessibleName = null;
      resources.ApplyResources( this.dSettingTriggerCtrl, "dSettingTriggerCtrl" );
      this.dSettingTriggerCtrl.BackgroundImage = null;
      this.dSettingTriggerCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dSettingTriggerCtrl.Font = null;
      this.SetParentControl( this.dSettingTriggerCtrl, this.dTriggerSettingsGroup );
      // 
      // dSettingMethodCtrl
      // 
      this.dSettingMethodCtrl.AccessibleDescription = null;
      this.dSettingMethodCtrl.AccessibleName = null;
      resources.ApplyResources( this.dSettingMethodCtrl, "dSettingMethodCtrl" );
      this.dSettingMethodCtrl.BackgroundImage = null;
      this.dSettingMethodCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dSettingMethodCtrl.Font = null;
      this.SetParentControl( this.dSettingMethodCtrl, this.dMethodSettingsGroup );
      // 
      // dMethodSettingsGroup
      // 
      this.dMethodSettingsGroup.AccessibleDescription = null;
      this.dMethodSettingsGroup.AccessibleName = null;
      resources.ApplyResources( this.dMethodSettingsGroup, "dMethodSettingsGroup" );
      this.dMethodSettingsGroup.BackgroundImage = null;
      this.dMethodSettingsGroup.Controls.Add( this.dSettingMethodCtrl );
      this.dMethodSettingsGroup.Font = null;
      this.dMethodSettingsGroup.Name = "dMethodSettingsGroup";
      this.dMethodSettingsGroup.TabStop = false;
      // 
      // dTriggerSettingsGroup
      // 
      this.dTriggerSettingsGroup.AccessibleDescription = null;
      this.dTriggerSettingsGroup.AccessibleName = null;
      resources.ApplyResources( this.dTriggerSettingsGroup, "dTriggerSettingsGroup" );
      this.dTriggerSettingsGroup.BackgroundImage = null;
      this.dTriggerSettingsGroup.Controls.Add( this.dSettingTriggerCtrl );
      this.dTriggerSettingsGroup.Font = null;
      this.dTriggerSettingsGroup.Name = "dTriggerSettingsGroup";
      this.dTriggerSettingsGroup.TabStop = false;
      // 
      // dAnalogChSettingsGroup
      // 
      this.dAnalogChSettingsGroup.AccessibleDescription = null;
      this.dAnalogChSettingsGroup.AccessibleName = null;
      resources.ApplyResources( this.dAnalogChSettingsGroup, "dAnalogChSettingsGroup" );
      this.dAnalogChSettingsGroup.BackgroundImage = null;
      this.dAnalogChSettingsGroup.Controls.Add( this.dSettingAnalogChCtrl );
      this.dAnalogChSettingsGroup.Font = null;
      this.dAnalogChSettingsGroup.Name = "dAnalogChSettingsGroup";
      this.dAnalogChSettingsGroup.TabStop = false;
      // 
      // dDigitalChSettingsGroup
      // 
      this.dDigitalChSettingsGroup.AccessibleDescription = null;
      this.dDigitalChSettingsGroup.AccessibleName = null;
      resources.ApplyResources( this.dDigitalChSettingsGroup, "dDigitalChSettingsGroup" );
      this.dDigitalChSettingsGroup.BackgroundImage = null;
      this.dDigitalChSettingsGroup.Controls.Add( this.dSettingDigitalChCtrl );
      this.dDigitalChSettingsGroup.Font = null;
      this.dDigitalChSettingsGroup.Name = "dDigitalChSettingsGroup";
      this.dDigitalChSettingsGroup.TabStop = false;
      // 
      // dOperationPanel
      // 
      this.dOperationPanel.AccessibleDescription = null;
      this.dOperationPanel.AccessibleName = null;
      resources.ApplyResources( this.dOperationPanel, "dOperationPanel" );
      this.dOperationPanel.BackgroundImage = null;
      this.dOperationPanel.Controls.Add( this.dLoadSettings );
      this.dOperationPanel.Font = null;
      this.dOperationPanel.Name = "dOperationPanel";
      // 
      // dDonePanel
      // 
      this.dDonePanel.AccessibleDescription = null;
      this.dDonePanel.AccessibleName = null;
      resources.ApplyResources( this.dDonePanel, "dDonePanel" );
      this.dDonePanel.BackgroundImage = null;
      this.dDonePanel.Controls.Add( this.dSettingsCancel );
      this.dDonePanel.Controls.Add( this.dSettingsEdit );
      this.dDonePanel.Font = null;
      this.dDonePanel.Name = "dDonePanel";
      // 
      // dChSettingsPanel
      // 
      this.dChSettingsPanel.AccessibleDescription = null;
      this.dChSettingsPanel.AccessibleName = null;
      resources.ApplyResources( this.dChSettingsPanel, "dChSettingsPanel" );
      this.dChSettingsPanel.BackgroundImage = null;
      this.dChSettingsPanel.Controls.Add( this.dDigitalChSettingsGroup );
      this.dChSettingsPanel.Controls.Add( this.dAnalogChSettingsGroup );
      this.dChSettingsPanel.Font = null;
      this.dChSettingsPanel.Name = "dChSettingsPanel";
      // 
      // dConditionSettingsPanel
      // 
      this.dConditionSettingsPanel.AccessibleDescription = null;
      this.dConditionSettingsPanel.AccessibleName = null;
      resources.ApplyResources( this.dConditionSettingsPanel, "dConditionSettingsPanel" );
      this.dConditionSettingsPanel.BackgroundImage = null;
      this.dConditionSettingsPanel.Controls.Add( this.dTriggerSettingsGroup );
      this.dConditionSettingsPanel.Controls.Add( this.dMethodSettingsGroup );
      this.dConditionSettingsPanel.Controls.Add( this.dOperationPanel );
      this.dConditionSettingsPanel.Font = null;
      this.dConditionSettingsPanel.Name = "dConditionSettingsPanel";
      // 
      // GroupingRecordSettings
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add( this.dChSettingsPanel );
      this.Controls.Add( this.dConditionSettingsPanel );
      this.Controls.Add( this.dDonePanel );
      this.Font = null;
      this.Name = "GroupingRecordSettings";
      this.dMethodSettingsGroup.ResumeLayout(false);
      this.dTriggerSettingsGroup.ResumeLayout(false);
      this.dAnalogChSettingsGroup.ResumeLayout(false);
      this.dAnalogChSettingsGroup.PerformLayout();
      this.dDigitalChSettingsGroup.ResumeLayout(false);
      this.dDigitalChSettingsGroup.PerformLayout();
      this.dOperationPanel.ResumeLayout(false);
      this.dDonePanel.ResumeLayout(false);
      this.dChSettingsPanel.ResumeLayout(false);
      this.dConditionSettingsPanel.ResumeLayout(false);
      this.ResumeLayout( false );

    }

    #endregion

    private System.Windows.Forms.GroupBox dMethodSettingsGroup;
    private System.Windows.Forms.GroupBox dTriggerSettingsGroup;
    private System.Windows.Forms.GroupBox dAnalogChSettingsGroup;
    private System.Windows.Forms.GroupBox dDigitalChSettingsGroup;
    private System.Windows.Forms.Panel dOperationPanel;
    private System.Windows.Forms.Panel dDonePanel;
    private System.Windows.Forms.Panel dChSettingsPanel;
    private System.Windows.Forms.Panel dConditionSettingsPanel;
  }
}
