namespace CalvaVik.SetupSystem.SS06400.Print
{
  partial class PrintDigitalCh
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintDigitalCh));
      this.ParameterName = new System.Windows.Forms.TextBox();
      this.Caption = new System.Windows.Forms.Label();
      this.InformationPanel = new System.Windows.Forms.Panel();
      this.ChannelVisible = new System.Windows.Forms.CheckBox();
      this.Color = new System.Windows.Forms.Label();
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
      this.InformationPanel.Controls.Add(this.ParameterName);
      this.InformationPanel.Controls.Add(this.Caption);
      this.InformationPanel.Controls.Add(this.ChannelVisible);
      this.InformationPanel.Font = null;
      this.InformationPanel.Name = "InformationPanel";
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
      // PrintDigitalCh
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.InformationPanel);
      this.Controls.Add(this.Color);
      this.Font = null;
      this.Name = "PrintDigitalCh";
      this.InformationPanel.ResumeLayout(false);
      this.InformationPanel.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    public System.Windows.Forms.TextBox ParameterName;
    public System.Windows.Forms.Label Caption;
    public System.Windows.Forms.Panel InformationPanel;
    public System.Windows.Forms.CheckBox ChannelVisible;
    public System.Windows.Forms.Label Color;
  }
}
