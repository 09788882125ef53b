using CalvaVik.SetupSystem.SS00000;
namespace CalvaVik.SetupSystem.SS06000.PrintManager
{
    partial class FrmPrint
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrint));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grp = new System.Windows.Forms.GroupBox();
            this.cmbEffectVal = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtEffectVal = new System.Windows.Forms.TextBox();
            this.txtDifference02 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtDifference01 = new System.Windows.Forms.TextBox();
            this.picGraph = new System.Windows.Forms.PictureBox();
            this.grpGraphOperates = new System.Windows.Forms.GroupBox();
            this.cmbScaleCH = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbRange = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkAxisVCursor = new System.Windows.Forms.CheckBox();
            this.chkAxisTCursor = new System.Windows.Forms.CheckBox();
            this.vScrlV2 = new System.Windows.Forms.VScrollBar();
            this.vScrlV1 = new System.Windows.Forms.VScrollBar();
            this.hScrlT1 = new System.Windows.Forms.HScrollBar();
            this.lblV1Color = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblT1Color = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.hScrlT2 = new System.Windows.Forms.HScrollBar();
            this.label23 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lblV2Color = new System.Windows.Forms.Label();
            this.lblT2Color = new System.Windows.Forms.Label();
            this.grpAmpMotorInfo = new System.Windows.Forms.GroupBox();
            this.txtMotorID = new System.Windows.Forms.TextBox();
            this.txtAmpID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpDigital = new System.Windows.Forms.GroupBox();
            this.grpAnalog = new System.Windows.Forms.GroupBox();
            this.dgvAxisInfo = new System.Windows.Forms.DataGridView();
            this.colAxisNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAxisNm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpTrace = new System.Windows.Forms.GroupBox();
            this.pnlSamplingCycle = new System.Windows.Forms.Panel();
            this.lblSamplingCycle_Actually = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.lblSamplingCycle_Standard = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblTriggerCH = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblSamplingCycle = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMeasureDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGraph)).BeginInit();
            this.grpGraphOperates.SuspendLayout();
            this.grpAmpMotorInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAxisInfo)).BeginInit();
            this.grpTrace.SuspendLayout();
            this.pnlSamplingCycle.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Controls.Add(this.lblMeasureDate);
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grp);
            this.panel3.Controls.Add(this.picGraph);
            this.panel3.Controls.Add(this.grpGraphOperates);
            this.panel3.Controls.Add(this.grpAmpMotorInfo);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // grp
            // 
            this.grp.Controls.Add(this.cmbEffectVal);
            this.grp.Controls.Add(this.label36);
            this.grp.Controls.Add(this.txtEffectVal);
            this.grp.Controls.Add(this.txtDifference02);
            this.grp.Controls.Add(this.label12);
            this.grp.Controls.Add(this.label38);
            this.grp.Controls.Add(this.label35);
            this.grp.Controls.Add(this.label37);
            this.grp.Controls.Add(this.txtDifference01);
            resources.ApplyResources(this.grp, "grp");
            this.grp.Name = "grp";
            this.grp.TabStop = false;
            // 
            // cmbEffectVal
            // 
            this.cmbEffectVal.FormattingEnabled = true;
            this.cmbEffectVal.Items.AddRange(new object[] {
            resources.GetString("cmbEffectVal.Items"),
            resources.GetString("cmbEffectVal.Items1"),
            resources.GetString("cmbEffectVal.Items2"),
            resources.GetString("cmbEffectVal.Items3")});
            resources.ApplyResources(this.cmbEffectVal, "cmbEffectVal");
            this.cmbEffectVal.Name = "cmbEffectVal";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // txtEffectVal
            // 
            this.txtEffectVal.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtEffectVal, "txtEffectVal");
            this.txtEffectVal.Name = "txtEffectVal";
            // 
            // txtDifference02
            // 
            this.txtDifference02.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDifference02, "txtDifference02");
            this.txtDifference02.Name = "txtDifference02";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // txtDifference01
            // 
            this.txtDifference01.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDifference01, "txtDifference01");
            this.txtDifference01.Name = "txtDifference01";
            // 
            // picGraph
            // 
            this.picGraph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picGraph, "picGraph");
            this.picGraph.Name = "picGraph";
            this.picGraph.TabStop = false;
            // 
            // grpGraphOperates
            // 
            this.grpGraphOperates.Controls.Add(this.cmbScaleCH);
            this.grpGraphOperates.Controls.Add(this.label22);
            this.grpGraphOperates.Controls.Add(this.cmbRange);
            this.grpGraphOperates.Controls.Add(this.label8);
            this.grpGraphOperates.Controls.Add(this.label2);
            this.grpGraphOperates.Controls.Add(this.chkAxisVCursor);
            this.grpGraphOperates.Controls.Add(this.chkAxisTCursor);
            this.grpGraphOperates.Controls.Add(this.vScrlV2);
            this.grpGraphOperates.Controls.Add(this.vScrlV1);
            this.grpGraphOperates.Controls.Add(this.hScrlT1);
            this.grpGraphOperates.Controls.Add(this.lblV1Color);
            this.grpGraphOperates.Controls.Add(this.label24);
            this.grpGraphOperates.Controls.Add(this.lblT1Color);
            this.grpGraphOperates.Controls.Add(this.label33);
            this.grpGraphOperates.Controls.Add(this.hScrlT2);
            this.grpGraphOperates.Controls.Add(this.label23);
            this.grpGraphOperates.Controls.Add(this.label31);
            this.grpGraphOperates.Controls.Add(this.lblV2Color);
            this.grpGraphOperates.Controls.Add(this.lblT2Color);
            resources.ApplyResources(this.grpGraphOperates, "grpGraphOperates");
            this.grpGraphOperates.Name = "grpGraphOperates";
            this.grpGraphOperates.TabStop = false;
            // 
            // cmbScaleCH
            // 
            this.cmbScaleCH.FormattingEnabled = true;
            resources.ApplyResources(this.cmbScaleCH, "cmbScaleCH");
            this.cmbScaleCH.Name = "cmbScaleCH";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // cmbRange
            // 
            this.cmbRange.DisplayMember = "tblTimeRange.text";
            this.cmbRange.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRange, "cmbRange");
            this.cmbRange.Name = "cmbRange";
            this.cmbRange.ValueMember = "tblTimeRange.val";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // chkAxisVCursor
            // 
            resources.ApplyResources(this.chkAxisVCursor, "chkAxisVCursor");
            this.chkAxisVCursor.Name = "chkAxisVCursor";
            this.chkAxisVCursor.UseVisualStyleBackColor = true;
            // 
            // chkAxisTCursor
            // 
            resources.ApplyResources(this.chkAxisTCursor, "chkAxisTCursor");
            this.chkAxisTCursor.Name = "chkAxisTCursor";
            this.chkAxisTCursor.UseVisualStyleBackColor = true;
            // 
            // vScrlV2
            // 
            resources.ApplyResources(this.vScrlV2, "vScrlV2");
            this.vScrlV2.Name = "vScrlV2";
            // 
            // vScrlV1
            // 
            resources.ApplyResources(this.vScrlV1, "vScrlV1");
            this.vScrlV1.Name = "vScrlV1";
            // 
            // hScrlT1
            // 
            resources.ApplyResources(this.hScrlT1, "hScrlT1");
            this.hScrlT1.Name = "hScrlT1";
            // 
            // lblV1Color
            // 
            this.lblV1Color.BackColor = System.Drawing.Color.Transparent;
            this.lblV1Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblV1Color, "lblV1Color");
            this.lblV1Color.Name = "lblV1Color";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // lblT1Color
            // 
            this.lblT1Color.BackColor = System.Drawing.Color.Transparent;
            this.lblT1Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblT1Color, "lblT1Color");
            this.lblT1Color.Name = "lblT1Color";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // hScrlT2
            // 
            resources.ApplyResources(this.hScrlT2, "hScrlT2");
            this.hScrlT2.Name = "hScrlT2";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // lblV2Color
            // 
            this.lblV2Color.BackColor = System.Drawing.Color.Transparent;
            this.lblV2Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblV2Color, "lblV2Color");
            this.lblV2Color.Name = "lblV2Color";
            // 
            // lblT2Color
            // 
            this.lblT2Color.BackColor = System.Drawing.Color.Transparent;
            this.lblT2Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblT2Color, "lblT2Color");
            this.lblT2Color.Name = "lblT2Color";
            // 
            // grpAmpMotorInfo
            // 
            this.grpAmpMotorInfo.Controls.Add(this.txtMotorID);
            this.grpAmpMotorInfo.Controls.Add(this.txtAmpID);
            this.grpAmpMotorInfo.Controls.Add(this.label4);
            resources.ApplyResources(this.grpAmpMotorInfo, "grpAmpMotorInfo");
            this.grpAmpMotorInfo.Name = "grpAmpMotorInfo";
            this.grpAmpMotorInfo.TabStop = false;
            // 
            // txtMotorID
            // 
            resources.ApplyResources(this.txtMotorID, "txtMotorID");
            this.txtMotorID.Name = "txtMotorID";
            // 
            // txtAmpID
            // 
            resources.ApplyResources(this.txtAmpID, "txtAmpID");
            this.txtAmpID.Name = "txtAmpID";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpDigital);
            this.panel1.Controls.Add(this.grpAnalog);
            this.panel1.Controls.Add(this.dgvAxisInfo);
            this.panel1.Controls.Add(this.grpTrace);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // grpDigital
            // 
            resources.ApplyResources(this.grpDigital, "grpDigital");
            this.grpDigital.Name = "grpDigital";
            this.grpDigital.TabStop = false;
            // 
            // grpAnalog
            // 
            resources.ApplyResources(this.grpAnalog, "grpAnalog");
            this.grpAnalog.Name = "grpAnalog";
            this.grpAnalog.TabStop = false;
            // 
            // dgvAxisInfo
            // 
            this.dgvAxisInfo.AllowUserToAddRows = false;
            this.dgvAxisInfo.AllowUserToDeleteRows = false;
            this.dgvAxisInfo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAxisInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAxisInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAxisInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAxisNo,
            this.colAxisNm,
            this.colType});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAxisInfo.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvAxisInfo, "dgvAxisInfo");
            this.dgvAxisInfo.Name = "dgvAxisInfo";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAxisInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAxisInfo.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAxisInfo.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAxisInfo.RowTemplate.Height = 21;
            this.dgvAxisInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colAxisNo
            // 
            resources.ApplyResources(this.colAxisNo, "colAxisNo");
            this.colAxisNo.MaxInputLength = 1;
            this.colAxisNo.Name = "colAxisNo";
            this.colAxisNo.ReadOnly = true;
            this.colAxisNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colAxisNm
            // 
            resources.ApplyResources(this.colAxisNm, "colAxisNm");
            this.colAxisNm.Name = "colAxisNm";
            this.colAxisNm.ReadOnly = true;
            // 
            // colType
            // 
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colType.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colType, "colType");
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            // 
            // grpTrace
            // 
            this.grpTrace.Controls.Add(this.pnlSamplingCycle);
            this.grpTrace.Controls.Add(this.lblTriggerCH);
            this.grpTrace.Controls.Add(this.label18);
            this.grpTrace.Controls.Add(this.lblSamplingCycle);
            this.grpTrace.Controls.Add(this.label9);
            this.grpTrace.Controls.Add(this.label3);
            resources.ApplyResources(this.grpTrace, "grpTrace");
            this.grpTrace.Name = "grpTrace";
            this.grpTrace.TabStop = false;
            // 
            // pnlSamplingCycle
            // 
            this.pnlSamplingCycle.Controls.Add(this.lblSamplingCycle_Actually);
            this.pnlSamplingCycle.Controls.Add(this.label58);
            this.pnlSamplingCycle.Controls.Add(this.lblSamplingCycle_Standard);
            this.pnlSamplingCycle.Controls.Add(this.label11);
            resources.ApplyResources(this.pnlSamplingCycle, "pnlSamplingCycle");
            this.pnlSamplingCycle.Name = "pnlSamplingCycle";
            // 
            // lblSamplingCycle_Actually
            // 
            resources.ApplyResources(this.lblSamplingCycle_Actually, "lblSamplingCycle_Actually");
            this.lblSamplingCycle_Actually.Name = "lblSamplingCycle_Actually";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // lblSamplingCycle_Standard
            // 
            resources.ApplyResources(this.lblSamplingCycle_Standard, "lblSamplingCycle_Standard");
            this.lblSamplingCycle_Standard.Name = "lblSamplingCycle_Standard";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lblTriggerCH
            // 
            resources.ApplyResources(this.lblTriggerCH, "lblTriggerCH");
            this.lblTriggerCH.Name = "lblTriggerCH";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // lblSamplingCycle
            // 
            resources.ApplyResources(this.lblSamplingCycle, "lblSamplingCycle");
            this.lblSamplingCycle.Name = "lblSamplingCycle";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // lblMeasureDate
            // 
            resources.ApplyResources(this.lblMeasureDate, "lblMeasureDate");
            this.lblMeasureDate.Name = "lblMeasureDate";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtComment);
            this.pnlMain.Controls.Add(this.label7);
            this.pnlMain.Controls.Add(this.panel2);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // txtComment
            // 
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.Name = "txtComment";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.MaxInputLength = 1;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            // 
            // FrmPrint
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPrint";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGraph)).EndInit();
            this.grpGraphOperates.ResumeLayout(false);
            this.grpGraphOperates.PerformLayout();
            this.grpAmpMotorInfo.ResumeLayout(false);
            this.grpAmpMotorInfo.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAxisInfo)).EndInit();
            this.grpTrace.ResumeLayout(false);
            this.grpTrace.PerformLayout();
            this.pnlSamplingCycle.ResumeLayout(false);
            this.pnlSamplingCycle.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.ComboBox cmbEffectVal;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtEffectVal;
        private System.Windows.Forms.TextBox txtDifference02;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtDifference01;
        private System.Windows.Forms.PictureBox picGraph;
        private System.Windows.Forms.GroupBox grpGraphOperates;
        private System.Windows.Forms.VScrollBar vScrlV2;
        private System.Windows.Forms.VScrollBar vScrlV1;
        private System.Windows.Forms.ComboBox cmbScaleCH;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.HScrollBar hScrlT1;
        private System.Windows.Forms.ComboBox cmbRange;
        private System.Windows.Forms.Label lblV1Color;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblT1Color;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.HScrollBar hScrlT2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lblV2Color;
        private System.Windows.Forms.Label lblT2Color;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkAxisVCursor;
        private System.Windows.Forms.CheckBox chkAxisTCursor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpDigital;
        private System.Windows.Forms.GroupBox grpAnalog;
        private System.Windows.Forms.GroupBox grpTrace;
        private System.Windows.Forms.Label lblSamplingCycle;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblSamplingCycle_Standard;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lblSamplingCycle_Actually;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblMeasureDate;
        private System.Windows.Forms.Label lblTriggerCH;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox grpAmpMotorInfo;
        private System.Windows.Forms.TextBox txtMotorID;
        private System.Windows.Forms.TextBox txtAmpID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlSamplingCycle;
        private System.Windows.Forms.DataGridView dgvAxisInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAxisNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAxisNm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    }
}
