namespace CalvaVik.SetupSystem.SS06400.Controls.ChDisp
{
    partial class CtrlDigitalDisp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDigitalDisp));
            this.chkEffective = new System.Windows.Forms.CheckBox();
            this.lblChannel = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblValueTitle = new System.Windows.Forms.Label();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.lblColor = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkEffective
            // 
            this.chkEffective.AccessibleDescription = null;
            this.chkEffective.AccessibleName = null;
            resources.ApplyResources(this.chkEffective, "chkEffective");
            this.chkEffective.BackgroundImage = null;
            this.chkEffective.Font = null;
            this.chkEffective.Name = "chkEffective";
            this.chkEffective.UseVisualStyleBackColor = true;
            this.chkEffective.CheckedChanged += new System.EventHandler(this.chkEffective_CheckedChanged);
            // 
            // lblChannel
            // 
            this.lblChannel.AccessibleDescription = null;
            this.lblChannel.AccessibleName = null;
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.Font = null;
            this.lblChannel.Name = "lblChannel";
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
            // lblValueTitle
            // 
            this.lblValueTitle.AccessibleDescription = null;
            this.lblValueTitle.AccessibleName = null;
            resources.ApplyResources(this.lblValueTitle, "lblValueTitle");
            this.lblValueTitle.Font = null;
            this.lblValueTitle.ForeColor = System.Drawing.Color.Black;
            this.lblValueTitle.Name = "lblValueTitle";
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
            // lblColor
            // 
            this.lblColor.AccessibleDescription = null;
            this.lblColor.AccessibleName = null;
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.BackColor = System.Drawing.Color.Red;
            this.lblColor.BackgroundImage = null;
            this.lblColor.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblColor.Font = null;
            this.lblColor.Name = "lblColor";
            this.lblColor.UseVisualStyleBackColor = false;
            // 
            // CtrlDigitalDisp
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.chkEffective);
            this.Controls.Add(this.lblChannel);
            this.Controls.Add(this.txtParameter);
            this.Controls.Add(this.lblValueTitle);
            this.Controls.Add(this.txtValue);
            this.Font = null;
            this.Name = "CtrlDigitalDisp";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkEffective;
        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblValueTitle;
        private System.Windows.Forms.TextBox txtParameter;
        private System.Windows.Forms.Button lblColor;
    }
}
