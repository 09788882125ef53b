namespace CalvaVik.SetupSystem.SS03030
{
    partial class FrmLifeExpectancy
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox dLifeExpectancyIcon;
        private System.Windows.Forms.Button dClose;
        private System.Windows.Forms.Panel dSettingPanal;
        private System.Windows.Forms.FlowLayoutPanel dItemFlowLayoutPanel;
        private System.Windows.Forms.Label dCaption;
        private Parts.LifeExpectancyItem dLifeExpectancyItem;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLifeExpectancy));
            dClose = new System.Windows.Forms.Button();
            dSettingPanal = new System.Windows.Forms.Panel();
            dCaption = new System.Windows.Forms.Label();
            dLifeExpectancyIcon = new System.Windows.Forms.PictureBox();
            dItemFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dLifeExpectancyItem = new CalvaVik.SetupSystem.SS03030.Parts.LifeExpectancyItem();
            this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            pnlBase.SuspendLayout();
            dSettingPanal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dLifeExpectancyIcon)).BeginInit();
            this.dItemFlowLayoutPanel.SuspendLayout();
            this.dTopMenu.SuspendLayout();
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
            this.pnlBase.Font = null;
            // 
            // dClose
            // 
            dClose.AccessibleDescription = null;
            dClose.AccessibleName = null;
            resources.ApplyResources(dClose, "dClose");
            dClose.BackgroundImage = null;
            dClose.Font = null;
            dClose.Name = "dClose";
            dClose.UseVisualStyleBackColor = true;
            dClose.Click += new System.EventHandler(dClose_Click);
            // 
            // dSettingPanal
            // 
            dSettingPanal.AccessibleDescription = null;
            dSettingPanal.AccessibleName = null;
            resources.ApplyResources(dSettingPanal, "dSettingPanal");
            dSettingPanal.BackColor = System.Drawing.SystemColors.Window;
            dSettingPanal.BackgroundImage = null;
            dSettingPanal.Controls.Add(dCaption);
            dSettingPanal.Controls.Add(dClose);
            dSettingPanal.Controls.Add(dLifeExpectancyIcon);
            dSettingPanal.Font = null;
            dSettingPanal.Name = "dSettingPanal";
            // 
            // dCaption
            // 
            dCaption.AccessibleDescription = null;
            dCaption.AccessibleName = null;
            resources.ApplyResources(dCaption, "dCaption");
            dCaption.Font = null;
            dCaption.Name = "dCaption";
            // 
            // dLifeExpectancyIcon
            // 
            dLifeExpectancyIcon.AccessibleDescription = null;
            dLifeExpectancyIcon.AccessibleName = null;
            resources.ApplyResources(dLifeExpectancyIcon, "dLifeExpectancyIcon");
            dLifeExpectancyIcon.BackgroundImage = null;
            dLifeExpectancyIcon.Font = null;
            dLifeExpectancyIcon.Image = global::CalvaVik.SetupSystem.SS03030.Properties.Resources.pictureBox1_Image;
            dLifeExpectancyIcon.ImageLocation = null;
            dLifeExpectancyIcon.Name = "dLifeExpectancyIcon";
            dLifeExpectancyIcon.TabStop = false;
            // 
            // dItemFlowLayoutPanel
            // 
            dItemFlowLayoutPanel.AccessibleDescription = null;
            dItemFlowLayoutPanel.AccessibleName = null;
            resources.ApplyResources(dItemFlowLayoutPanel, "dItemFlowLayoutPanel");
            dItemFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
            dItemFlowLayoutPanel.BackgroundImage = null;
            dItemFlowLayoutPanel.Controls.Add(this.dLifeExpectancyItem);
            dItemFlowLayoutPanel.Font = null;
            dItemFlowLayoutPanel.Name = "dItemFlowLayoutPanel";
            dItemFlowLayoutPanel.TabStop = true;
            // 
            // dLifeExpectancyItem
            // 
            this.dLifeExpectancyItem.AccessibleDescription = null;
            this.dLifeExpectancyItem.AccessibleName = null;
            this.dLifeExpectancyItem.address = 0;
            resources.ApplyResources(this.dLifeExpectancyItem, "dLifeExpectancyItem");
            this.dLifeExpectancyItem.BackgroundImage = null;
            this.dLifeExpectancyItem.Font = null;
            this.dLifeExpectancyItem.HelpItem = null;
            this.dLifeExpectancyItem.ItemName = "dLifeExpectancyItem";
            this.dLifeExpectancyItem.Name = "dLifeExpectancyItem";
            this.dLifeExpectancyItem.TabStop = false;
            this.dLifeExpectancyItem.Unit = "%";
            this.dLifeExpectancyItem.Value = "";
            // 
            // dTopMenu
            // 
            this.dTopMenu.AccessibleDescription = null;
            this.dTopMenu.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu, "dTopMenu");
            this.dTopMenu.BackgroundImage = null;
            this.dTopMenu.Font = null;
            this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_Help});
            this.dTopMenu.Name = "dTopMenu";
            // 
            // dTopMenu_Help
            // 
            this.dTopMenu_Help.AccessibleDescription = null;
            this.dTopMenu_Help.AccessibleName = null;
            this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_HelpManual});
            this.dTopMenu_Help.Name = "dTopMenu_Help";
            resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
            this.dTopMenu_Help.BackgroundImage = null;
            this.dTopMenu_Help.ShortcutKeyDisplayString = null;
            // 
            // dTopMenu_HelpManual
            // 
            this.dTopMenu_HelpManual.AccessibleDescription = null;
            this.dTopMenu_HelpManual.AccessibleName = null;
            this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS03030.Properties.Resources.ToolIcon_HelpManual;
            this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
            resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
            this.dTopMenu_HelpManual.BackgroundImage = null;
            this.dTopMenu_HelpManual.ShortcutKeyDisplayString = null;
            this.dTopMenu_HelpManual.Click += new System.EventHandler(this.dTopMenu_HelpManual_Click);
            // 
            // FrmLifeExpectancy
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(dItemFlowLayoutPanel);
            this.Controls.Add(dSettingPanal);
            this.Controls.Add(this.dTopMenu);
            this.Font = null;
            this.Icon = null;
            this.MainMenuStrip = this.dTopMenu;
            this.MaximizeBox = false;
            this.Name = "FrmLifeExpectancy";
            this.Controls.SetChildIndex(this.dTopMenu, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(dSettingPanal, 0);
            this.Controls.SetChildIndex(dItemFlowLayoutPanel, 0);
            pnlBase.ResumeLayout(false);
            dSettingPanal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dLifeExpectancyIcon)).EndInit();
            this.dItemFlowLayoutPanel.ResumeLayout(false);
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
