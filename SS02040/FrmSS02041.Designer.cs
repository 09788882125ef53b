namespace CalvaVik.SetupSystem.SS02040
{
    partial class FrmSS02041
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS02041));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chlParameterSBT = new System.Windows.Forms.CheckedListBox();
            this.grpParameterList = new System.Windows.Forms.GroupBox();
            this.dsParameterLevel = new System.Data.DataSet();
            this.tblParameterLevel = new System.Data.DataTable();
            this.colCode = new System.Data.DataColumn();
            this.colName = new System.Data.DataColumn();
            this.pnlBase.SuspendLayout();
            this.grpParameterList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsParameterLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParameterLevel)).BeginInit();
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
            this.pnlBase.Controls.Add(this.btnOK);
            this.pnlBase.Controls.Add(this.btnCancel);
            this.pnlBase.Controls.Add(this.grpParameterList);
            this.pnlBase.Font = null;
            this.pnlBase.Controls.SetChildIndex(this.grpParameterList, 0);
            this.pnlBase.Controls.SetChildIndex(this.btnCancel, 0);
            this.pnlBase.Controls.SetChildIndex(this.btnOK, 0);
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chlParameterSBT
            // 
            this.chlParameterSBT.AccessibleDescription = null;
            this.chlParameterSBT.AccessibleName = null;
            resources.ApplyResources(this.chlParameterSBT, "chlParameterSBT");
            this.chlParameterSBT.BackgroundImage = null;
            this.chlParameterSBT.CheckOnClick = true;
            this.chlParameterSBT.Font = null;
            this.chlParameterSBT.FormattingEnabled = true;
            this.chlParameterSBT.Name = "chlParameterSBT";
            // 
            // grpParameterList
            // 
            this.grpParameterList.AccessibleDescription = null;
            this.grpParameterList.AccessibleName = null;
            resources.ApplyResources(this.grpParameterList, "grpParameterList");
            this.grpParameterList.BackgroundImage = null;
            this.grpParameterList.Controls.Add(this.chlParameterSBT);
            this.grpParameterList.Font = null;
            this.grpParameterList.Name = "grpParameterList";
            this.grpParameterList.TabStop = false;
            // 
            // dsParameterLevel
            // 
            this.dsParameterLevel.DataSetName = "NewDataSet";
            this.dsParameterLevel.Tables.AddRange(new System.Data.DataTable[] {
            this.tblParameterLevel});
            // 
            // tblParameterLevel
            // 
            this.tblParameterLevel.Columns.AddRange(new System.Data.DataColumn[] {
            this.colCode,
            this.colName});
            this.tblParameterLevel.TableName = "TBL_PARAMETERLEVEL";
            // 
            // colCode
            // 
            this.colCode.ColumnName = "Code";
            // 
            // colName
            // 
            this.colName.ColumnName = "Name";
            // 
            // FrmSS02041
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "FrmSS02041";
            this.Load += new System.EventHandler(this.FrmSS02041_Load);
            this.pnlBase.ResumeLayout(false);
            this.grpParameterList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsParameterLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParameterLevel)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckedListBox chlParameterSBT;
        private System.Windows.Forms.GroupBox grpParameterList;
        private System.Data.DataSet dsParameterLevel;
        private System.Data.DataTable tblParameterLevel;
        private System.Data.DataColumn colCode;
        private System.Data.DataColumn colName;
    }
}
