namespace CalvaVik.SetupSystem.SS06200.ChCtrl {
    partial class DigitalChSettingView {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.dParameterName = new System.Windows.Forms.Label();
            this.dChLabel = new System.Windows.Forms.Label();
            this.dColorLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dParameterName
            // 
            this.dParameterName.AutoEllipsis = true;
            this.dParameterName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dParameterName.Location = new System.Drawing.Point(52, 0);
            this.dParameterName.Name = "dParameterName";
            this.dParameterName.Size = new System.Drawing.Size(298, 26);
            this.dParameterName.TabIndex = 9;
            this.dParameterName.Text = "[NotShow] Axis no\r\n[NotShow] Parameter name";
            this.dParameterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dChLabel
            // 
            this.dChLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.dChLabel.Location = new System.Drawing.Point(16, 0);
            this.dChLabel.Name = "dChLabel";
            this.dChLabel.Size = new System.Drawing.Size(36, 26);
            this.dChLabel.TabIndex = 7;
            this.dChLabel.Text = "CH{0}";
            this.dChLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dColorLabel
            // 
            this.dColorLabel.BackColor = System.Drawing.Color.Red;
            this.dColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dColorLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.dColorLabel.Location = new System.Drawing.Point(0, 0);
            this.dColorLabel.Name = "dColorLabel";
            this.dColorLabel.Size = new System.Drawing.Size(16, 26);
            this.dColorLabel.TabIndex = 6;
            // 
            // DigitalChSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dParameterName);
            this.Controls.Add(this.dChLabel);
            this.Controls.Add(this.dColorLabel);
            this.Name = "DigitalChSettingView";
            this.Size = new System.Drawing.Size(350, 26);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label dParameterName;
        private System.Windows.Forms.Label dChLabel;
        private System.Windows.Forms.Label dColorLabel;
    }
}
