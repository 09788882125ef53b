namespace CalvaVik.SetupSystem.SS00100.Control
{
    partial class TableParameterEdit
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableParameterEdit));
            this.dUnit = new System.Windows.Forms.Label();
            this.dNameLink = new System.Windows.Forms.LinkLabel();
            this.dRange = new System.Windows.Forms.Label();
            this.dValuePanel = new System.Windows.Forms.Panel();
            this.dItemSelect = new System.Windows.Forms.ComboBox();
            this.dItemDisp = new System.Windows.Forms.TextBox();
            this.dNameLabel = new System.Windows.Forms.Label();
            this.dNamePanel = new System.Windows.Forms.Panel();
            this.dToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dInfo = new CalvaVik.SetupSystem.SS00020.HelpButton();
            this.dValuePanel.SuspendLayout();
            this.dNamePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dUnit
            // 
            this.dUnit.AutoEllipsis = true;
            this.dUnit.Dock = System.Windows.Forms.DockStyle.Right;
            this.dUnit.Location = new System.Drawing.Point(276, 0);
            this.dUnit.Name = "dUnit";
            this.dUnit.Size = new System.Drawing.Size(85, 20);
            this.dUnit.TabIndex = 2;
            this.dUnit.Text = "[Hz]";
            this.dUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dNameLink
            // 
            this.dNameLink.AutoEllipsis = true;
            this.dNameLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dNameLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dNameLink.Location = new System.Drawing.Point(0, 0);
            this.dNameLink.Name = "dNameLink";
            this.dNameLink.Size = new System.Drawing.Size(156, 20);
            this.dNameLink.TabIndex = 0;
            this.dNameLink.TabStop = true;
            this.dNameLink.Text = "linkLabel1";
            this.dNameLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dRange
            // 
            this.dRange.AutoEllipsis = true;
            this.dRange.Dock = System.Windows.Forms.DockStyle.Right;
            this.dRange.Location = new System.Drawing.Point(361, 0);
            this.dRange.Name = "dRange";
            this.dRange.Size = new System.Drawing.Size(140, 20);
            this.dRange.TabIndex = 3;
            this.dRange.Text = "(Min - Max)";
            this.dRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dValuePanel
            // 
            this.dValuePanel.Controls.Add(this.dItemSelect);
            this.dValuePanel.Controls.Add(this.dItemDisp);
            this.dValuePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.dValuePanel.Location = new System.Drawing.Point(156, 0);
            this.dValuePanel.Name = "dValuePanel";
            this.dValuePanel.Size = new System.Drawing.Size(120, 20);
            this.dValuePanel.TabIndex = 1;
            // 
            // dItemSelect
            // 
            this.dItemSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dItemSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dItemSelect.FormattingEnabled = true;
            this.dItemSelect.Location = new System.Drawing.Point(0, 0);
            this.dItemSelect.Name = "dItemSelect";
            this.dItemSelect.Size = new System.Drawing.Size(120, 20);
            this.dItemSelect.TabIndex = 1;
            // 
            // dItemDisp
            // 
            this.dItemDisp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dItemDisp.Location = new System.Drawing.Point(0, 0);
            this.dItemDisp.Name = "dItemDisp";
            this.dItemDisp.ReadOnly = true;
            this.dItemDisp.Size = new System.Drawing.Size(120, 19);
            this.dItemDisp.TabIndex = 2;
            // 
            // dNameLabel
            // 
            this.dNameLabel.AutoEllipsis = true;
            this.dNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dNameLabel.Location = new System.Drawing.Point(0, 0);
            this.dNameLabel.Name = "dNameLabel";
            this.dNameLabel.Size = new System.Drawing.Size(156, 20);
            this.dNameLabel.TabIndex = 0;
            this.dNameLabel.Text = "label1";
            this.dNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dNamePanel
            // 
            this.dNamePanel.Controls.Add(this.dNameLabel);
            this.dNamePanel.Controls.Add(this.dNameLink);
            this.dNamePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dNamePanel.Location = new System.Drawing.Point(0, 0);
            this.dNamePanel.Name = "dNamePanel";
            this.dNamePanel.Size = new System.Drawing.Size(156, 20);
            this.dNamePanel.TabIndex = 0;
            // 
            // dInfo
            // 
            this.dInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.dInfo.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.dInfo.FlatAppearance.BorderSize = 0;
            this.dInfo.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dInfo.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dInfo.Image = ((System.Drawing.Image)(resources.GetObject("dInfo.Image")));
            this.dInfo.Location = new System.Drawing.Point(501, 0);
            this.dInfo.Name = "dInfo";
            this.dInfo.Size = new System.Drawing.Size(19, 20);
            this.dInfo.TabIndex = 4;
            this.dInfo.TabStop = false;
            this.dInfo.UseVisualStyleBackColor = true;
            // 
            // TableParameterEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dNamePanel);
            this.Controls.Add(this.dValuePanel);
            this.Controls.Add(this.dUnit);
            this.Controls.Add(this.dRange);
            this.Controls.Add(this.dInfo);
            this.Name = "TableParameterEdit";
            this.Size = new System.Drawing.Size(520, 20);
            this.dValuePanel.ResumeLayout(false);
            this.dValuePanel.PerformLayout();
            this.dNamePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label dUnit;
        private System.Windows.Forms.LinkLabel dNameLink;
        private System.Windows.Forms.Label dRange;
        private System.Windows.Forms.Panel dValuePanel;
        private System.Windows.Forms.Label dNameLabel;
        private System.Windows.Forms.Panel dNamePanel;
        private System.Windows.Forms.ToolTip dToolTip;
        private System.Windows.Forms.ComboBox dItemSelect;
        private System.Windows.Forms.TextBox dItemDisp;
        private CalvaVik.SetupSystem.SS00020.HelpButton dInfo;
    }
}
