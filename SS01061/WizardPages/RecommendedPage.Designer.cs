using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS01061.Properties;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01061.WizardPages
{
    partial class RecommendedPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecommendedPage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dRecommendedList = new System.Windows.Forms.DataGridView();
            this.dRecommendedList_GroupColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRecommendedList_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRecommendedList_NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRecommendedList_CurrentValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRecommendedList_RecommendedValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRecommendedList_UnitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dInformationPanel = new System.Windows.Forms.Panel();
            this.dAmpMotorModel = new CtrlAmpMotorTypeName();
            this.dOptShowOnlyModify = new System.Windows.Forms.CheckBox();
            this.dExplain = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dRecommendedList)).BeginInit();
            this.dInformationPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dTopCaption
            // 
            this.dTopCaption.AccessibleDescription = null;
            this.dTopCaption.AccessibleName = null;
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.AutoEllipsis = true;
            this.dTopCaption.Name = "dTopCaption";
            // 
            // dRecommendedList
            // 
            this.dRecommendedList.AccessibleDescription = null;
            this.dRecommendedList.AccessibleName = null;
            this.dRecommendedList.AllowUserToAddRows = false;
            this.dRecommendedList.AllowUserToDeleteRows = false;
            this.dRecommendedList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dRecommendedList, "dRecommendedList");
            this.dRecommendedList.BackgroundImage = null;
            this.dRecommendedList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dRecommendedList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dRecommendedList_GroupColumn,
            this.dRecommendedList_IDColumn,
            this.dRecommendedList_NameColumn,
            this.dRecommendedList_CurrentValueColumn,
            this.dRecommendedList_RecommendedValueColumn,
            this.dRecommendedList_UnitColumn});
            this.dRecommendedList.Font = null;
            this.dRecommendedList.Name = "dRecommendedList";
            this.dRecommendedList.ReadOnly = true;
            this.dRecommendedList.RowHeadersVisible = false;
            this.dRecommendedList.RowTemplate.Height = 21;
            // 
            // dRecommendedList_GroupColumn
            // 
            dataGridViewCellStyle1.NullValue = null;
            this.dRecommendedList_GroupColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.dRecommendedList_GroupColumn.FillWeight = 109.1371F;
            resources.ApplyResources(this.dRecommendedList_GroupColumn, "dRecommendedList_GroupColumn");
            this.dRecommendedList_GroupColumn.Name = "dRecommendedList_GroupColumn";
            this.dRecommendedList_GroupColumn.ReadOnly = true;
            // 
            // dRecommendedList_IDColumn
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "X2";
            dataGridViewCellStyle2.NullValue = null;
            this.dRecommendedList_IDColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.dRecommendedList_IDColumn.FillWeight = 63.45178F;
            resources.ApplyResources(this.dRecommendedList_IDColumn, "dRecommendedList_IDColumn");
            this.dRecommendedList_IDColumn.Name = "dRecommendedList_IDColumn";
            this.dRecommendedList_IDColumn.ReadOnly = true;
            // 
            // dRecommendedList_NameColumn
            // 
            this.dRecommendedList_NameColumn.FillWeight = 109.1371F;
            resources.ApplyResources(this.dRecommendedList_NameColumn, "dRecommendedList_NameColumn");
            this.dRecommendedList_NameColumn.Name = "dRecommendedList_NameColumn";
            this.dRecommendedList_NameColumn.ReadOnly = true;
            // 
            // dRecommendedList_CurrentValueColumn
            // 
            this.dRecommendedList_CurrentValueColumn.FillWeight = 109.1371F;
            resources.ApplyResources(this.dRecommendedList_CurrentValueColumn, "dRecommendedList_CurrentValueColumn");
            this.dRecommendedList_CurrentValueColumn.Name = "dRecommendedList_CurrentValueColumn";
            this.dRecommendedList_CurrentValueColumn.ReadOnly = true;
            // 
            // dRecommendedList_RecommendedValueColumn
            // 
            this.dRecommendedList_RecommendedValueColumn.FillWeight = 109.1371F;
            resources.ApplyResources(this.dRecommendedList_RecommendedValueColumn, "dRecommendedList_RecommendedValueColumn");
            this.dRecommendedList_RecommendedValueColumn.Name = "dRecommendedList_RecommendedValueColumn";
            this.dRecommendedList_RecommendedValueColumn.ReadOnly = true;
            // 
            // dRecommendedList_UnitColumn
            // 
            resources.ApplyResources(this.dRecommendedList_UnitColumn, "dRecommendedList_UnitColumn");
            this.dRecommendedList_UnitColumn.Name = "dRecommendedList_UnitColumn";
            this.dRecommendedList_UnitColumn.ReadOnly = true;
            // 
            // dInformationPanel
            // 
            this.dInformationPanel.AccessibleDescription = null;
            this.dInformationPanel.AccessibleName = null;
            resources.ApplyResources(this.dInformationPanel, "dInformationPanel");
            this.dInformationPanel.BackgroundImage = null;
            this.dInformationPanel.Controls.Add(this.dAmpMotorModel);
            this.dInformationPanel.Font = null;
            this.dInformationPanel.Name = "dInformationPanel";
            // 
            // dAmpMotorModel
            // 
            this.dAmpMotorModel.AccessibleDescription = null;
            this.dAmpMotorModel.AccessibleName = null;
            this.dAmpMotorModel.AmpTypeName = "";
            resources.ApplyResources(this.dAmpMotorModel, "dAmpMotorModel");
            this.dAmpMotorModel.BackgroundImage = null;
            this.dAmpMotorModel.Font = null;
            this.dAmpMotorModel.MotorTypeName = "";
            this.dAmpMotorModel.Name = "dAmpMotorModel";
            // 
            // dOptShowOnlyModify
            // 
            this.dOptShowOnlyModify.AccessibleDescription = null;
            this.dOptShowOnlyModify.AccessibleName = null;
            resources.ApplyResources(this.dOptShowOnlyModify, "dOptShowOnlyModify");
            this.dOptShowOnlyModify.BackgroundImage = null;
            this.dOptShowOnlyModify.Checked = true;
            this.dOptShowOnlyModify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dOptShowOnlyModify.Font = null;
            this.dOptShowOnlyModify.Name = "dOptShowOnlyModify";
            this.dOptShowOnlyModify.UseVisualStyleBackColor = true;
            // 
            // dExplain
            // 
            this.dExplain.AccessibleDescription = null;
            this.dExplain.AccessibleName = null;
            resources.ApplyResources(this.dExplain, "dExplain");
            this.dExplain.AutoEllipsis = true;
            this.dExplain.Font = null;
            this.dExplain.ForeColor = System.Drawing.Color.Blue;
            this.dExplain.Name = "dExplain";
            // 
            // RecommendedPage
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dExplain);
            this.Controls.Add(this.dOptShowOnlyModify);
            this.Controls.Add(this.dInformationPanel);
            this.Controls.Add(this.dRecommendedList);
            this.Controls.Add(this.dTopCaption);
            this.Font = null;
            this.Name = "RecommendedPage";
            ((System.ComponentModel.ISupportInitialize)(this.dRecommendedList)).EndInit();
            this.dInformationPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label dTopCaption;
        private DataGridView dRecommendedList;
        private Panel dInformationPanel;
        private CtrlAmpMotorTypeName dAmpMotorModel;
        private CheckBox dOptShowOnlyModify;
        private Label dExplain;
        private DataGridViewTextBoxColumn dRecommendedList_GroupColumn;
        private DataGridViewTextBoxColumn dRecommendedList_IDColumn;
        private DataGridViewTextBoxColumn dRecommendedList_NameColumn;
        private DataGridViewTextBoxColumn dRecommendedList_CurrentValueColumn;
        private DataGridViewTextBoxColumn dRecommendedList_RecommendedValueColumn;
        private DataGridViewTextBoxColumn dRecommendedList_UnitColumn;
    }

}
