namespace CalvaVik.SetupSystem.SS09000
{
    partial class FrmSS09000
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS09000));
            this.pnlMonitorSpan = new System.Windows.Forms.Panel();
            this.pnlMonitorSpanVisible = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.numMonitorSpan = new CalvaVik.SetupSystem.SS00020.ExtNumericUpDownOverWrite();
            this.label5 = new System.Windows.Forms.Label();
            this.tabDirectMonitor = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tsmMain = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.tsbToFile = new System.Windows.Forms.ToolStripButton();
            this.tsbToAmp = new System.Windows.Forms.ToolStripButton();
            this.menuMain = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAmp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRead = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToAmp = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlBase.SuspendLayout();
            this.pnlMonitorSpan.SuspendLayout();
            this.pnlMonitorSpanVisible.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMonitorSpan)).BeginInit();
            this.tabDirectMonitor.SuspendLayout();
            this.tsmMain.SuspendLayout();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            this.ampMotorTypeFlame.AccessibleDescription = null;
            this.ampMotorTypeFlame.AccessibleName = null;
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            this.ampMotorTypeFlame.BackgroundImage = null;
            this.ampMotorTypeFlame.Font = null;
            // 
            // pnlBase
            // 
            this.pnlBase.AccessibleDescription = null;
            this.pnlBase.AccessibleName = null;
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.BackgroundImage = null;
            this.pnlBase.Controls.Add(this.tabDirectMonitor);
            this.pnlBase.Controls.Add(this.pnlMonitorSpan);
            this.pnlBase.Font = null;
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlMonitorSpan, 0);
            this.pnlBase.Controls.SetChildIndex(this.tabDirectMonitor, 0);
            // 
            // pnlMonitorSpan
            // 
            this.pnlMonitorSpan.AccessibleDescription = null;
            this.pnlMonitorSpan.AccessibleName = null;
            resources.ApplyResources(this.pnlMonitorSpan, "pnlMonitorSpan");
            this.pnlMonitorSpan.BackgroundImage = null;
            this.pnlMonitorSpan.Controls.Add(this.pnlMonitorSpanVisible);
            this.pnlMonitorSpan.Font = null;
            this.pnlMonitorSpan.Name = "pnlMonitorSpan";
            // 
            // pnlMonitorSpanVisible
            // 
            this.pnlMonitorSpanVisible.AccessibleDescription = null;
            this.pnlMonitorSpanVisible.AccessibleName = null;
            resources.ApplyResources(this.pnlMonitorSpanVisible, "pnlMonitorSpanVisible");
            this.pnlMonitorSpanVisible.BackgroundImage = null;
            this.pnlMonitorSpanVisible.Controls.Add(this.label6);
            this.pnlMonitorSpanVisible.Controls.Add(this.numMonitorSpan);
            this.pnlMonitorSpanVisible.Controls.Add(this.label5);
            this.pnlMonitorSpanVisible.Font = null;
            this.pnlMonitorSpanVisible.Name = "pnlMonitorSpanVisible";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // numMonitorSpan
            // 
            this.numMonitorSpan.AccessibleDescription = null;
            this.numMonitorSpan.AccessibleName = null;
            resources.ApplyResources(this.numMonitorSpan, "numMonitorSpan");
            this.numMonitorSpan.Font = null;
            this.numMonitorSpan.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numMonitorSpan.Name = "numMonitorSpan";
            this.numMonitorSpan.Value = new decimal(new int[] {
            12345,
            0,
            0,
            0});
            this.numMonitorSpan.Validated += new System.EventHandler(this.numMonitorSpan_ValueChanged);
            this.numMonitorSpan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numMonitorSpan_KeyDown);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // tabDirectMonitor
            // 
            this.tabDirectMonitor.AccessibleDescription = null;
            this.tabDirectMonitor.AccessibleName = null;
            resources.ApplyResources(this.tabDirectMonitor, "tabDirectMonitor");
            this.tabDirectMonitor.BackgroundImage = null;
            this.tabDirectMonitor.Controls.Add(this.tabPage1);
            this.tabDirectMonitor.Controls.Add(this.tabPage6);
            this.tabDirectMonitor.Controls.Add(this.tabPage7);
            this.tabDirectMonitor.Controls.Add(this.tabPage8);
            this.tabDirectMonitor.Controls.Add(this.tabPage2);
            this.tabDirectMonitor.Controls.Add(this.tabPage3);
            this.tabDirectMonitor.Controls.Add(this.tabPage4);
            this.tabDirectMonitor.Controls.Add(this.tabPage5);
            this.tabDirectMonitor.Font = null;
            this.tabDirectMonitor.Name = "tabDirectMonitor";
            this.tabDirectMonitor.SelectedIndex = 0;
            this.tabDirectMonitor.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabDirectMonitor_Selected);
            this.tabDirectMonitor.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabDirectMonitor_Deselecting);
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.AccessibleDescription = null;
            this.tabPage6.AccessibleName = null;
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.BackgroundImage = null;
            this.tabPage6.Font = null;
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.AccessibleDescription = null;
            this.tabPage7.AccessibleName = null;
            resources.ApplyResources(this.tabPage7, "tabPage7");
            this.tabPage7.BackgroundImage = null;
            this.tabPage7.Font = null;
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.AccessibleDescription = null;
            this.tabPage8.AccessibleName = null;
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.BackgroundImage = null;
            this.tabPage8.Font = null;
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.AccessibleDescription = null;
            this.tabPage3.AccessibleName = null;
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackColor = System.Drawing.Color.Transparent;
            this.tabPage3.BackgroundImage = null;
            this.tabPage3.Font = null;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.AccessibleDescription = null;
            this.tabPage4.AccessibleName = null;
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.BackgroundImage = null;
            this.tabPage4.Font = null;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.AccessibleDescription = null;
            this.tabPage5.AccessibleName = null;
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.BackgroundImage = null;
            this.tabPage5.Font = null;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tsmMain
            // 
            this.tsmMain.AccessibleDescription = null;
            this.tsmMain.AccessibleName = null;
            resources.ApplyResources(this.tsmMain, "tsmMain");
            this.tsmMain.BackgroundImage = null;
            this.tsmMain.Font = null;
            this.tsmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbToFile,
            this.tsbToAmp});
            this.tsmMain.Name = "tsmMain";
            // 
            // tsbToFile
            // 
            this.tsbToFile.AccessibleDescription = null;
            this.tsbToFile.AccessibleName = null;
            resources.ApplyResources(this.tsbToFile, "tsbToFile");
            this.tsbToFile.BackgroundImage = null;
            this.tsbToFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToFile.Name = "tsbToFile";
            this.tsbToFile.Click += new System.EventHandler(this.tsbToFile_Click);
            // 
            // tsbToAmp
            // 
            this.tsbToAmp.AccessibleDescription = null;
            this.tsbToAmp.AccessibleName = null;
            resources.ApplyResources(this.tsbToAmp, "tsbToAmp");
            this.tsbToAmp.BackgroundImage = null;
            this.tsbToAmp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToAmp.Name = "tsbToAmp";
            this.tsbToAmp.Click += new System.EventHandler(this.tsbToAmp_Click);
            // 
            // menuMain
            // 
            this.menuMain.AccessibleDescription = null;
            this.menuMain.AccessibleName = null;
            this.menuMain.AllowMerge = false;
            resources.ApplyResources(this.menuMain, "menuMain");
            this.menuMain.BackgroundImage = null;
            this.menuMain.Font = null;
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuAmp,
            this.menuTransfer});
            this.menuMain.Name = "menuMain";
            // 
            // menuFile
            // 
            this.menuFile.AccessibleDescription = null;
            this.menuFile.AccessibleName = null;
            resources.ApplyResources(this.menuFile, "menuFile");
            this.menuFile.BackgroundImage = null;
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuClose});
            this.menuFile.Name = "menuFile";
            this.menuFile.ShortcutKeyDisplayString = null;
            // 
            // menuClose
            // 
            this.menuClose.AccessibleDescription = null;
            this.menuClose.AccessibleName = null;
            resources.ApplyResources(this.menuClose, "menuClose");
            this.menuClose.BackgroundImage = null;
            this.menuClose.Name = "menuClose";
            this.menuClose.ShortcutKeyDisplayString = null;
            this.menuClose.Click += new System.EventHandler(this.menuClose_Click);
            // 
            // menuAmp
            // 
            this.menuAmp.AccessibleDescription = null;
            this.menuAmp.AccessibleName = null;
            resources.ApplyResources(this.menuAmp, "menuAmp");
            this.menuAmp.BackgroundImage = null;
            this.menuAmp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRead,
            this.menuWrite});
            this.menuAmp.Name = "menuAmp";
            this.menuAmp.ShortcutKeyDisplayString = null;
            // 
            // menuRead
            // 
            this.menuRead.AccessibleDescription = null;
            this.menuRead.AccessibleName = null;
            resources.ApplyResources(this.menuRead, "menuRead");
            this.menuRead.BackgroundImage = null;
            this.menuRead.Name = "menuRead";
            this.menuRead.ShortcutKeyDisplayString = null;
            this.menuRead.Click += new System.EventHandler(this.menuRead_Click);
            // 
            // menuWrite
            // 
            this.menuWrite.AccessibleDescription = null;
            this.menuWrite.AccessibleName = null;
            resources.ApplyResources(this.menuWrite, "menuWrite");
            this.menuWrite.BackgroundImage = null;
            this.menuWrite.Name = "menuWrite";
            this.menuWrite.ShortcutKeyDisplayString = null;
            this.menuWrite.Click += new System.EventHandler(this.menuWrite_Click);
            // 
            // menuTransfer
            // 
            this.menuTransfer.AccessibleDescription = null;
            this.menuTransfer.AccessibleName = null;
            resources.ApplyResources(this.menuTransfer, "menuTransfer");
            this.menuTransfer.BackgroundImage = null;
            this.menuTransfer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToFile,
            this.menuToAmp});
            this.menuTransfer.Name = "menuTransfer";
            this.menuTransfer.ShortcutKeyDisplayString = null;
            // 
            // menuToFile
            // 
            this.menuToFile.AccessibleDescription = null;
            this.menuToFile.AccessibleName = null;
            resources.ApplyResources(this.menuToFile, "menuToFile");
            this.menuToFile.BackgroundImage = null;
            this.menuToFile.Name = "menuToFile";
            this.menuToFile.ShortcutKeyDisplayString = null;
            this.menuToFile.Click += new System.EventHandler(this.menuToFile_Click);
            // 
            // menuToAmp
            // 
            this.menuToAmp.AccessibleDescription = null;
            this.menuToAmp.AccessibleName = null;
            resources.ApplyResources(this.menuToAmp, "menuToAmp");
            this.menuToAmp.BackgroundImage = null;
            this.menuToAmp.Name = "menuToAmp";
            this.menuToAmp.ShortcutKeyDisplayString = null;
            this.menuToAmp.Click += new System.EventHandler(this.menuToAmp_Click);
            // 
            // FrmSS09000
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tsmMain);
            this.Controls.Add(this.menuMain);
            this.Font = null;
            this.Icon = null;
            this.MainMenuStrip = this.menuMain;
            this.Name = "FrmSS09000";
            this.Load += new System.EventHandler(this.FrmSS09000_Load);
            this.Controls.SetChildIndex(this.menuMain, 0);
            this.Controls.SetChildIndex(this.tsmMain, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.pnlBase.ResumeLayout(false);
            this.pnlMonitorSpan.ResumeLayout(false);
            this.pnlMonitorSpanVisible.ResumeLayout(false);
            this.pnlMonitorSpanVisible.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMonitorSpan)).EndInit();
            this.tabDirectMonitor.ResumeLayout(false);
            this.tsmMain.ResumeLayout(false);
            this.tsmMain.PerformLayout();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlMonitorSpan;
        private System.Windows.Forms.TabControl tabDirectMonitor;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip tsmMain;
        private System.Windows.Forms.ToolStripButton tsbToFile;
        private System.Windows.Forms.ToolStripButton tsbToAmp;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuClose;
        private System.Windows.Forms.ToolStripMenuItem menuAmp;
        private System.Windows.Forms.ToolStripMenuItem menuRead;
        private System.Windows.Forms.ToolStripMenuItem menuWrite;
        private System.Windows.Forms.ToolStripMenuItem menuTransfer;
        private System.Windows.Forms.ToolStripMenuItem menuToFile;
        private System.Windows.Forms.ToolStripMenuItem menuToAmp;
        private System.Windows.Forms.Panel pnlMonitorSpanVisible;
        private System.Windows.Forms.Label label6;
        private CalvaVik.SetupSystem.SS00020.ExtNumericUpDownOverWrite numMonitorSpan;
        private System.Windows.Forms.Label label5;
    }
}
