namespace CalvaVik.SetupSystem.SS02000
{
    partial class CtrlMaintenancePanel
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise,false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dsFilter = new System.Data.DataSet();
            this.tblFilter = new System.Data.DataTable();
            this.colDiplay = new System.Data.DataColumn();
            this.colValue = new System.Data.DataColumn();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.dgvFilter = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dsFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblFilter)).BeginInit();
            this.pnlFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // dsFilter
            // 
            this.dsFilter.DataSetName = "NewDataSet";
            this.dsFilter.Tables.AddRange(new System.Data.DataTable[] {
            this.tblFilter});
            // 
            // tblFilter
            // 
            this.tblFilter.Columns.AddRange(new System.Data.DataColumn[] {
            this.colDiplay,
            this.colValue});
            this.tblFilter.TableName = "T_Filter";
            // 
            // colDiplay
            // 
            this.colDiplay.ColumnName = "Display";
            // 
            // colValue
            // 
            this.colValue.ColumnName = "Value";
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.dgvFilter);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(507, 42);
            this.pnlFilter.TabIndex = 0;
            // 
            // dgvFilter
            // 
            this.dgvFilter.ColumnHeadersHeight = 20;
            this.dgvFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFilter.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvFilter.Location = new System.Drawing.Point(0, 0);
            this.dgvFilter.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFilter.Name = "dgvFilter";
            this.dgvFilter.RowHeadersVisible = false;
            this.dgvFilter.RowTemplate.Height = 21;
            this.dgvFilter.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFilter.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvFilter.Size = new System.Drawing.Size(507, 42);
            this.dgvFilter.StandardTab = true;
            this.dgvFilter.TabIndex = 0;
            this.dgvFilter.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvFilter_Scroll);
            this.dgvFilter.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvFilter_CellBeginEdit);
            this.dgvFilter.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFilter_ColumnHeaderMouseClick);
            this.dgvFilter.Leave += new System.EventHandler(this.dgvFilter_Leave);
            this.dgvFilter.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvFilter_CurrentCellDirtyStateChanged);
            this.dgvFilter.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvFilter_DataError);
            this.dgvFilter.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvFilter_ColumnWidthChanged);
            // 
            // CtrlMaintenancePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFilter);
            this.Name = "CtrlMaintenancePanel";
            this.Size = new System.Drawing.Size(507, 318);
            this.Controls.SetChildIndex(this.pnlFilter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblFilter)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilter)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
