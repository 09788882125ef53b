namespace  CalvaVik.SetupSystem.SS02000
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using  CalvaVik.SetupSystem.SS02000.Properties;

    public partial class CtrlParameterEditTable 
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dgvTableItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameString;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlParameterEditTable));
            this.dgvTableItem = new System.Windows.Forms.DataGridView();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTableItem)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            // 
            // dgvTableItem
            // 
            this.dgvTableItem.AllowUserToAddRows = false;
            this.dgvTableItem.AllowUserToDeleteRows = false;
            this.dgvTableItem.AllowUserToResizeRows = false;
            this.dgvTableItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTableItem.ColumnHeadersVisible = false;
            this.dgvTableItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Value,
            this.Symbol,
            this.NameString});
            resources.ApplyResources(this.dgvTableItem, "dgvTableItem");
            this.dgvTableItem.MultiSelect = false;
            this.dgvTableItem.Name = "dgvTableItem";
            this.dgvTableItem.ReadOnly = true;
            this.dgvTableItem.RowHeadersVisible = false;
            this.dgvTableItem.RowTemplate.Height = 21;
            this.dgvTableItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Value
            // 
            this.Value.DataPropertyName = "ItemValue";
            resources.ApplyResources(this.Value, "Value");
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            // 
            // Symbol
            // 
            this.Symbol.DataPropertyName = "ItemSymbol";
            resources.ApplyResources(this.Symbol, "Symbol");
            this.Symbol.Name = "Symbol";
            this.Symbol.ReadOnly = true;
            // 
            // NameString
            // 
            this.NameString.DataPropertyName = "ItemName";
            resources.ApplyResources(this.NameString, "NameString");
            this.NameString.Name = "NameString";
            this.NameString.ReadOnly = true;
            // 
            // CtrlParameterEditTable
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dgvTableItem);
            this.Name = "CtrlParameterEditTable";
            this.Load += new System.EventHandler(this.CtrlParameterEditTable_Load);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.dgvTableItem, 0);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTableItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
