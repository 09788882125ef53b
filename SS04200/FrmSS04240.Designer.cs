namespace CalvaVik.SetupSystem.SS04200
{
    partial class FrmSS04240
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;

        /// <summary> 
        /// 使用中のすべてのリソースをクリーンアップします。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS04240));
            this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlBase.SuspendLayout();
            this.dTopMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMoveCon
            // 
            resources.ApplyResources(this.grpMoveCon, "grpMoveCon");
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
            this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS04200.Properties.Resources.ToolIcon_HelpManual;
            this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
            resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
            this.dTopMenu_HelpManual.Click += new System.EventHandler(this.dTopMenu_HelpManual_Click);
            // 
            // FrmSS04240
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dTopMenu);
            this.MainMenuStrip = this.dTopMenu;
            this.Name = "FrmSS04240";
            this.Controls.SetChildIndex(this.dTopMenu, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.grpMoveCon, 0);
            this.pnlBase.ResumeLayout(false);
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
