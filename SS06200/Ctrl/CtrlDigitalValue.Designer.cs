namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    partial class CtrlDigitalValue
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDigitalValue));
            this.lblColor = new System.Windows.Forms.Label();
            this.lblScrollChannel = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.txtAxisNo = new System.Windows.Forms.TextBox();
            this.txtAxisNM = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblColor
            // 
            this.lblColor.AccessibleDescription = null;
            this.lblColor.AccessibleName = null;
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.BackColor = System.Drawing.Color.Red;
            this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColor.Font = null;
            this.lblColor.Name = "lblColor";
            // 
            // lblScrollChannel
            // 
            this.lblScrollChannel.AccessibleDescription = null;
            this.lblScrollChannel.AccessibleName = null;
            resources.ApplyResources(this.lblScrollChannel, "lblScrollChannel");
            this.lblScrollChannel.Font = null;
            this.lblScrollChannel.Name = "lblScrollChannel";
            // 
            // txtValue
            // 
            this.txtValue.AccessibleDescription = null;
            this.txtValue.AccessibleName = null;
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.BackColor = System.Drawing.SystemColors.Control;
            this.txtValue.BackgroundImage = null;
            this.txtValue.Font = null;
            this.txtValue.Name = "txtValue";
            // 
            // lblValue
            // 
            this.lblValue.AccessibleDescription = null;
            this.lblValue.AccessibleName = null;
            resources.ApplyResources(this.lblValue, "lblValue");
            this.lblValue.Font = null;
            this.lblValue.ForeColor = System.Drawing.Color.Black;
            this.lblValue.Name = "lblValue";
            // 
            // txtParameter
            // 
            this.txtParameter.AccessibleDescription = null;
            this.txtParameter.AccessibleName = null;
            resources.ApplyResources(this.txtParameter, "txtParameter");
            this.txtParameter.BackColor = System.Drawing.SystemColors.Control;
            this.txtParameter.BackgroundImage = null;
            this.txtParameter.Font = null;
            this.txtParameter.Name = "txtParameter";
            // 
            // txtAxisNo
            // 
            this.txtAxisNo.AccessibleDescription = null;
            this.txtAxisNo.AccessibleName = null;
            resources.ApplyResources(this.txtAxisNo, "txtAxisNo");
            this.txtAxisNo.BackColor = System.Drawing.SystemColors.Control;
            this.txtAxisNo.BackgroundImage = null;
            this.txtAxisNo.Font = null;
            this.txtAxisNo.Name = "txtAxisNo";
            // 
            // txtAxisNM
            // 
            this.txtAxisNM.AccessibleDescription = null;
            this.txtAxisNM.AccessibleName = null;
            resources.ApplyResources(this.txtAxisNM, "txtAxisNM");
            this.txtAxisNM.BackColor = System.Drawing.SystemColors.Control;
            this.txtAxisNM.BackgroundImage = null;
            this.txtAxisNM.Font = null;
            this.txtAxisNM.Name = "txtAxisNM";
            // 
            // CtrlDigitalValue
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.txtAxisNM);
            this.Controls.Add(this.txtAxisNo);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblScrollChannel);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.txtParameter);
            this.Font = null;
            this.Name = "CtrlDigitalValue";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lblScrollChannel;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox txtParameter;
        private System.Windows.Forms.TextBox txtAxisNo;
        private System.Windows.Forms.TextBox txtAxisNM;
    }
}
