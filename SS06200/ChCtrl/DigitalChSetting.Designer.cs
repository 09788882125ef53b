namespace CalvaVik.SetupSystem.SS06200.ChCtrl
{
	partial class DigitalChSetting
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.dChSettingPanel = new System.Windows.Forms.Panel();
			this.dChSettingModeButton = new System.Windows.Forms.Button();
			this.dChLabel = new System.Windows.Forms.Label();
			this.dColorButton = new System.Windows.Forms.Button();
			this.dMaintButtonPanel = new System.Windows.Forms.Panel();
			this.dAxisPanel = new System.Windows.Forms.Panel();
			this.dAxisNameLabel = new System.Windows.Forms.Label();
			this.dAxisSelector = new System.Windows.Forms.ComboBox();
			this.dMaintButtonPanel.SuspendLayout();
			this.dAxisPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dChSettingPanel
			// 
			this.dChSettingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dChSettingPanel.Location = new System.Drawing.Point(52, 20);
			this.dChSettingPanel.Name = "dChSettingPanel";
			this.dChSettingPanel.Size = new System.Drawing.Size(270, 24);
			this.dChSettingPanel.TabIndex = 2;
			// 
			// dChSettingModeButton
			// 
			this.dChSettingModeButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dChSettingModeButton.Location = new System.Drawing.Point(0, 21);
			this.dChSettingModeButton.Name = "dChSettingModeButton";
			this.dChSettingModeButton.Size = new System.Drawing.Size(28, 23);
			this.dChSettingModeButton.TabIndex = 0;
			this.dChSettingModeButton.UseVisualStyleBackColor = true;
			// 
			// dChLabel
			// 
			this.dChLabel.Dock = System.Windows.Forms.DockStyle.Left;
			this.dChLabel.Location = new System.Drawing.Point(16, 0);
			this.dChLabel.Name = "dChLabel";
			this.dChLabel.Size = new System.Drawing.Size(36, 44);
			this.dChLabel.TabIndex = 1;
			this.dChLabel.Text = "CH{0}";
			this.dChLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dColorButton
			// 
			this.dColorButton.BackColor = System.Drawing.Color.Red;
			this.dColorButton.Dock = System.Windows.Forms.DockStyle.Left;
			this.dColorButton.Location = new System.Drawing.Point(0, 0);
			this.dColorButton.Name = "dColorButton";
			this.dColorButton.Size = new System.Drawing.Size(16, 44);
			this.dColorButton.TabIndex = 0;
			this.dColorButton.UseVisualStyleBackColor = false;
			// 
			// dMaintButtonPanel
			// 
			this.dMaintButtonPanel.Controls.Add(this.dChSettingModeButton);
			this.dMaintButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.dMaintButtonPanel.Location = new System.Drawing.Point(322, 0);
			this.dMaintButtonPanel.Name = "dMaintButtonPanel";
			this.dMaintButtonPanel.Size = new System.Drawing.Size(28, 44);
			this.dMaintButtonPanel.TabIndex = 3;
			// 
			// dAxisPanel
			// 
			this.dAxisPanel.Controls.Add(this.dAxisNameLabel);
			this.dAxisPanel.Controls.Add(this.dAxisSelector);
			this.dAxisPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.dAxisPanel.Location = new System.Drawing.Point(52, 0);
			this.dAxisPanel.Name = "dAxisPanel";
			this.dAxisPanel.Size = new System.Drawing.Size(270, 20);
			this.dAxisPanel.TabIndex = 8;
			// 
			// dAxisNameLabel
			// 
			this.dAxisNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dAxisNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dAxisNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dAxisNameLabel.Location = new System.Drawing.Point(46, 0);
			this.dAxisNameLabel.Name = "dAxisNameLabel";
			this.dAxisNameLabel.Size = new System.Drawing.Size(224, 20);
			this.dAxisNameLabel.TabIndex = 1;
			this.dAxisNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dAxisSelector
			// 
			this.dAxisSelector.Dock = System.Windows.Forms.DockStyle.Left;
			this.dAxisSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dAxisSelector.FormattingEnabled = true;
			this.dAxisSelector.Location = new System.Drawing.Point(0, 0);
			this.dAxisSelector.Name = "dAxisSelector";
			this.dAxisSelector.Size = new System.Drawing.Size(46, 20);
			this.dAxisSelector.TabIndex = 0;
			// 
			// DigitalChSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dChSettingPanel);
			this.Controls.Add(this.dAxisPanel);
			this.Controls.Add(this.dMaintButtonPanel);
			this.Controls.Add(this.dChLabel);
			this.Controls.Add(this.dColorButton);
			this.Name = "DigitalChSetting";
			this.Size = new System.Drawing.Size(350, 44);
			this.dMaintButtonPanel.ResumeLayout(false);
			this.dAxisPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel dChSettingPanel;
		private System.Windows.Forms.Button dChSettingModeButton;
		private System.Windows.Forms.Label dChLabel;
		private System.Windows.Forms.Button dColorButton;
		private System.Windows.Forms.Panel dMaintButtonPanel;
		private System.Windows.Forms.Panel dAxisPanel;
		private System.Windows.Forms.Label dAxisNameLabel;
		private System.Windows.Forms.ComboBox dAxisSelector;

	}
}
