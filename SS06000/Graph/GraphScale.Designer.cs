using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06000.Graph
{
    public partial class GraphScale
    {
        //IContainerオブジェクト
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ContextMenuStrip cMenuDecimalHex;
        private System.Windows.Forms.ToolStripMenuItem cmnuItemDecimal;
        private System.Windows.Forms.ToolStripMenuItem cmnuItemHex;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 生成コード
        /// <summary>
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphScale));
            this.cMenuDecimalHex = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuItemDecimal = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuItemHex = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuDecimalHex.SuspendLayout();
            this.SuspendLayout();
            // 
            // cMenuDecimalHex
            // 
            this.cMenuDecimalHex.AccessibleDescription = null;
            this.cMenuDecimalHex.AccessibleName = null;
            resources.ApplyResources(this.cMenuDecimalHex, "cMenuDecimalHex");
            this.cMenuDecimalHex.BackgroundImage = null;
            this.cMenuDecimalHex.Font = null;
            this.cMenuDecimalHex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuItemDecimal,
            this.cmnuItemHex});
            this.cMenuDecimalHex.Name = "cMenuDecimalHex";
            this.cMenuDecimalHex.Opening += new System.ComponentModel.CancelEventHandler(this.cMnu_Opening);
            // 
            // cmnuItemDecimal
            // 
            this.cmnuItemDecimal.AccessibleDescription = null;
            this.cmnuItemDecimal.AccessibleName = null;
            resources.ApplyResources(this.cmnuItemDecimal, "cmnuItemDecimal");
            this.cmnuItemDecimal.BackgroundImage = null;
            this.cmnuItemDecimal.Name = "cmnuItemDecimal";
            this.cmnuItemDecimal.ShortcutKeyDisplayString = null;
            this.cmnuItemDecimal.Click += new System.EventHandler(this.cmnuDecimalHex);
            // 
            // cmnuItemHex
            // 
            this.cmnuItemHex.AccessibleDescription = null;
            this.cmnuItemHex.AccessibleName = null;
            resources.ApplyResources(this.cmnuItemHex, "cmnuItemHex");
            this.cmnuItemHex.BackgroundImage = null;
            this.cmnuItemHex.Name = "cmnuItemHex";
            this.cmnuItemHex.ShortcutKeyDisplayString = null;
            this.cmnuItemHex.Click += new System.EventHandler(this.cmnuDecimalHex);
            // 
            // GraphScale
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "GraphScale";
            this.cMenuDecimalHex.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
