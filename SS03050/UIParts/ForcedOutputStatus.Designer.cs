namespace CalvaVik.SetupSystem.SS03050.UIParts
{
    partial class ForcedOutputStatus
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForcedOutputStatus));
            this.layoutOutputSignalStatus = new System.Windows.Forms.TableLayoutPanel();
            this.layoutCenteringStatus = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.layoutCenteringItem = new System.Windows.Forms.TableLayoutPanel();
            this.outputSignalTitle = new CalvaVik.SetupSystem.SS03050.UIParts.MonitorIOItemShort();
            this.pnlForcedOutpuCtrl = new System.Windows.Forms.Panel();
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
            this.layoutOutputSignalStatus.AccessibleDescription = null;
            this.layoutOutputSignalStatus.AccessibleName = null;
            resources.ApplyResources(this.layoutOutputSignalStatus, "layoutOutputSignalStatus");
            this.layoutOutputSignalStatus.BackgroundImage = null;
            this.layoutOutputSignalStatus.Controls.Add(this.layoutCenteringStatus, 2, 0);
            this.layoutOutputSignalStatus.Controls.Add(this.layoutCenteringItem, 0, 0);
            this.layoutOutputSignalStatus.Controls.Add(this.pnlForcedOutpuCtrl, 1, 0);
            this.layoutOutputSignalStatus.Font = null;
            this.layoutOutputSignalStatus.Name = "layoutOutputSignalStatus";
            // 
            // layoutCenteringStatus
            // 
            this.layoutCenteringStatus.AccessibleDescription = null;
            this.layoutCenteringStatus.AccessibleName = null;
            resources.ApplyResources(this.layoutCenteringStatus, "layoutCenteringStatus");
            this.layoutCenteringStatus.BackgroundImage = null;
            this.layoutCenteringStatus.Controls.Add(this.lblStatus, 1, 1);
            this.layoutCenteringStatus.Font = null;
            this.layoutCenteringStatus.Name = "layoutCenteringStatus";
            // 
            // lblStatus
            // 
            this.lblStatus.AccessibleDescription = null;
            this.lblStatus.AccessibleName = null;
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.Font = null;
            this.lblStatus.Name = "lblStatus";
            // 
            // layoutCenteringItem
            // 
            this.layoutCenteringItem.AccessibleDescription = null;
            this.layoutCenteringItem.AccessibleName = null;
            resources.ApplyResources(this.layoutCenteringItem, "layoutCenteringItem");
            this.layoutCenteringItem.BackgroundImage = null;
            this.layoutCenteringItem.Controls.Add(this.outputSignalTitle, 1, 1);
            this.layoutCenteringItem.Font = null;
            this.layoutCenteringItem.Name = "layoutCenteringItem";
            // 
            // outputSignalTitle
            // 
            this.outputSignalTitle.AccessibleDescription = null;
            this.outputSignalTitle.AccessibleName = null;
            resources.ApplyResources(this.outputSignalTitle, "outputSignalTitle");
            this.outputSignalTitle.BackgroundImage = null;
            this.outputSignalTitle.Font = null;
            this.outputSignalTitle.Name = "outputSignalTitle";
            this.outputSignalTitle.TabStop = false;
            // 
            // pnlForcedOutpuCtrl
            // 
            this.pnlForcedOutpuCtrl.AccessibleDescription = null;
            this.pnlForcedOutpuCtrl.AccessibleName = null;
            resources.ApplyResources(this.pnlForcedOutpuCtrl, "pnlForcedOutpuCtrl");
            this.pnlForcedOutpuCtrl.BackgroundImage = null;
            this.pnlForcedOutpuCtrl.Font = null;
            this.pnlForcedOutpuCtrl.Name = "pnlForcedOutpuCtrl";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // monitorIOItemShort1
            // 
            this.monitorIOItemShort1.AccessibleDescription = null;
            this.monitorIOItemShort1.AccessibleName = null;
            resources.ApplyResources(this.monitorIOItemShort1, "monitorIOItemShort1");
            this.monitorIOItemShort1.BackgroundImage = null;
            this.monitorIOItemShort1.Font = null;
            this.monitorIOItemShort1.Name = "monitorIOItemShort1";
            // 
            // ForcedOutputStatus
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.layoutOutputSignalStatus);
            this.Font = null;
            this.Name = "ForcedOutputStatus";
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
        private System.Windows.Forms.Panel pnlForcedOutpuCtrl;
    }
}
