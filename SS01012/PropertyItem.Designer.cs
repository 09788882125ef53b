namespace CalvaVik.SetupSystem.SS01012
{
    partial class PropertyItem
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.dPropertyValue = new System.Windows.Forms.Label();
            this.dPropertyCaption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dPropertyValue
            // 
            this.dPropertyValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dPropertyValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dPropertyValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dPropertyValue.Location = new System.Drawing.Point(168, 3);
            this.dPropertyValue.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.dPropertyValue.Name = "dPropertyValue";
            this.dPropertyValue.Size = new System.Drawing.Size(279, 19);
            this.dPropertyValue.TabIndex = 8;
            this.dPropertyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dPropertyCaption
            // 
            this.dPropertyCaption.AutoEllipsis = true;
            this.dPropertyCaption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dPropertyCaption.Location = new System.Drawing.Point(3, 6);
            this.dPropertyCaption.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.dPropertyCaption.Name = "dPropertyCaption";
            this.dPropertyCaption.Size = new System.Drawing.Size(159, 12);
            this.dPropertyCaption.TabIndex = 7;
            // 
            // PropertyItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dPropertyValue);
            this.Controls.Add(this.dPropertyCaption);
            this.Name = "PropertyItem";
            this.Size = new System.Drawing.Size(450, 26);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label dPropertyValue;
        private System.Windows.Forms.Label dPropertyCaption;
    }
}
