namespace CalvaVik.SetupSystem.SS03050.UIParts {
    partial class MonitorFunctionItem {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorFunctionItem));
            this.lblPosition = new System.Windows.Forms.Label();
            this.lblVelocity = new System.Windows.Forms.Label();
            this.lblTorque = new System.Windows.Forms.Label();
            this.picMonitorFunctionItem = new System.Windows.Forms.PictureBox();
            this.txtMonitorFunctionItem = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picMonitorFunctionItem)).BeginInit();
            this.picMonitorFunctionItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPosition
            // 
            resources.ApplyResources(this.lblPosition, "lblPosition");
            this.lblPosition.BackColor = System.Drawing.Color.Transparent;
            this.lblPosition.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPosition.Image = global::CalvaVik.SetupSystem.SS03050.Properties.Resources.EnableControlPosition;
            this.lblPosition.Name = "lblPosition";
            // 
            // lblVelocity
            // 
            resources.ApplyResources(this.lblVelocity, "lblVelocity");
            this.lblVelocity.BackColor = System.Drawing.Color.Transparent;
            this.lblVelocity.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVelocity.Image = global::CalvaVik.SetupSystem.SS03050.Properties.Resources.EnableControlVelocity;
            this.lblVelocity.Name = "lblVelocity";
            // 
            // lblTorque
            // 
            resources.ApplyResources(this.lblTorque, "lblTorque");
            this.lblTorque.BackColor = System.Drawing.Color.Transparent;
            this.lblTorque.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTorque.Image = global::CalvaVik.SetupSystem.SS03050.Properties.Resources.EnableControlTorque;
            this.lblTorque.Name = "lblTorque";
            // 
            // picMonitorFunctionItem
            // 
            resources.ApplyResources(this.picMonitorFunctionItem, "picMonitorFunctionItem");
            this.picMonitorFunctionItem.BackgroundImage = null;
            this.picMonitorFunctionItem.Controls.Add(this.lblPosition);
            this.picMonitorFunctionItem.Controls.Add(this.lblVelocity);
            this.picMonitorFunctionItem.Controls.Add(this.lblTorque);
            this.picMonitorFunctionItem.Controls.Add(this.txtMonitorFunctionItem);
            this.picMonitorFunctionItem.ImageLocation = null;
            this.picMonitorFunctionItem.Image = global::CalvaVik.SetupSystem.SS03050.Properties.Resources.backgroundImageFunctionSetting;
            this.picMonitorFunctionItem.Name = "picMonitorFunctionItem";
            this.picMonitorFunctionItem.TabStop = false;
            // 
            // txtMonitorFunctionItem
            // 
            this.txtMonitorFunctionItem.BackColor = System.Drawing.Color.White;
            this.txtMonitorFunctionItem.BackgroundImage = null;
            this.txtMonitorFunctionItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtMonitorFunctionItem, "txtMonitorFunctionItem");
            this.txtMonitorFunctionItem.Name = "txtMonitorFunctionItem";
            this.txtMonitorFunctionItem.ReadOnly = true;
            // 
            // MonitorFunctionItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.picMonitorFunctionItem);
            this.Name = "MonitorFunctionItem";
            ((System.ComponentModel.ISupportInitialize)(this.picMonitorFunctionItem)).EndInit();
            this.picMonitorFunctionItem.ResumeLayout(false);
            this.picMonitorFunctionItem.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Label lblVelocity;
        private System.Windows.Forms.Label lblTorque;
        private System.Windows.Forms.PictureBox picMonitorFunctionItem;
        private System.Windows.Forms.TextBox txtMonitorFunctionItem;

        /// <summary>
        /// UIItemからの値の設定・取得
        /// </summary>
        public string ItemName {
            set { txtMonitorFunctionItem.Text = value; }
        }

        private bool enableControlPosition;
        public bool EnableControlPosition {
            get { return enableControlPosition; }
            set {
                enableControlPosition = value;
                if (enableControlPosition) {
                    lblPosition.Image = global::CalvaVik.SetupSystem.SS03050.Properties.Resources.EnableControlPosition;
                    lblPosition.ForeColor = System.Drawing.SystemColors.HighlightText;

                } else {
                    lblPosition.Image = global::CalvaVik.SetupSystem.SS03050.Properties.Resources.EnableControlDisabled;
                    lblPosition.ForeColor = System.Drawing.Color.Gray;
                }
            }
        }

        private bool enableControlVelocity;
        public bool EnableControlVelocity {
            get { return enableControlVelocity; }
            set {
                enableControlVelocity = value;
                if (enableControlVelocity) {
                    lblVelocity.Image = global::CalvaVik.SetupSystem.SS03050.Properties.Resources.EnableControlVelocity;
                    lblVelocity.ForeColor = System.Drawing.SystemColors.HighlightText;

                } else {
                    lblVelocity.Image = global::CalvaVik.SetupSystem.SS03050.Properties.Resources.EnableControlDisabled;
                    lblVelocity.ForeColor = System.Drawing.Color.Gray;
                }
            }
        }
        private bool enableControlTorque;
        public bool EnableControlTorque {
            get { return enableControlTorque; }
            set {
                enableControlTorque = value;
                if (enableControlTorque) {
                    lblTorque.Image = global::CalvaVik.SetupSystem.SS03050.Properties.Resources.EnableControlTorque;
                    lblTorque.ForeColor = System.Drawing.SystemColors.HighlightText;

                } else {
                    lblTorque.Image = global::CalvaVik.SetupSystem.SS03050.Properties.Resources.EnableControlDisabled;
                    lblTorque.ForeColor = System.Drawing.Color.Gray;
                }
            }
        }
    }
}
