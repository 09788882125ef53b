namespace CalvaVik.SetupSystem.SS00100.Control
{
    partial class StringParameterView
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StringParameterView));
            this.dNamePanel = new System.Windows.Forms.Panel();
            this.dNameLabel = new System.Windows.Forms.Label();
            this.dNameLink = new System.Windows.Forms.LinkLabel();
            this.dToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dValuePanel = new System.Windows.Forms.Panel();
            this.dStringValue = new System.Windows.Forms.Label();
            this.dRange = new System.Windows.Forms.Label();
            this.dInfo = new CalvaVik.SetupSystem.SS00020.HelpButton();
            this.dUnit = new System.Windows.Forms.Label();
            this.dNamePanel.SuspendLayout();
            this.dValuePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dNamePanel
            // 
            this.dNamePanel.Controls.Add(this.dNameLabel);
            this.dNamePanel.Controls.Add(this.dNameLink);
            this.dNamePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dNamePanel.Location = new System.Drawing.Point(0, 0);
            this.dNamePanel.Name = "dNamePanel";
            this.dNamePanel.Size = new System.Drawing.Size(156, 20);
            this.dNamePanel.TabIndex = 1;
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
            // dValuePanel
            // 
            this.dValuePanel.Controls.Add(this.dStringValue);
            this.dValuePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.dValuePanel.Location = new System.Drawing.Point(156, 0);
            this.dValuePanel.Name = "dValuePanel";
            this.dValuePanel.Size = new System.Drawing.Size(120, 20);
            this.dValuePanel.TabIndex = 6;
            // 
            // dStringValue
            // 
            this.dStringValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dStringValue.AutoEllipsis = true;
            this.dStringValue.BackColor = System.Drawing.Color.GhostWhite;
            this.dStringValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dStringValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dStringValue.Location = new System.Drawing.Point(0, 0);
            this.dStringValue.Name = "dStringValue";
            this.dStringValue.Size = new System.Drawing.Size(120, 19);
            this.dStringValue.TabIndex = 0;
            this.dStringValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dRange
            // 
            this.dRange.AutoEllipsis = true;
            this.dRange.Dock = System.Windows.Forms.DockStyle.Right;
            this.dRange.Location = new System.Drawing.Point(361, 0);
            this.dRange.Name = "dRange";
            this.dRange.Size = new System.Drawing.Size(140, 20);
            this.dRange.TabIndex = 8;
            this.dRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.dInfo.TabIndex = 0;
            this.dInfo.TabStop = false;
            this.dInfo.UseVisualStyleBackColor = true;
            // 
            // dUnit
            // 
            this.dUnit.AutoEllipsis = true;
            this.dUnit.Dock = System.Windows.Forms.DockStyle.Right;
            this.dUnit.Location = new System.Drawing.Point(276, 0);
            this.dUnit.Name = "dUnit";
            this.dUnit.Size = new System.Drawing.Size(85, 20);
            this.dUnit.TabIndex = 9;
            this.dUnit.Text = "[Hz]";
            this.dUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StringParameterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dNamePanel);
            this.Controls.Add(this.dValuePanel);
            this.Controls.Add(this.dUnit);
            this.Controls.Add(this.dRange);
            this.Controls.Add(this.dInfo);
            this.Name = "StringParameterView";
            this.Size = new System.Drawing.Size(520, 20);
            this.dNamePanel.ResumeLayout(false);
            this.dValuePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel dNamePanel;
        private System.Windows.Forms.Label dNameLabel;
        private System.Windows.Forms.LinkLabel dNameLink;
        private CalvaVik.SetupSystem.SS00020.HelpButton dInfo;
        private System.Windows.Forms.ToolTip dToolTip;
        private System.Windows.Forms.Panel dValuePanel;
        private System.Windows.Forms.Label dStringValue;
        private System.Windows.Forms.Label dRange;
        private System.Windows.Forms.Label dUnit;
    }
}
