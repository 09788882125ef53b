namespace CalvaVik.SetupSystem.SS07000
{
    partial class FrmUploadWizard
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUploadWizard));
            this.dStepPanel = new System.Windows.Forms.Panel();
            this.dStep_4 = new System.Windows.Forms.Label();
            this.dStep_3 = new System.Windows.Forms.Label();
            this.dStep_2 = new System.Windows.Forms.Label();
            this.dStep_1 = new System.Windows.Forms.Label();
            this.dNavigatePanel = new System.Windows.Forms.Panel();
            this.dNavigate_Exit = new System.Windows.Forms.Button();
            this.dNavigate_Next = new System.Windows.Forms.Button();
            this.dNavigate_Back = new System.Windows.Forms.Button();
            this.dNavi_Separator = new System.Windows.Forms.Label();
            this.dTopMenu = new System.Windows.Forms.MenuStrip();
            this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.dPagePanel = new System.Windows.Forms.Panel();
            this.dStepPanel.SuspendLayout();
            this.dNavigatePanel.SuspendLayout();
            this.dTopMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dStepPanel
            // 
            this.dStepPanel.AccessibleDescription = null;
            this.dStepPanel.AccessibleName = null;
            resources.ApplyResources(this.dStepPanel, "dStepPanel");
            this.dStepPanel.BackColor = System.Drawing.Color.AliceBlue;
            this.dStepPanel.BackgroundImage = null;
            this.dStepPanel.Controls.Add(this.dStep_4);
            this.dStepPanel.Controls.Add(this.dStep_3);
            this.dStepPanel.Controls.Add(this.dStep_2);
            this.dStepPanel.Controls.Add(this.dStep_1);
            this.dStepPanel.Font = null;
            this.dStepPanel.Name = "dStepPanel";
            // 
            // dStep_4
            // 
            this.dStep_4.AccessibleDescription = null;
            this.dStep_4.AccessibleName = null;
            resources.ApplyResources(this.dStep_4, "dStep_4");
            this.dStep_4.Font = null;
            this.dStep_4.Name = "dStep_4";
            // 
            // dStep_3
            // 
            this.dStep_3.AccessibleDescription = null;
            this.dStep_3.AccessibleName = null;
            resources.ApplyResources(this.dStep_3, "dStep_3");
            this.dStep_3.Font = null;
            this.dStep_3.Name = "dStep_3";
            // 
            // dStep_2
            // 
            this.dStep_2.AccessibleDescription = null;
            this.dStep_2.AccessibleName = null;
            resources.ApplyResources(this.dStep_2, "dStep_2");
            this.dStep_2.Font = null;
            this.dStep_2.Name = "dStep_2";
            // 
            // dStep_1
            // 
            this.dStep_1.AccessibleDescription = null;
            this.dStep_1.AccessibleName = null;
            resources.ApplyResources(this.dStep_1, "dStep_1");
            this.dStep_1.BackColor = System.Drawing.Color.DodgerBlue;
            this.dStep_1.Font = null;
            this.dStep_1.ForeColor = System.Drawing.Color.White;
            this.dStep_1.Name = "dStep_1";
            // 
            // dNavigatePanel
            // 
            this.dNavigatePanel.AccessibleDescription = null;
            this.dNavigatePanel.AccessibleName = null;
            resources.ApplyResources(this.dNavigatePanel, "dNavigatePanel");
            this.dNavigatePanel.BackgroundImage = null;
            this.dNavigatePanel.Controls.Add(this.dNavigate_Exit);
            this.dNavigatePanel.Controls.Add(this.dNavigate_Next);
            this.dNavigatePanel.Controls.Add(this.dNavigate_Back);
            this.dNavigatePanel.Controls.Add(this.dNavi_Separator);
            this.dNavigatePanel.Font = null;
            this.dNavigatePanel.Name = "dNavigatePanel";
            // 
            // dNavigate_Exit
            // 
            this.dNavigate_Exit.AccessibleDescription = null;
            this.dNavigate_Exit.AccessibleName = null;
            resources.ApplyResources(this.dNavigate_Exit, "dNavigate_Exit");
            this.dNavigate_Exit.BackgroundImage = null;
            this.dNavigate_Exit.Font = null;
            this.dNavigate_Exit.Name = "dNavigate_Exit";
            this.dNavigate_Exit.UseVisualStyleBackColor = true;
            // 
            // dNavigate_Next
            // 
            this.dNavigate_Next.AccessibleDescription = null;
            this.dNavigate_Next.AccessibleName = null;
            resources.ApplyResources(this.dNavigate_Next, "dNavigate_Next");
            this.dNavigate_Next.BackgroundImage = null;
            this.dNavigate_Next.Font = null;
            this.dNavigate_Next.Name = "dNavigate_Next";
            this.dNavigate_Next.UseVisualStyleBackColor = true;
            // 
            // dNavigate_Back
            // 
            this.dNavigate_Back.AccessibleDescription = null;
            this.dNavigate_Back.AccessibleName = null;
            resources.ApplyResources(this.dNavigate_Back, "dNavigate_Back");
            this.dNavigate_Back.BackgroundImage = null;
            this.dNavigate_Back.Font = null;
            this.dNavigate_Back.Name = "dNavigate_Back";
            this.dNavigate_Back.UseVisualStyleBackColor = true;
            // 
            // dNavi_Separator
            // 
            this.dNavi_Separator.AccessibleDescription = null;
            this.dNavi_Separator.AccessibleName = null;
            resources.ApplyResources(this.dNavi_Separator, "dNavi_Separator");
            this.dNavi_Separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dNavi_Separator.Font = null;
            this.dNavi_Separator.Name = "dNavi_Separator";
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
            resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
            this.dTopMenu_Help.BackgroundImage = null;
            this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_HelpManual});
            this.dTopMenu_Help.Name = "dTopMenu_Help";
            this.dTopMenu_Help.ShortcutKeyDisplayString = null;
            // 
            // dTopMenu_HelpManual
            // 
            this.dTopMenu_HelpManual.AccessibleDescription = null;
            this.dTopMenu_HelpManual.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
            this.dTopMenu_HelpManual.BackgroundImage = null;
            this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS07000.Properties.Resources.ToolIcon_HelpManual;
            this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
            this.dTopMenu_HelpManual.ShortcutKeyDisplayString = null;
            // 
            // dPagePanel
            // 
            this.dPagePanel.AccessibleDescription = null;
            this.dPagePanel.AccessibleName = null;
            resources.ApplyResources(this.dPagePanel, "dPagePanel");
            this.dPagePanel.BackgroundImage = null;
            this.dPagePanel.Font = null;
            this.dPagePanel.Name = "dPagePanel";
            // 
            // FrmUploadWizard
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dPagePanel);
            this.Controls.Add(this.dNavigatePanel);
            this.Controls.Add(this.dStepPanel);
            this.Controls.Add(this.dTopMenu);
            this.Font = null;
            this.Icon = null;
            this.Name = "FrmUploadWizard";
            this.dStepPanel.ResumeLayout(false);
            this.dNavigatePanel.ResumeLayout(false);
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel dStepPanel;
        private System.Windows.Forms.Label dStep_4;
        private System.Windows.Forms.Label dStep_3;
        private System.Windows.Forms.Label dStep_2;
        private System.Windows.Forms.Label dStep_1;
        private System.Windows.Forms.Panel dNavigatePanel;
        private System.Windows.Forms.Button dNavigate_Exit;
        private System.Windows.Forms.Button dNavigate_Next;
        private System.Windows.Forms.Button dNavigate_Back;
        private System.Windows.Forms.Label dNavi_Separator;
        private System.Windows.Forms.MenuStrip dTopMenu;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;
        private System.Windows.Forms.Panel dPagePanel;
    }
}
