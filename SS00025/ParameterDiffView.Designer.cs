namespace CalvaVik.SetupSystem.SS00025
{
    public partial class ParameterDiffView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterDiffView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dDiffParamSeparator = new System.Windows.Forms.SplitContainer();
            this.dLeftDiffParameters = new System.Windows.Forms.DataGridView();
            this.dLeftGridCol_GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dLeftGridCol_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dLeftGridCol_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dLeftGridCol_SettingValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dLeftTargetInfoGroup = new System.Windows.Forms.GroupBox();
            this.dLeftTargetInfoTable = new System.Windows.Forms.TableLayoutPanel();
            this.dLeftMotorModel = new System.Windows.Forms.Label();
            this.dLeftAmpModel = new System.Windows.Forms.Label();
            this.dLeftAmpMotorLabel = new System.Windows.Forms.Label();
            this.dLeftTarget = new System.Windows.Forms.Label();
            this.dLeftTargetLabel = new System.Windows.Forms.Label();
            this.dRightDiffParameters = new System.Windows.Forms.DataGridView();
            this.dRightGridCol_GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRightGridCol_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRightGridCol_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRightGridCol_SettingValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRightTargetInfoGroup = new System.Windows.Forms.GroupBox();
            this.dRightTargetInfoTable = new System.Windows.Forms.TableLayoutPanel();
            this.dRightMotorModel = new System.Windows.Forms.Label();
            this.dRightAmpModel = new System.Windows.Forms.Label();
            this.dRightAmpMotorLabel = new System.Windows.Forms.Label();
            this.dRightTarget = new System.Windows.Forms.Label();
            this.dRightTargetLabel = new System.Windows.Forms.Label();
            this.dDiffParamSeparator.Panel1.SuspendLayout();
            this.dDiffParamSeparator.Panel2.SuspendLayout();
            this.dDiffParamSeparator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dLeftDiffParameters)).BeginInit();
            this.dLeftTargetInfoGroup.SuspendLayout();
            this.dLeftTargetInfoTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dRightDiffParameters)).BeginInit();
            this.dRightTargetInfoGroup.SuspendLayout();
            this.dRightTargetInfoTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // dDiffParamSeparator
            // 
            resources.ApplyResources(this.dDiffParamSeparator, "dDiffParamSeparator");
            this.dDiffParamSeparator.Name = "dDiffParamSeparator";
            // 
            // dDiffParamSeparator.Panel1
            // 
            resources.ApplyResources(this.dDiffParamSeparator.Panel1, "dDiffParamSeparator.Panel1");
            this.dDiffParamSeparator.Panel1.Controls.Add(this.dLeftDiffParameters);
            this.dDiffParamSeparator.Panel1.Controls.Add(this.dLeftTargetInfoGroup);
            // 
            // dDiffParamSeparator.Panel2
            // 
            resources.ApplyResources(this.dDiffParamSeparator.Panel2, "dDiffParamSeparator.Panel2");
            this.dDiffParamSeparator.Panel2.Controls.Add(this.dRightDiffParameters);
            this.dDiffParamSeparator.Panel2.Controls.Add(this.dRightTargetInfoGroup);
            // 
            // dLeftDiffParameters
            // 
            this.dLeftDiffParameters.AllowUserToAddRows = false;
            this.dLeftDiffParameters.AllowUserToDeleteRows = false;
            this.dLeftDiffParameters.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dLeftDiffParameters, "dLeftDiffParameters");
            this.dLeftDiffParameters.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dLeftDiffParameters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dLeftDiffParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dLeftDiffParameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dLeftGridCol_GroupName,
            this.dLeftGridCol_ID,
            this.dLeftGridCol_Name,
            this.dLeftGridCol_SettingValue});
            this.dLeftDiffParameters.MultiSelect = false;
            this.dLeftDiffParameters.Name = "dLeftDiffParameters";
            this.dLeftDiffParameters.ReadOnly = true;
            this.dLeftDiffParameters.RowHeadersVisible = false;
            this.dLeftDiffParameters.RowTemplate.Height = 18;
            this.dLeftDiffParameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dLeftGridCol_GroupName
            // 
            resources.ApplyResources(this.dLeftGridCol_GroupName, "dLeftGridCol_GroupName");
            this.dLeftGridCol_GroupName.Name = "dLeftGridCol_GroupName";
            this.dLeftGridCol_GroupName.ReadOnly = true;
            // 
            // dLeftGridCol_ID
            // 
            resources.ApplyResources(this.dLeftGridCol_ID, "dLeftGridCol_ID");
            this.dLeftGridCol_ID.Name = "dLeftGridCol_ID";
            this.dLeftGridCol_ID.ReadOnly = true;
            // 
            // dLeftGridCol_Name
            // 
            resources.ApplyResources(this.dLeftGridCol_Name, "dLeftGridCol_Name");
            this.dLeftGridCol_Name.Name = "dLeftGridCol_Name";
            this.dLeftGridCol_Name.ReadOnly = true;
            // 
            // dLeftGridCol_SettingValue
            // 
            resources.ApplyResources(this.dLeftGridCol_SettingValue, "dLeftGridCol_SettingValue");
            this.dLeftGridCol_SettingValue.Name = "dLeftGridCol_SettingValue";
            this.dLeftGridCol_SettingValue.ReadOnly = true;
            // 
            // dLeftTargetInfoGroup
            // 
            resources.ApplyResources(this.dLeftTargetInfoGroup, "dLeftTargetInfoGroup");
            this.dLeftTargetInfoGroup.Controls.Add(this.dLeftTargetInfoTable);
            this.dLeftTargetInfoGroup.Name = "dLeftTargetInfoGroup";
            this.dLeftTargetInfoGroup.TabStop = false;
            // 
            // dLeftTargetInfoTable
            // 
            resources.ApplyResources(this.dLeftTargetInfoTable, "dLeftTargetInfoTable");
            this.dLeftTargetInfoTable.Controls.Add(this.dLeftMotorModel, 2, 1);
            this.dLeftTargetInfoTable.Controls.Add(this.dLeftAmpModel, 1, 1);
            this.dLeftTargetInfoTable.Controls.Add(this.dLeftAmpMotorLabel, 0, 1);
            this.dLeftTargetInfoTable.Controls.Add(this.dLeftTarget, 1, 0);
            this.dLeftTargetInfoTable.Controls.Add(this.dLeftTargetLabel, 0, 0);
            this.dLeftTargetInfoTable.Name = "dLeftTargetInfoTable";
            // 
            // dLeftMotorModel
            // 
            resources.ApplyResources(this.dLeftMotorModel, "dLeftMotorModel");
            this.dLeftMotorModel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dLeftMotorModel.Name = "dLeftMotorModel";
            // 
            // dLeftAmpModel
            // 
            resources.ApplyResources(this.dLeftAmpModel, "dLeftAmpModel");
            this.dLeftAmpModel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dLeftAmpModel.Name = "dLeftAmpModel";
            // 
            // dLeftAmpMotorLabel
            // 
            resources.ApplyResources(this.dLeftAmpMotorLabel, "dLeftAmpMotorLabel");
            this.dLeftAmpMotorLabel.Name = "dLeftAmpMotorLabel";
            // 
            // dLeftTarget
            // 
            resources.ApplyResources(this.dLeftTarget, "dLeftTarget");
            this.dLeftTarget.AutoEllipsis = true;
            this.dLeftTarget.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dLeftTargetInfoTable.SetColumnSpan(this.dLeftTarget, 2);
            this.dLeftTarget.Name = "dLeftTarget";
            // 
            // dLeftTargetLabel
            // 
            resources.ApplyResources(this.dLeftTargetLabel, "dLeftTargetLabel");
            this.dLeftTargetLabel.Name = "dLeftTargetLabel";
            // 
            // dRightDiffParameters
            // 
            this.dRightDiffParameters.AllowUserToAddRows = false;
            this.dRightDiffParameters.AllowUserToDeleteRows = false;
            this.dRightDiffParameters.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dRightDiffParameters, "dRightDiffParameters");
            this.dRightDiffParameters.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dRightDiffParameters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dRightDiffParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dRightDiffParameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dRightGridCol_GroupName,
            this.dRightGridCol_ID,
            this.dRightGridCol_Name,
            this.dRightGridCol_SettingValue});
            this.dRightDiffParameters.MultiSelect = false;
            this.dRightDiffParameters.Name = "dRightDiffParameters";
            this.dRightDiffParameters.ReadOnly = true;
            this.dRightDiffParameters.RowHeadersVisible = false;
            this.dRightDiffParameters.RowTemplate.Height = 18;
            this.dRightDiffParameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dRightGridCol_GroupName
            // 
            resources.ApplyResources(this.dRightGridCol_GroupName, "dRightGridCol_GroupName");
            this.dRightGridCol_GroupName.Name = "dRightGridCol_GroupName";
            this.dRightGridCol_GroupName.ReadOnly = true;
            // 
            // dRightGridCol_ID
            // 
            resources.ApplyResources(this.dRightGridCol_ID, "dRightGridCol_ID");
            this.dRightGridCol_ID.Name = "dRightGridCol_ID";
            this.dRightGridCol_ID.ReadOnly = true;
            // 
            // dRightGridCol_Name
            // 
            resources.ApplyResources(this.dRightGridCol_Name, "dRightGridCol_Name");
            this.dRightGridCol_Name.Name = "dRightGridCol_Name";
            this.dRightGridCol_Name.ReadOnly = true;
            // 
            // dRightGridCol_SettingValue
            // 
            resources.ApplyResources(this.dRightGridCol_SettingValue, "dRightGridCol_SettingValue");
            this.dRightGridCol_SettingValue.Name = "dRightGridCol_SettingValue";
            this.dRightGridCol_SettingValue.ReadOnly = true;
            // 
            // dRightTargetInfoGroup
            // 
            resources.ApplyResources(this.dRightTargetInfoGroup, "dRightTargetInfoGroup");
            this.dRightTargetInfoGroup.Controls.Add(this.dRightTargetInfoTable);
            this.dRightTargetInfoGroup.Name = "dRightTargetInfoGroup";
            this.dRightTargetInfoGroup.TabStop = false;
            // 
            // dRightTargetInfoTable
            // 
            resources.ApplyResources(this.dRightTargetInfoTable, "dRightTargetInfoTable");
            this.dRightTargetInfoTable.Controls.Add(this.dRightMotorModel, 2, 1);
            this.dRightTargetInfoTable.Controls.Add(this.dRightAmpModel, 1, 1);
            this.dRightTargetInfoTable.Controls.Add(this.dRightAmpMotorLabel, 0, 1);
            this.dRightTargetInfoTable.Controls.Add(this.dRightTarget, 1, 0);
            this.dRightTargetInfoTable.Controls.Add(this.dRightTargetLabel, 0, 0);
            this.dRightTargetInfoTable.Name = "dRightTargetInfoTable";
            // 
            // dRightMotorModel
            // 
            resources.ApplyResources(this.dRightMotorModel, "dRightMotorModel");
            this.dRightMotorModel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dRightMotorModel.Name = "dRightMotorModel";
            // 
            // dRightAmpModel
            // 
            resources.ApplyResources(this.dRightAmpModel, "dRightAmpModel");
            this.dRightAmpModel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dRightAmpModel.Name = "dRightAmpModel";
            // 
            // dRightAmpMotorLabel
            // 
            resources.ApplyResources(this.dRightAmpMotorLabel, "dRightAmpMotorLabel");
            this.dRightAmpMotorLabel.Name = "dRightAmpMotorLabel";
            // 
            // dRightTarget
            // 
            resources.ApplyResources(this.dRightTarget, "dRightTarget");
            this.dRightTarget.AutoEllipsis = true;
            this.dRightTarget.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dRightTargetInfoTable.SetColumnSpan(this.dRightTarget, 2);
            this.dRightTarget.Name = "dRightTarget";
            // 
            // dRightTargetLabel
            // 
            resources.ApplyResources(this.dRightTargetLabel, "dRightTargetLabel");
            this.dRightTargetLabel.Name = "dRightTargetLabel";
            // 
            // ParameterDiffView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dDiffParamSeparator);
            this.Name = "ParameterDiffView";
            this.dDiffParamSeparator.Panel1.ResumeLayout(false);
            this.dDiffParamSeparator.Panel2.ResumeLayout(false);
            this.dDiffParamSeparator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dLeftDiffParameters)).EndInit();
            this.dLeftTargetInfoGroup.ResumeLayout(false);
            this.dLeftTargetInfoTable.ResumeLayout(false);
            this.dLeftTargetInfoTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dRightDiffParameters)).EndInit();
            this.dRightTargetInfoGroup.ResumeLayout(false);
            this.dRightTargetInfoTable.ResumeLayout(false);
            this.dRightTargetInfoTable.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer dDiffParamSeparator;
        private System.Windows.Forms.DataGridView dLeftDiffParameters;
        private System.Windows.Forms.GroupBox dLeftTargetInfoGroup;
        private System.Windows.Forms.GroupBox dRightTargetInfoGroup;
        private System.Windows.Forms.Label dLeftAmpModel;
        private System.Windows.Forms.Label dLeftAmpMotorLabel;
        private System.Windows.Forms.TableLayoutPanel dLeftTargetInfoTable;
        private System.Windows.Forms.Label dLeftMotorModel;
        private System.Windows.Forms.Label dLeftTarget;
        private System.Windows.Forms.Label dLeftTargetLabel;
        private System.Windows.Forms.TableLayoutPanel dRightTargetInfoTable;
        private System.Windows.Forms.Label dRightMotorModel;
        private System.Windows.Forms.Label dRightAmpModel;
        private System.Windows.Forms.Label dRightAmpMotorLabel;
        private System.Windows.Forms.Label dRightTarget;
        private System.Windows.Forms.Label dRightTargetLabel;
        private System.Windows.Forms.DataGridView dRightDiffParameters;
        private System.Windows.Forms.DataGridViewTextBoxColumn dLeftGridCol_GroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dLeftGridCol_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dLeftGridCol_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dLeftGridCol_SettingValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn dRightGridCol_GroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dRightGridCol_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dRightGridCol_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dRightGridCol_SettingValue;
    }
}
