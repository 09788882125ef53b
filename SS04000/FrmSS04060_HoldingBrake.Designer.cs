namespace CalvaVik.SetupSystem.SS04000
{
    partial class FrmSS04060_HoldingBrake
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS04060_HoldingBrake));
            this.dContentPanel = new System.Windows.Forms.Panel();
            this.dExit = new System.Windows.Forms.Button();
            this.dBrakeStatusGroup = new System.Windows.Forms.GroupBox();
            this.dBrakeStatusSignal1 = new System.Windows.Forms.PictureBox();
            this.dBrakeStatusCaption1 = new System.Windows.Forms.Label();
            this.dBrakeStatusSignal0 = new System.Windows.Forms.PictureBox();
            this.dBrakeStatusCaption0 = new System.Windows.Forms.Label();
            this.dBrakeOperateGroup = new System.Windows.Forms.GroupBox();
            this.dBrakeOperateLock = new System.Windows.Forms.Button();
            this.dBrakeOperateFree = new System.Windows.Forms.Button();
            this.dControlModeGroup = new System.Windows.Forms.GroupBox();
            this.dControlModeSwitch = new System.Windows.Forms.RadioButton();
            this.dControlModePressing = new System.Windows.Forms.RadioButton();
            this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlBase.SuspendLayout();
            this.dContentPanel.SuspendLayout();
            this.dBrakeStatusGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dBrakeStatusSignal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dBrakeStatusSignal0)).BeginInit();
            this.dBrakeOperateGroup.SuspendLayout();
            this.dControlModeGroup.SuspendLayout();
            this.dTopMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // dContentPanel
            // 
            this.dContentPanel.Controls.Add(this.dExit);
            this.dContentPanel.Controls.Add(this.dBrakeStatusGroup);
            this.dContentPanel.Controls.Add(this.dBrakeOperateGroup);
            this.dContentPanel.Controls.Add(this.dControlModeGroup);
            resources.ApplyResources(this.dContentPanel, "dContentPanel");
            this.dContentPanel.Name = "dContentPanel";
            // 
            // dExit
            // 
            resources.ApplyResources(this.dExit, "dExit");
            this.dExit.Name = "dExit";
            this.dExit.UseVisualStyleBackColor = true;
            // 
            // dBrakeStatusGroup
            // 
            resources.ApplyResources(this.dBrakeStatusGroup, "dBrakeStatusGroup");
            this.dBrakeStatusGroup.Controls.Add(this.dBrakeStatusSignal1);
            this.dBrakeStatusGroup.Controls.Add(this.dBrakeStatusCaption1);
            this.dBrakeStatusGroup.Controls.Add(this.dBrakeStatusSignal0);
            this.dBrakeStatusGroup.Controls.Add(this.dBrakeStatusCaption0);
            this.dBrakeStatusGroup.Name = "dBrakeStatusGroup";
            this.dBrakeStatusGroup.TabStop = false;
            // 
            // dBrakeStatusSignal1
            // 
            this.dBrakeStatusSignal1.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Icon_StatusActive;
            resources.ApplyResources(this.dBrakeStatusSignal1, "dBrakeStatusSignal1");
            this.dBrakeStatusSignal1.Name = "dBrakeStatusSignal1";
            this.dBrakeStatusSignal1.TabStop = false;
            // 
            // dBrakeStatusCaption1
            // 
            this.dBrakeStatusCaption1.AutoEllipsis = true;
            resources.ApplyResources(this.dBrakeStatusCaption1, "dBrakeStatusCaption1");
            this.dBrakeStatusCaption1.Name = "dBrakeStatusCaption1";
            // 
            // dBrakeStatusSignal0
            // 
            this.dBrakeStatusSignal0.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Icon_StatusInactive;
            resources.ApplyResources(this.dBrakeStatusSignal0, "dBrakeStatusSignal0");
            this.dBrakeStatusSignal0.Name = "dBrakeStatusSignal0";
            this.dBrakeStatusSignal0.TabStop = false;
            // 
            // dBrakeStatusCaption0
            // 
            this.dBrakeStatusCaption0.AutoEllipsis = true;
            resources.ApplyResources(this.dBrakeStatusCaption0, "dBrakeStatusCaption0");
            this.dBrakeStatusCaption0.Name = "dBrakeStatusCaption0";
            // 
            // dBrakeOperateGroup
            // 
            resources.ApplyResources(this.dBrakeOperateGroup, "dBrakeOperateGroup");
            this.dBrakeOperateGroup.Controls.Add(this.dBrakeOperateLock);
            this.dBrakeOperateGroup.Controls.Add(this.dBrakeOperateFree);
            this.dBrakeOperateGroup.Name = "dBrakeOperateGroup";
            this.dBrakeOperateGroup.TabStop = false;
            // 
            // dBrakeOperateLock
            // 
            resources.ApplyResources(this.dBrakeOperateLock, "dBrakeOperateLock");
            this.dBrakeOperateLock.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Icon_OperationLock;
            this.dBrakeOperateLock.Name = "dBrakeOperateLock";
            this.dBrakeOperateLock.UseVisualStyleBackColor = true;
            // 
            // dBrakeOperateFree
            // 
            resources.ApplyResources(this.dBrakeOperateFree, "dBrakeOperateFree");
            this.dBrakeOperateFree.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.Icon_OperationExecute;
            this.dBrakeOperateFree.Name = "dBrakeOperateFree";
            this.dBrakeOperateFree.UseVisualStyleBackColor = true;
            // 
            // dControlModeGroup
            // 
            resources.ApplyResources(this.dControlModeGroup, "dControlModeGroup");
            this.dControlModeGroup.Controls.Add(this.dControlModeSwitch);
            this.dControlModeGroup.Controls.Add(this.dControlModePressing);
            this.dControlModeGroup.Name = "dControlModeGroup";
            this.dControlModeGroup.TabStop = false;
            // 
            // dControlModeSwitch
            // 
            resources.ApplyResources(this.dControlModeSwitch, "dControlModeSwitch");
            this.dControlModeSwitch.Name = "dControlModeSwitch";
            this.dControlModeSwitch.TabStop = true;
            this.dControlModeSwitch.UseVisualStyleBackColor = true;
            // 
            // dControlModePressing
            // 
            resources.ApplyResources(this.dControlModePressing, "dControlModePressing");
            this.dControlModePressing.Name = "dControlModePressing";
            this.dControlModePressing.TabStop = true;
            this.dControlModePressing.UseVisualStyleBackColor = true;
            // 
            // dTopMenu
            // 
            this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_Help});
            resources.ApplyResources(this.dTopMenu, "dTopMenu");
            this.dTopMenu.Name = "dTopMenu";
            // 
            // dTopMenu_Help
            // 
            this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_HelpManual});
            this.dTopMenu_Help.Name = "dTopMenu_Help";
            resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
            // 
            // dTopMenu_HelpManual
            // 
            this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.ToolIcon_HelpManual;
            this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
            resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
            // 
            // FrmSS04060_HoldingBrake
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dContentPanel);
            this.Controls.Add(this.dTopMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.dTopMenu;
            this.MaximizeBox = false;
            this.Name = "FrmSS04060_HoldingBrake";
            this.Controls.SetChildIndex(this.dTopMenu, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.dContentPanel, 0);
            this.pnlBase.ResumeLayout(false);
            this.dContentPanel.ResumeLayout(false);
            this.dBrakeStatusGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dBrakeStatusSignal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dBrakeStatusSignal0)).EndInit();
            this.dBrakeOperateGroup.ResumeLayout(false);
            this.dControlModeGroup.ResumeLayout(false);
            this.dControlModeGroup.PerformLayout();
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel dContentPanel;
        private System.Windows.Forms.GroupBox dControlModeGroup;
        private System.Windows.Forms.RadioButton dControlModePressing;
        private System.Windows.Forms.RadioButton dControlModeSwitch;
        private System.Windows.Forms.GroupBox dBrakeOperateGroup;
        private System.Windows.Forms.Button dBrakeOperateFree;
        private System.Windows.Forms.Button dBrakeOperateLock;
        private System.Windows.Forms.GroupBox dBrakeStatusGroup;
        private System.Windows.Forms.Label dBrakeStatusCaption1;
        private System.Windows.Forms.Label dBrakeStatusCaption0;
        private System.Windows.Forms.Button dExit;
        private System.Windows.Forms.PictureBox dBrakeStatusSignal1;
        private System.Windows.Forms.PictureBox dBrakeStatusSignal0;
        private SS00100.Control.SetupAppMenuStrip dTopMenu;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;

    }
}
