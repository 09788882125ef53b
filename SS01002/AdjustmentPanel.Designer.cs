namespace CalvaVik.SetupSystem.SS01002
{
  partial class AdjustmentPanel
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdjustmentPanel));
      this.dAdjustmentOffsetPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.dCommonOffsetAdjustButton = new CalvaVik.SetupSystem.SS01002.LabelButton();
      this.dTCompOffsetAdjustButton = new CalvaVik.SetupSystem.SS01002.LabelButton();
      this.dAutoCommonOffsetAdjustButton = new CalvaVik.SetupSystem.SS01002.LabelButton();
      this.dAutoTCompOffsetAdjustButton = new CalvaVik.SetupSystem.SS01002.LabelButton();
      this.dManualCommonOffsetAdjustButton = new CalvaVik.SetupSystem.SS01002.LabelButton();
      this.dManualTCompOffsetAdjustButton = new CalvaVik.SetupSystem.SS01002.LabelButton();
      this.dAdjustmentOffsetPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // dLabelSelectedAxis
      // 
      this.dLabelSelectedAxis.AccessibleDescription = null;
      this.dLabelSelectedAxis.AccessibleName = null;
      resources.ApplyResources(this.dLabelSelectedAxis, "dLabelSelectedAxis");
      this.dLabelSelectedAxis.Font = null;
      // 
      // dLabelModelName
      // 
      this.dLabelModelName.AccessibleDescription = null;
      this.dLabelModelName.AccessibleName = null;
      resources.ApplyResources(this.dLabelModelName, "dLabelModelName");
      this.dLabelModelName.Font = null;
      // 
      // dLabelAxisNo
      // 
      this.dLabelAxisNo.AccessibleDescription = null;
      this.dLabelAxisNo.AccessibleName = null;
      resources.ApplyResources(this.dLabelAxisNo, "dLabelAxisNo");
      this.dLabelAxisNo.Font = null;
      // 
      // dLabelAmpModel
      // 
      this.dLabelAmpModel.AccessibleDescription = null;
      this.dLabelAmpModel.AccessibleName = null;
      resources.ApplyResources(this.dLabelAmpModel, "dLabelAmpModel");
      this.dLabelAmpModel.Font = null;
      // 
      // dLabelModelBorder
      // 
      this.dLabelModelBorder.AccessibleDescription = null;
      this.dLabelModelBorder.AccessibleName = null;
      resources.ApplyResources(this.dLabelModelBorder, "dLabelModelBorder");
      this.dLabelModelBorder.Font = null;
      // 
      // dLabelMotorModel
      // 
      this.dLabelMotorModel.AccessibleDescription = null;
      this.dLabelMotorModel.AccessibleName = null;
      resources.ApplyResources(this.dLabelMotorModel, "dLabelMotorModel");
      this.dLabelMotorModel.Font = null;
      // 
      // dAdjustmentOffsetPanel
      // 
      this.dAdjustmentOffsetPanel.AccessibleDescription = null;
      this.dAdjustmentOffsetPanel.AccessibleName = null;
      resources.ApplyResources(this.dAdjustmentOffsetPanel, "dAdjustmentOffsetPanel");
      this.dAdjustmentOffsetPanel.BackgroundImage = null;
      this.dAdjustmentOffsetPanel.Controls.Add(this.dCommonOffsetAdjustButton);
      this.dAdjustmentOffsetPanel.Controls.Add(this.dTCompOffsetAdjustButton);
      this.dAdjustmentOffsetPanel.Controls.Add(this.dAutoCommonOffsetAdjustButton);
      this.dAdjustmentOffsetPanel.Controls.Add(this.dAutoTCompOffsetAdjustButton);
      this.dAdjustmentOffsetPanel.Controls.Add(this.dManualCommonOffsetAdjustButton);
      this.dAdjustmentOffsetPanel.Controls.Add(this.dManualTCompOffsetAdjustButton);
      this.dAdjustmentOffsetPanel.Font = null;
      this.dAdjustmentOffsetPanel.Name = "dAdjustmentOffsetPanel";
      // 
      // dCommonOffsetAdjustButton
      // 
      this.dCommonOffsetAdjustButton.AccessibleDescription = null;
      this.dCommonOffsetAdjustButton.AccessibleName = null;
      resources.ApplyResources(this.dCommonOffsetAdjustButton, "dCommonOffsetAdjustButton");
      this.dCommonOffsetAdjustButton.BackgroundImage = null;
      this.dCommonOffsetAdjustButton.Font = null;
      this.dCommonOffsetAdjustButton.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_AdjustCommonOffset;
      this.dCommonOffsetAdjustButton.MaximumSize = new System.Drawing.Size(1024, 56);
      this.dCommonOffsetAdjustButton.MinimumSize = new System.Drawing.Size(40, 40);
      this.dCommonOffsetAdjustButton.Name = "dCommonOffsetAdjustButton";
      // 
      // dTCompOffsetAdjustButton
      // 
      this.dTCompOffsetAdjustButton.AccessibleDescription = null;
      this.dTCompOffsetAdjustButton.AccessibleName = null;
      resources.ApplyResources(this.dTCompOffsetAdjustButton, "dTCompOffsetAdjustButton");
      this.dTCompOffsetAdjustButton.BackgroundImage = null;
      this.dTCompOffsetAdjustButton.Font = null;
      this.dTCompOffsetAdjustButton.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_AdjustTCompOffset;
      this.dTCompOffsetAdjustButton.MaximumSize = new System.Drawing.Size(1024, 56);
      this.dTCompOffsetAdjustButton.MinimumSize = new System.Drawing.Size(40, 40);
      this.dTCompOffsetAdjustButton.Name = "dTCompOffsetAdjustButton";
      // 
      // dAutoCommonOffsetAdjustButton
      // 
      this.dAutoCommonOffsetAdjustButton.AccessibleDescription = null;
      this.dAutoCommonOffsetAdjustButton.AccessibleName = null;
      resources.ApplyResources(this.dAutoCommonOffsetAdjustButton, "dAutoCommonOffsetAdjustButton");
      this.dAutoCommonOffsetAdjustButton.BackgroundImage = null;
      this.dAutoCommonOffsetAdjustButton.Font = null;
      this.dAutoCommonOffsetAdjustButton.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_AdjustCommonOffsetAuto;
      this.dAutoCommonOffsetAdjustButton.MaximumSize = new System.Drawing.Size(1024, 56);
      this.dAutoCommonOffsetAdjustButton.MinimumSize = new System.Drawing.Size(40, 40);
      this.dAutoCommonOffsetAdjustButton.Name = "dAutoCommonOffsetAdjustButton";
      // 
      // dAutoTCompOffsetAdjustButton
      // 
      this.dAutoTCompOffsetAdjustButton.AccessibleDescription = null;
      this.dAutoTCompOffsetAdjustButton.AccessibleName = null;
      resources.ApplyResources(this.dAutoTCompOffsetAdjustButton, "dAutoTCompOffsetAdjustButton");
      this.dAutoTCompOffsetAdjustButton.BackgroundImage = null;
      this.dAutoTCompOffsetAdjustButton.Font = null;
      this.dAutoTCompOffsetAdjustButton.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_AdjustTCompOffsetAuto;
      this.dAutoTCompOffsetAdjustButton.MaximumSize = new System.Drawing.Size(1024, 56);
      this.dAutoTCompOffsetAdjustButton.MinimumSize = new System.Drawing.Size(40, 40);
      this.dAutoTCompOffsetAdjustButton.Name = "dAutoTCompOffsetAdjustButton";
      // 
      // dManualCommonOffsetAdjustButton
      // 
      this.dManualCommonOffsetAdjustButton.AccessibleDescription = null;
      this.dManualCommonOffsetAdjustButton.AccessibleName = null;
      resources.ApplyResources(this.dManualCommonOffsetAdjustButton, "dManualCommonOffsetAdjustButton");
      this.dManualCommonOffsetAdjustButton.BackgroundImage = null;
      this.dManualCommonOffsetAdjustButton.Font = null;
      this.dManualCommonOffsetAdjustButton.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_AdjustCommonOffsetManual;
      this.dManualCommonOffsetAdjustButton.MaximumSize = new System.Drawing.Size(1024, 56);
      this.dManualCommonOffsetAdjustButton.MinimumSize = new System.Drawing.Size(40, 40);
      this.dManualCommonOffsetAdjustButton.Name = "dManualCommonOffsetAdjustButton";
      // 
      // dManualTCompOffsetAdjustButton
      // 
      this.dManualTCompOffsetAdjustButton.AccessibleDescription = null;
      this.dManualTCompOffsetAdjustButton.AccessibleName = null;
      resources.ApplyResources(this.dManualTCompOffsetAdjustButton, "dManualTCompOffsetAdjustButton");
      this.dManualTCompOffsetAdjustButton.BackgroundImage = null;
      this.dManualTCompOffsetAdjustButton.Font = null;
      this.dManualTCompOffsetAdjustButton.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_AdjustTCompOffsetManual;
      this.dManualTCompOffsetAdjustButton.MaximumSize = new System.Drawing.Size(1024, 56);
      this.dManualTCompOffsetAdjustButton.MinimumSize = new System.Drawing.Size(40, 40);
      this.dManualTCompOffsetAdjustButton.Name = "dManualTCompOffsetAdjustButton";
      // 
      // AdjustmentPanel
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.dAdjustmentOffsetPanel);
      this.Font = null;
      this.Name = "AdjustmentPanel";
      this.TitleIconImage = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.PanelIcon_Adjustment;
      this.Controls.SetChildIndex(this.dAdjustmentOffsetPanel, 0);
      this.dAdjustmentOffsetPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.FlowLayoutPanel dAdjustmentOffsetPanel;
    private CalvaVik.SetupSystem.SS01002.LabelButton dAutoTCompOffsetAdjustButton;
    private CalvaVik.SetupSystem.SS01002.LabelButton dManualCommonOffsetAdjustButton;
    private CalvaVik.SetupSystem.SS01002.LabelButton dManualTCompOffsetAdjustButton;
    private CalvaVik.SetupSystem.SS01002.LabelButton dCommonOffsetAdjustButton;
    private CalvaVik.SetupSystem.SS01002.LabelButton dTCompOffsetAdjustButton;
    private CalvaVik.SetupSystem.SS01002.LabelButton dAutoCommonOffsetAdjustButton;
  }
}
