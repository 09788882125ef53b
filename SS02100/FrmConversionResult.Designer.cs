namespace CalvaVik.SetupSystem.SS02100
{
    partial class FrmConversionResult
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConversionResult));
            this.splitResult = new System.Windows.Forms.SplitContainer();
            this.tblLayoutOption = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDescription = new System.Windows.Forms.Panel();
            this.pnlAmpInfo = new System.Windows.Forms.Panel();
            this.lblSrcAmp = new System.Windows.Forms.Label();
            this.lblSrcAmpType = new System.Windows.Forms.Label();
            this.lblDstAmp = new System.Windows.Forms.Label();
            this.lblDstAmpType = new System.Windows.Forms.Label();
            this.lblConverion = new System.Windows.Forms.Label();
            this.pnlLegend = new System.Windows.Forms.Panel();
            this.lblLegendBlueTitle = new System.Windows.Forms.Label();
            this.lblLegendBlue = new System.Windows.Forms.Label();
            this.lblLegendRedTitle = new System.Windows.Forms.Label();
            this.lblLegendRed = new System.Windows.Forms.Label();
            this.lblLegendGreenTitle = new System.Windows.Forms.Label();
            this.lblLegendGreen = new System.Windows.Forms.Label();
            this.lblLegendTitle = new System.Windows.Forms.Label();
            this.lblLegendBkYellowTitle = new System.Windows.Forms.Label();
            this.lblLegendBkYellow = new System.Windows.Forms.Label();
            this.lblLegendBkLGrayTitle = new System.Windows.Forms.Label();
            this.lblLegendBkLGray = new System.Windows.Forms.Label();
            this.lblLegendDescription = new System.Windows.Forms.Label();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.groupFilter = new System.Windows.Forms.GroupBox();
            this.chkFilterNotDefault = new System.Windows.Forms.CheckBox();
            this.chkFilterOutOfRange = new System.Windows.Forms.CheckBox();
            this.chkFilterChanged = new System.Windows.Forms.CheckBox();
            this.chkFilterDiffBetweenSeries = new System.Windows.Forms.CheckBox();
            this.chkFilterAdded = new System.Windows.Forms.CheckBox();
            this.chkFilterOther = new System.Windows.Forms.CheckBox();
            this.chkFilterAll = new System.Windows.Forms.CheckBox();
            this.dgvConversionResult = new System.Windows.Forms.DataGridView();
            this.GroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDDisplayString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParameterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SrcValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StandardValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Supplement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsChanged = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsOutOfRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsNotDefault = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CharacteristicType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlOperation = new System.Windows.Forms.Panel();
            this.dCancelBtn = new System.Windows.Forms.Button();
            this.dSaveBtn = new System.Windows.Forms.Button();
            this.pnlBase.SuspendLayout();
            this.splitResult.Panel1.SuspendLayout();
            this.splitResult.Panel2.SuspendLayout();
            this.splitResult.SuspendLayout();
            this.tblLayoutOption.SuspendLayout();
            this.pnlDescription.SuspendLayout();
            this.pnlAmpInfo.SuspendLayout();
            this.pnlLegend.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.groupFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConversionResult)).BeginInit();
            this.pnlOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // splitResult
            // 
            resources.ApplyResources(this.splitResult, "splitResult");
            this.splitResult.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitResult.Name = "splitResult";
            // 
            // splitResult.Panel1
            // 
            this.splitResult.Panel1.Controls.Add(this.tblLayoutOption);
            // 
            // splitResult.Panel2
            // 
            this.splitResult.Panel2.Controls.Add(this.dgvConversionResult);
            // 
            // tblLayoutOption
            // 
            resources.ApplyResources(this.tblLayoutOption, "tblLayoutOption");
            this.tblLayoutOption.Controls.Add(this.pnlDescription, 0, 0);
            this.tblLayoutOption.Controls.Add(this.pnlFilter, 1, 0);
            this.tblLayoutOption.Name = "tblLayoutOption";
            // 
            // pnlDescription
            // 
            this.pnlDescription.Controls.Add(this.pnlAmpInfo);
            this.pnlDescription.Controls.Add(this.pnlLegend);
            resources.ApplyResources(this.pnlDescription, "pnlDescription");
            this.pnlDescription.Name = "pnlDescription";
            // 
            // pnlAmpInfo
            // 
            this.pnlAmpInfo.Controls.Add(this.lblSrcAmp);
            this.pnlAmpInfo.Controls.Add(this.lblSrcAmpType);
            this.pnlAmpInfo.Controls.Add(this.lblDstAmp);
            this.pnlAmpInfo.Controls.Add(this.lblDstAmpType);
            this.pnlAmpInfo.Controls.Add(this.lblConverion);
            resources.ApplyResources(this.pnlAmpInfo, "pnlAmpInfo");
            this.pnlAmpInfo.Name = "pnlAmpInfo";
            // 
            // lblSrcAmp
            // 
            resources.ApplyResources(this.lblSrcAmp, "lblSrcAmp");
            this.lblSrcAmp.Name = "lblSrcAmp";
            // 
            // lblSrcAmpType
            // 
            resources.ApplyResources(this.lblSrcAmpType, "lblSrcAmpType");
            this.lblSrcAmpType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSrcAmpType.Name = "lblSrcAmpType";
            // 
            // lblDstAmp
            // 
            resources.ApplyResources(this.lblDstAmp, "lblDstAmp");
            this.lblDstAmp.Name = "lblDstAmp";
            // 
            // lblDstAmpType
            // 
            resources.ApplyResources(this.lblDstAmpType, "lblDstAmpType");
            this.lblDstAmpType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDstAmpType.Name = "lblDstAmpType";
            // 
            // lblConverion
            // 
            resources.ApplyResources(this.lblConverion, "lblConverion");
            this.lblConverion.Name = "lblConverion";
            // 
            // pnlLegend
            // 
            this.pnlLegend.Controls.Add(this.lblLegendBlueTitle);
            this.pnlLegend.Controls.Add(this.lblLegendBlue);
            this.pnlLegend.Controls.Add(this.lblLegendRedTitle);
            this.pnlLegend.Controls.Add(this.lblLegendRed);
            this.pnlLegend.Controls.Add(this.lblLegendGreenTitle);
            this.pnlLegend.Controls.Add(this.lblLegendGreen);
            this.pnlLegend.Controls.Add(this.lblLegendTitle);
            this.pnlLegend.Controls.Add(this.lblLegendBkYellowTitle);
            this.pnlLegend.Controls.Add(this.lblLegendBkYellow);
            this.pnlLegend.Controls.Add(this.lblLegendBkLGrayTitle);
            this.pnlLegend.Controls.Add(this.lblLegendBkLGray);
            this.pnlLegend.Controls.Add(this.lblLegendDescription);
            resources.ApplyResources(this.pnlLegend, "pnlLegend");
            this.pnlLegend.Name = "pnlLegend";
            // 
            // lblLegendBlueTitle
            // 
            resources.ApplyResources(this.lblLegendBlueTitle, "lblLegendBlueTitle");
            this.lblLegendBlueTitle.ForeColor = System.Drawing.Color.FromArgb(0, 65, 255);
            this.lblLegendBlueTitle.Name = "lblLegendBlueTitle";
            // 
            // lblLegendBlue
            // 
            resources.ApplyResources(this.lblLegendBlue, "lblLegendBlue");
            this.lblLegendBlue.Name = "lblLegendBlue";
            // 
            // lblLegendRedTitle
            // 
            resources.ApplyResources(this.lblLegendRedTitle, "lblLegendRedTitle");
            this.lblLegendRedTitle.ForeColor = System.Drawing.Color.FromArgb(255, 40, 0);
            this.lblLegendRedTitle.Name = "lblLegendRedTitle";
            // 
            // lblLegendRed
            // 
            resources.ApplyResources(this.lblLegendRed, "lblLegendRed");
            this.lblLegendRed.Name = "lblLegendRed";
            // 
            // lblLegendGreenTitle
            // 
            resources.ApplyResources(this.lblLegendGreenTitle, "lblLegendGreenTitle");
            this.lblLegendGreenTitle.ForeColor = System.Drawing.Color.FromArgb(53, 161, 107);
            this.lblLegendGreenTitle.Name = "lblLegendGreenTitle";
            // 
            // lblLegendGreen
            // 
            resources.ApplyResources(this.lblLegendGreen, "lblLegendGreen");
            this.lblLegendGreen.Name = "lblLegendGreen";
            // 
            // lblLegendTitle
            // 
            resources.ApplyResources(this.lblLegendTitle, "lblLegendTitle");
            this.lblLegendTitle.Name = "lblLegendTitle";
            // 
            // lblLegendBkYellowTitle
            // 
            this.lblLegendBkYellowTitle.BackColor = System.Drawing.Color.FromArgb(250, 245, 0);
            resources.ApplyResources(this.lblLegendBkYellowTitle, "lblLegendBkYellowTitle");
            this.lblLegendBkYellowTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLegendBkYellowTitle.Name = "lblLegendBkYellowTitle";
            // 
            // lblLegendBkYellow
            // 
            resources.ApplyResources(this.lblLegendBkYellow, "lblLegendBkYellow");
            this.lblLegendBkYellow.Name = "lblLegendBkYellow";
            // 
            // lblLegendBkLGrayTitle
            // 
            this.lblLegendBkLGrayTitle.BackColor = System.Drawing.Color.FromArgb(200, 200, 203);
            resources.ApplyResources(this.lblLegendBkLGrayTitle, "lblLegendBkLGrayTitle");
            this.lblLegendBkLGrayTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLegendBkLGrayTitle.Name = "lblLegendBkLGrayTitle";
            // 
            // lblLegendBkLGray
            // 
            resources.ApplyResources(this.lblLegendBkLGray, "lblLegendBkLGray");
            this.lblLegendBkLGray.Name = "lblLegendBkLGray";
            // 
            // lblLegendDescription
            // 
            resources.ApplyResources(this.lblLegendDescription, "lblLegendDescription");
            this.lblLegendDescription.Name = "lblLegendDescription";
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.groupFilter);
            resources.ApplyResources(this.pnlFilter, "pnlFilter");
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.TabStop = true;
            // 
            // groupFilter
            // 
            this.groupFilter.Controls.Add(this.chkFilterNotDefault);
            this.groupFilter.Controls.Add(this.chkFilterOutOfRange);
            this.groupFilter.Controls.Add(this.chkFilterChanged);
            this.groupFilter.Controls.Add(this.chkFilterDiffBetweenSeries);
            this.groupFilter.Controls.Add(this.chkFilterAdded);
            this.groupFilter.Controls.Add(this.chkFilterOther);
            this.groupFilter.Controls.Add(this.chkFilterAll);
            resources.ApplyResources(this.groupFilter, "groupFilter");
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.TabStop = false;
            // 
            // chkFilterNotDefault
            // 
            resources.ApplyResources(this.chkFilterNotDefault, "chkFilterNotDefault");
            this.chkFilterNotDefault.Name = "chkFilterNotDefault";
            this.chkFilterNotDefault.UseVisualStyleBackColor = true;
            // 
            // chkFilterOutOfRange
            // 
            resources.ApplyResources(this.chkFilterOutOfRange, "chkFilterOutOfRange");
            this.chkFilterOutOfRange.Name = "chkFilterOutOfRange";
            this.chkFilterOutOfRange.UseVisualStyleBackColor = true;
            // 
            // chkFilterChanged
            // 
            resources.ApplyResources(this.chkFilterChanged, "chkFilterChanged");
            this.chkFilterChanged.Name = "chkFilterChanged";
            this.chkFilterChanged.UseVisualStyleBackColor = true;
            // 
            // chkFilterDiffBetweenSeries
            // 
            resources.ApplyResources(this.chkFilterDiffBetweenSeries, "chkFilterDiffBetweenSeries");
            this.chkFilterDiffBetweenSeries.Name = "chkFilterDiffBetweenSeries";
            this.chkFilterDiffBetweenSeries.UseVisualStyleBackColor = true;
            // 
            // chkFilterAdded
            // 
            resources.ApplyResources(this.chkFilterAdded, "chkFilterAdded");
            this.chkFilterAdded.Name = "chkFilterAdded";
            this.chkFilterAdded.UseVisualStyleBackColor = true;
            // 
            // chkFilterOther
            // 
            resources.ApplyResources(this.chkFilterOther, "chkFilterOther");
            this.chkFilterOther.Name = "chkFilterOther";
            this.chkFilterOther.UseVisualStyleBackColor = true;
            // 
            // chkFilterAll
            // 
            this.chkFilterAll.AutoCheck = false;
            resources.ApplyResources(this.chkFilterAll, "chkFilterAll");
            this.chkFilterAll.Name = "chkFilterAll";
            this.chkFilterAll.ThreeState = true;
            this.chkFilterAll.UseVisualStyleBackColor = true;
            // 
            // dgvConversionResult
            // 
            this.dgvConversionResult.AllowUserToAddRows = false;
            this.dgvConversionResult.AllowUserToDeleteRows = false;
            this.dgvConversionResult.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvConversionResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConversionResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GroupID,
            this.GroupName,
            this.ID,
            this.IDDisplayString,
            this.Address,
            this.Symbol,
            this.ParameterName,
            this.SrcValue,
            this.Value,
            this.StandardValue,
            this.Supplement,
            this.IsChanged,
            this.IsOutOfRange,
            this.IsNotDefault,
            this.IsOther,
            this.CharacteristicType});
            resources.ApplyResources(this.dgvConversionResult, "dgvConversionResult");
            this.dgvConversionResult.Name = "dgvConversionResult";
            this.dgvConversionResult.ReadOnly = true;
            this.dgvConversionResult.RowHeadersVisible = false;
            this.dgvConversionResult.RowTemplate.Height = 21;
            // 
            // GroupID
            // 
            this.GroupID.DataPropertyName = "GroupID";
            resources.ApplyResources(this.GroupID, "GroupID");
            this.GroupID.Name = "GroupID";
            this.GroupID.ReadOnly = true;
            // 
            // GroupName
            // 
            this.GroupName.DataPropertyName = "GroupName";
            resources.ApplyResources(this.GroupName, "GroupName");
            this.GroupName.Name = "GroupName";
            this.GroupName.ReadOnly = true;
            this.GroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // IDDisplayString
            // 
            this.IDDisplayString.DataPropertyName = "IDDisplayString";
            resources.ApplyResources(this.IDDisplayString, "IDDisplayString");
            this.IDDisplayString.Name = "IDDisplayString";
            this.IDDisplayString.ReadOnly = true;
            this.IDDisplayString.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            resources.ApplyResources(this.Address, "Address");
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            // 
            // Symbol
            // 
            this.Symbol.DataPropertyName = "Symbol";
            resources.ApplyResources(this.Symbol, "Symbol");
            this.Symbol.Name = "Symbol";
            this.Symbol.ReadOnly = true;
            this.Symbol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParameterName
            // 
            this.ParameterName.DataPropertyName = "ParameterName";
            resources.ApplyResources(this.ParameterName, "ParameterName");
            this.ParameterName.Name = "ParameterName";
            this.ParameterName.ReadOnly = true;
            this.ParameterName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SrcValue
            // 
            this.SrcValue.DataPropertyName = "SrcValue";
            resources.ApplyResources(this.SrcValue, "SrcValue");
            this.SrcValue.Name = "SrcValue";
            this.SrcValue.ReadOnly = true;
            this.SrcValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Value
            // 
            this.Value.DataPropertyName = "Value";
            resources.ApplyResources(this.Value, "Value");
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StandardValue
            // 
            this.StandardValue.DataPropertyName = "StandardValue";
            resources.ApplyResources(this.StandardValue, "StandardValue");
            this.StandardValue.Name = "StandardValue";
            this.StandardValue.ReadOnly = true;
            this.StandardValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Supplement
            // 
            this.Supplement.DataPropertyName = "Supplement";
            resources.ApplyResources(this.Supplement, "Supplement");
            this.Supplement.Name = "Supplement";
            this.Supplement.ReadOnly = true;
            this.Supplement.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IsChanged
            // 
            this.IsChanged.DataPropertyName = "IsChanged";
            resources.ApplyResources(this.IsChanged, "IsChanged");
            this.IsChanged.Name = "IsChanged";
            this.IsChanged.ReadOnly = true;
            this.IsChanged.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IsOutOfRange
            // 
            this.IsOutOfRange.DataPropertyName = "IsOutOfRange";
            resources.ApplyResources(this.IsOutOfRange, "IsOutOfRange");
            this.IsOutOfRange.Name = "IsOutOfRange";
            this.IsOutOfRange.ReadOnly = true;
            this.IsOutOfRange.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IsNotDefault
            // 
            this.IsNotDefault.DataPropertyName = "IsNotDefault";
            resources.ApplyResources(this.IsNotDefault, "IsNotDefault");
            this.IsNotDefault.Name = "IsNotDefault";
            this.IsNotDefault.ReadOnly = true;
            this.IsNotDefault.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IsOther
            // 
            this.IsOther.DataPropertyName = "IsOther";
            resources.ApplyResources(this.IsOther, "IsOther");
            this.IsOther.Name = "IsOther";
            this.IsOther.ReadOnly = true;
            this.IsOther.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CharacteristicType
            // 
            this.CharacteristicType.DataPropertyName = "CharacteristicType";
            resources.ApplyResources(this.CharacteristicType, "CharacteristicType");
            this.CharacteristicType.Name = "CharacteristicType";
            this.CharacteristicType.ReadOnly = true;
            this.CharacteristicType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlOperation
            // 
            this.pnlOperation.Controls.Add(this.dCancelBtn);
            this.pnlOperation.Controls.Add(this.dSaveBtn);
            resources.ApplyResources(this.pnlOperation, "pnlOperation");
            this.pnlOperation.Name = "pnlOperation";
            this.pnlOperation.TabStop = true;
            // 
            // dCancelBtn
            // 
            resources.ApplyResources(this.dCancelBtn, "dCancelBtn");
            this.dCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.dCancelBtn.Name = "dCancelBtn";
            this.dCancelBtn.UseVisualStyleBackColor = true;
            // 
            // dSaveBtn
            // 
            resources.ApplyResources(this.dSaveBtn, "dSaveBtn");
            this.dSaveBtn.Name = "dSaveBtn";
            this.dSaveBtn.UseVisualStyleBackColor = true;
            // 
            // FrmConversionResult
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitResult);
            this.Controls.Add(this.pnlOperation);
            this.Name = "FrmConversionResult";
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.pnlOperation, 0);
            this.Controls.SetChildIndex(this.splitResult, 0);
            this.pnlBase.ResumeLayout(false);
            this.splitResult.Panel1.ResumeLayout(false);
            this.splitResult.Panel2.ResumeLayout(false);
            this.splitResult.ResumeLayout(false);
            this.tblLayoutOption.ResumeLayout(false);
            this.pnlDescription.ResumeLayout(false);
            this.pnlAmpInfo.ResumeLayout(false);
            this.pnlAmpInfo.PerformLayout();
            this.pnlLegend.ResumeLayout(false);
            this.pnlLegend.PerformLayout();
            this.pnlFilter.ResumeLayout(false);
            this.groupFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConversionResult)).EndInit();
            this.pnlOperation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlOperation;
        private System.Windows.Forms.Button dSaveBtn;
        private System.Windows.Forms.Button dCancelBtn;
        private System.Windows.Forms.SplitContainer splitResult;
        private System.Windows.Forms.DataGridView dgvConversionResult;
        private System.Windows.Forms.TableLayoutPanel tblLayoutOption;
        private System.Windows.Forms.Panel pnlDescription;
        private System.Windows.Forms.Panel pnlAmpInfo;
        private System.Windows.Forms.Panel pnlLegend;
        private System.Windows.Forms.Label lblConverion;
        private System.Windows.Forms.Label lblSrcAmp;
        private System.Windows.Forms.Label lblDstAmp;
        private System.Windows.Forms.Label lblDstAmpType;
        private System.Windows.Forms.Label lblSrcAmpType;
        private System.Windows.Forms.Label lblLegendDescription;
        private System.Windows.Forms.Label lblLegendTitle;
        private System.Windows.Forms.Label lblLegendBlueTitle;
        private System.Windows.Forms.Label lblLegendGreenTitle;
        private System.Windows.Forms.Label lblLegendRedTitle;
        private System.Windows.Forms.Label lblLegendBkYellowTitle;
        private System.Windows.Forms.Label lblLegendBkLGrayTitle;
        private System.Windows.Forms.Label lblLegendBkLGray;
        private System.Windows.Forms.Label lblLegendBkYellow;
        private System.Windows.Forms.Label lblLegendBlue;
        private System.Windows.Forms.Label lblLegendRed;
        private System.Windows.Forms.Label lblLegendGreen;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.GroupBox groupFilter;
        private System.Windows.Forms.CheckBox chkFilterAll;
        private System.Windows.Forms.CheckBox chkFilterNotDefault;
        private System.Windows.Forms.CheckBox chkFilterOutOfRange;
        private System.Windows.Forms.CheckBox chkFilterOther;
        private System.Windows.Forms.CheckBox chkFilterAdded;
        private System.Windows.Forms.CheckBox chkFilterDiffBetweenSeries;
        private System.Windows.Forms.CheckBox chkFilterChanged;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDDisplayString;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParameterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SrcValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn StandardValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Supplement;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsChanged;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsOutOfRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsNotDefault;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsOther;
        private System.Windows.Forms.DataGridViewTextBoxColumn CharacteristicType;
    }
}
