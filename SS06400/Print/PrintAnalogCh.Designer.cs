namespace CalvaVik.SetupSystem.SS06400.Print
{
  partial class PrintAnalogCh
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintAnalogCh));
      this.ParameterName = new System.Windows.Forms.TextBox();
      this.ParameterUnit = new System.Windows.Forms.Label();
      this.RangeCaption = new System.Windows.Forms.Label();
      this.Color = new System.Windows.Forms.Label();
      this.ChannelVisible = new System.Windows.Forms.CheckBox();
      this.Caption = new System.Windows.Forms.Label();
      this.InformationPanel = new System.Windows.Forms.Panel();
      this.OffsetUnit = new System.Windows.Forms.Label();
      this.Offset = new System.Windows.Forms.TextBox();
      this.OffsetCaption = new System.Windows.Forms.Label();
      this.RangeUnit = new System.Windows.Forms.Label();
      this.Range = new System.Windows.Forms.TextBox();
      this.InformationPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // ParameterName
      // 
      this.ParameterName.AccessibleDescription = null;
      this.ParameterName.AccessibleName = null;
      resources.ApplyResources(this.ParameterName, "ParameterName");
      this.ParameterName.BackColor = System.Drawing.Color.White;
      this.ParameterName.BackgroundImage = null;
      this.ParameterName.Font = null;
      this.ParameterName.Name = "ParameterName";
      // 
      // ParameterUnit
      // 
      this.ParameterUnit.AccessibleDescription = null;
      this.ParameterUnit.AccessibleName = null;
      resources.ApplyResources(this.ParameterUnit, "ParameterUnit");
      this.ParameterUnit.AutoEllipsis = true;
      this.ParameterUnit.Font = null;
      this.ParameterUnit.Name = "ParameterUnit";
      // 
      // RangeCaption
      // 
      this.RangeCaption.AccessibleDescription = null;
      this.RangeCaption.AccessibleName = null;
      resources.ApplyResources(this.RangeCaption, "RangeCaption");
      this.RangeCaption.Font = null;
      this.RangeCaption.Name = "RangeCaption";
      // 
      // Color
      // 
      this.Color.AccessibleDescription = null;
      this.Color.AccessibleName = null;
      resources.ApplyResources(this.Color, "Color");
      this.Color.BackColor = System.Drawing.Color.Red;
      this.Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Color.Font = null;
      this.Color.Name = "Color";
      // 
      // ChannelVisible
      // 
      this.ChannelVisible.AccessibleDescription = null;
      this.ChannelVisible.AccessibleName = null;
      resources.ApplyResources(this.ChannelVisible, "ChannelVisible");
      this.ChannelVisible.BackgroundImage = null;
      this.ChannelVisible.Font = null;
      this.ChannelVisible.Name = "ChannelVisible";
      this.ChannelVisible.UseVisualStyleBackColor = true;
      // 
      // Caption
      // 
      this.Caption.AccessibleDescription = null;
      this.Caption.AccessibleName = null;
      resources.ApplyResources(this.Caption, "Caption");
      this.Caption.Font = null;
      this.Caption.ForeColor = System.Drawing.Color.Black;
      this.Caption.Name = "Caption";
      // 
      // InformationPanel
      // 
      this.InformationPanel.AccessibleDescription = null;
      this.InformationPanel.AccessibleName = null;
      resources.ApplyResources(this.InformationPanel, "InformationPanel");
      this.InformationPanel.BackgroundImage = null;
      this.InformationPanel.Controls.Add(this.OffsetUnit);
      this.InformationPanel.Controls.Add(this.Offset);
      this.InformationPanel.Controls.Add(this.OffsetCaption);
      this.InformationPanel.Controls.Add(this.RangeUnit);
      this.InformationPanel.Controls.Add(this.Range);
      this.InformationPanel.Controls.Add(this.RangeCaption);
      this.InformationPanel.Controls.Add(this.ParameterUnit);
      this.InformationPanel.Controls.Add(this.ParameterName);
      this.InformationPanel.Controls.Add(this.Caption);
      this.InformationPanel.Controls.Add(this.ChannelVisible);
      this.InformationPanel.Font = null;
      this.InformationPanel.Name = "InformationPanel";
      // 
      // OffsetUnit
      // 
      this.OffsetUnit.AccessibleDescription = null;
      this.OffsetUnit.AccessibleName = null;
      resources.ApplyResources(this.OffsetUnit, "OffsetUnit");
      this.OffsetUnit.AutoEllipsis = true;
      this.OffsetUnit.Font = null;
      this.OffsetUnit.Name = "OffsetUnit";
      // 
      // Offset
      // 
      this.Offset.AccessibleDescription = null;
      this.Offset.AccessibleName = null;
      resources.ApplyResources(this.Offset, "Offset");
      this.Offset.BackColor = System.Drawing.Color.White;
      this.Offset.BackgroundImage = null;
      this.Offset.Font = null;
      this.Offset.Name = "Offset";
      // 
      // OffsetCaption
      // 
      this.OffsetCaption.AccessibleDescription = null;
      this.OffsetCaption.AccessibleName = null;
      resources.ApplyResources(this.OffsetCaption, "OffsetCaption");
      this.OffsetCaption.Font = null;
      this.OffsetCaption.Name = "OffsetCaption";
      // 
      // RangeUnit
      // 
      this.RangeUnit.AccessibleDescription = null;
      this.RangeUnit.AccessibleName = null;
      resources.ApplyResources(this.RangeUnit, "RangeUnit");
      this.RangeUnit.AutoEllipsis = true;
      this.RangeUnit.Font = null;
      this.RangeUnit.Name = "RangeUnit";
      // 
      // Range
      // 
      this.Range.AccessibleDescription = null;
      this.Range.AccessibleName = null;
      resources.ApplyResources(this.Range, "Range");
      this.Range.BackColor = System.Drawing.Color.White;
      this.Range.BackgroundImage = null;
      this.Range.Font = null;
      this.Range.Name = "Range";
      // 
      // PrintAnalogCh
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.InformationPanel);
      this.Controls.Add(this.Color);
      this.Font = null;
      this.Name = "PrintAnalogCh";
      this.InformationPanel.ResumeLayout(false);
      this.InformationPanel.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    public System.Windows.Forms.TextBox ParameterName;
    public System.Windows.Forms.Label ParameterUnit;
    public System.Windows.Forms.Label RangeCaption;
    public System.Windows.Forms.Label Color;
    public System.Windows.Forms.CheckBox ChannelVisible;
    public System.Windows.Forms.Label Caption;
    public System.Windows.Forms.Panel InformationPanel;
    public System.Windows.Forms.Label OffsetUnit;
    public System.Windows.Forms.TextBox Offset;
    public System.Windows.Forms.Label OffsetCaption;
    public System.Windows.Forms.Label RangeUnit;
    public System.Windows.Forms.TextBox Range;
  }
}
