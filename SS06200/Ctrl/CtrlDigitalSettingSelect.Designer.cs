namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    partial class CtrlDigitalSettingSelect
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

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDigitalSettingSelect));
            this.cmbParameter = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
            this.dsDigitalSelect = new System.Data.DataSet();
            this.tblParameter = new System.Data.DataTable();
            this.colVal = new System.Data.DataColumn();
            this.colText = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsDigitalSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParameter)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbParameter
            // 
            this.cmbParameter.DataSource = this.dsDigitalSelect;
            this.cmbParameter.DisplayMember = "tblParameter.text";
            resources.ApplyResources(this.cmbParameter, "cmbParameter");
            this.cmbParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParameter.FormattingEnabled = true;
            this.cmbParameter.IsError = false;
            this.cmbParameter.Name = "cmbParameter";
            this.cmbParameter.ValueMember = "tblParameter.val";
            // 
            // dsDigitalSelect
            // 
            this.dsDigitalSelect.DataSetName = "NewDataSet";
            this.dsDigitalSelect.Tables.AddRange(new System.Data.DataTable[] {
            this.tblParameter});
            // 
            // tblParameter
            // 
            this.tblParameter.Columns.AddRange(new System.Data.DataColumn[] {
            this.colVal,
            this.colText});
            this.tblParameter.TableName = "tblParameter";
            // 
            // colVal
            // 
            this.colVal.ColumnName = "val";
            // 
            // colText
            // 
            this.colText.ColumnName = "text";
            // 
            // CtrlDigitalSettingSelect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbParameter);
            this.Name = "CtrlDigitalSettingSelect";
            ((System.ComponentModel.ISupportInitialize)(this.dsDigitalSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParameter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList cmbParameter;
        private System.Data.DataSet dsDigitalSelect;
        private System.Data.DataTable tblParameter;
        private System.Data.DataColumn colVal;
        private System.Data.DataColumn colText;
    }
}
