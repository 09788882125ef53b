namespace CalvaVik.SetupSystem.SS03050.UIParts {
    partial class OutputSignalStatus {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputSignalStatus));
            this.layoutOutputSignalStatus = new System.Windows.Forms.TableLayoutPanel();
            this.layoutCenteringStatus = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.layoutCenteringItem = new System.Windows.Forms.TableLayoutPanel();
            this.outputSignalTitle = new CalvaVik.SetupSystem.SS03050.UIParts.MonitorIOItemShort();
            this.pnlEditCtrl = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.monitorIOItemShort1 = new CalvaVik.SetupSystem.SS03050.UIParts.MonitorIOItemShort();
            this.layoutOutputSignalStatus.SuspendLayout();
            this.layoutCenteringStatus.SuspendLayout();
            this.layoutCenteringItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutOutputSignalStatus
            // 
            resources.ApplyResources(this.layoutOutputSignalStatus, "layoutOutputSignalStatus");
            this.layoutOutputSignalStatus.BackgroundImage = null;
            this.layoutOutputSignalStatus.Controls.Add(this.layoutCenteringStatus, 2, 0);
            this.layoutOutputSignalStatus.Controls.Add(this.layoutCenteringItem, 0, 0);
            this.layoutOutputSignalStatus.Controls.Add(this.pnlEditCtrl, 1, 0);
            this.layoutOutputSignalStatus.Name = "layoutOutputSignalStatus";
            // 
            // layoutCenteringStatus
            // 
            resources.ApplyResources(this.layoutCenteringStatus, "layoutCenteringStatus");
            this.layoutCenteringStatus.BackgroundImage = null;
            this.layoutCenteringStatus.Controls.Add(this.lblStatus, 1, 1);
            this.layoutCenteringStatus.Name = "layoutCenteringStatus";
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // layoutCenteringItem
            // 
            resources.ApplyResources(this.layoutCenteringItem, "layoutCenteringItem");
            this.layoutCenteringItem.BackgroundImage = null;
            this.layoutCenteringItem.Controls.Add(this.outputSignalTitle, 1, 1);
            this.layoutCenteringItem.Name = "layoutCenteringItem";
            // 
            // outputSignalTitle
            // 
            resources.ApplyResources(this.outputSignalTitle, "outputSignalTitle");
            this.outputSignalTitle.BackgroundImage = null;
            this.outputSignalTitle.Name = "outputSignalTitle";
            this.outputSignalTitle.TabStop = false;
            // 
            // pnlEditCtrl
            // 
            this.pnlEditCtrl.BackgroundImage = null;
            resources.ApplyResources(this.pnlEditCtrl, "pnlEditCtrl");
            this.pnlEditCtrl.Name = "pnlEditCtrl";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // monitorIOItemShort1
            // 
            resources.ApplyResources(this.monitorIOItemShort1, "monitorIOItemShort1");
            this.monitorIOItemShort1.BackgroundImage = null;
            this.monitorIOItemShort1.Name = "monitorIOItemShort1";
            // 
            // OutputSignalStatus
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.layoutOutputSignalStatus);
            this.Name = "OutputSignalStatus";
            this.layoutOutputSignalStatus.ResumeLayout(false);
            this.layoutCenteringStatus.ResumeLayout(false);
            this.layoutCenteringItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel layoutOutputSignalStatus;
        private System.Windows.Forms.TableLayoutPanel layoutCenteringItem;
        private MonitorIOItemShort outputSignalTitle;
        private System.Windows.Forms.TableLayoutPanel layoutCenteringStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MonitorIOItemShort monitorIOItemShort1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlEditCtrl;
    }
}
