namespace CalvaVik.SetupSystem.SS06300.ConditionSetting
{
    partial class CtrlFreqRangeEdit
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlFreqRangeEdit));
            this.dToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblRange = new System.Windows.Forms.Label();
            this.dUnit = new System.Windows.Forms.Label();
            this.dValuePanel = new System.Windows.Forms.Panel();
            this.dUpperEdit = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.label1 = new System.Windows.Forms.Label();
            this.dLowerEdit = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.pnlName = new System.Windows.Forms.Panel();
            this.dNameLabel = new System.Windows.Forms.Label();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTopRow = new System.Windows.Forms.Panel();
            this.dInfo = new CalvaVik.SetupSystem.SS00020.HelpButton();
            this.pnlBottomRow = new System.Windows.Forms.Panel();
            this.dValuePanel.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            this.pnlTopRow.SuspendLayout();
            this.pnlBottomRow.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.AutoEllipsis = true;
            this.lblRange.Name = "lblRange";
            // 
            // dUnit
            // 
            this.dUnit.AutoEllipsis = true;
            resources.ApplyResources(this.dUnit, "dUnit");
            this.dUnit.Name = "dUnit";
            // 
            // dValuePanel
            // 
            this.dValuePanel.Controls.Add(this.dUpperEdit);
            this.dValuePanel.Controls.Add(this.label1);
            this.dValuePanel.Controls.Add(this.dLowerEdit);
            resources.ApplyResources(this.dValuePanel, "dValuePanel");
            this.dValuePanel.Name = "dValuePanel";
            // 
            // dUpperEdit
            // 
            this.dUpperEdit.AllowsReadOnlyUpDown = false;
            this.dUpperEdit.BackColor = System.Drawing.SystemColors.Window;
            this.dUpperEdit.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dUpperEdit.DecimalPlaces = 1;
            this.dUpperEdit.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dUpperEdit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dUpperEdit.HexaZeroPadding = true;
            this.dUpperEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dUpperEdit.InputBackColor = System.Drawing.SystemColors.Window;
            this.dUpperEdit.IsError = false;
            resources.ApplyResources(this.dUpperEdit, "dUpperEdit");
            this.dUpperEdit.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            65536});
            this.dUpperEdit.MaxValueHex = "7FFFFFFF";
            this.dUpperEdit.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147418112});
            this.dUpperEdit.MinValueHex = "80000000";
            this.dUpperEdit.Name = "dUpperEdit";
            this.dUpperEdit.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dUpperEdit.ReadOnly = false;
            this.dUpperEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dUpperEdit.TextX = "00030D40";
            this.dUpperEdit.ThousandsSeparator = false;
            this.dUpperEdit.Value = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dLowerEdit
            // 
            this.dLowerEdit.AllowsReadOnlyUpDown = false;
            this.dLowerEdit.BackColor = System.Drawing.SystemColors.Window;
            this.dLowerEdit.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dLowerEdit.DecimalPlaces = 1;
            this.dLowerEdit.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dLowerEdit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dLowerEdit.HexaZeroPadding = true;
            this.dLowerEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dLowerEdit.InputBackColor = System.Drawing.SystemColors.Window;
            this.dLowerEdit.IsError = false;
            resources.ApplyResources(this.dLowerEdit, "dLowerEdit");
            this.dLowerEdit.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            65536});
            this.dLowerEdit.MaxValueHex = "7FFFFFFF";
            this.dLowerEdit.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147418112});
            this.dLowerEdit.MinValueHex = "80000000";
            this.dLowerEdit.Name = "dLowerEdit";
            this.dLowerEdit.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dLowerEdit.ReadOnly = false;
            this.dLowerEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dLowerEdit.TextX = "00000001";
            this.dLowerEdit.ThousandsSeparator = false;
            this.dLowerEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // pnlName
            // 
            this.pnlName.Controls.Add(this.dNameLabel);
            resources.ApplyResources(this.pnlName, "pnlName");
            this.pnlName.Name = "pnlName";
            // 
            // dNameLabel
            // 
            this.dNameLabel.AutoEllipsis = true;
            resources.ApplyResources(this.dNameLabel, "dNameLabel");
            this.dNameLabel.Name = "dNameLabel";
            // 
            // layoutPanel
            // 
            resources.ApplyResources(this.layoutPanel, "layoutPanel");
            this.layoutPanel.Controls.Add(this.pnlTopRow, 0, 0);
            this.layoutPanel.Controls.Add(this.pnlBottomRow, 0, 1);
            this.layoutPanel.Name = "layoutPanel";
            // 
            // pnlTopRow
            // 
            this.pnlTopRow.Controls.Add(this.pnlName);
            this.pnlTopRow.Controls.Add(this.dValuePanel);
            this.pnlTopRow.Controls.Add(this.dUnit);
            this.pnlTopRow.Controls.Add(this.dInfo);
            resources.ApplyResources(this.pnlTopRow, "pnlTopRow");
            this.pnlTopRow.Name = "pnlTopRow";
            // 
            // dInfo
            // 
            resources.ApplyResources(this.dInfo, "dInfo");
            this.dInfo.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.dInfo.FlatAppearance.BorderSize = 0;
            this.dInfo.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dInfo.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dInfo.Name = "dInfo";
            this.dInfo.TabStop = false;
            this.dInfo.UseVisualStyleBackColor = true;
            // 
            // pnlBottomRow
            // 
            this.pnlBottomRow.Controls.Add(this.lblRange);
            resources.ApplyResources(this.pnlBottomRow, "pnlBottomRow");
            this.pnlBottomRow.Name = "pnlBottomRow";
            // 
            // CtrlFreqRangeEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutPanel);
            this.Name = "CtrlFreqRangeEdit";
            this.dValuePanel.ResumeLayout(false);
            this.dValuePanel.PerformLayout();
            this.pnlName.ResumeLayout(false);
            this.layoutPanel.ResumeLayout(false);
            this.pnlTopRow.ResumeLayout(false);
            this.pnlBottomRow.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolTip dToolTip;
        private CalvaVik.SetupSystem.SS00020.HelpButton dInfo;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Label dUnit;
        private System.Windows.Forms.Panel dValuePanel;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dUpperEdit;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dLowerEdit;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.Label dNameLabel;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Panel pnlBottomRow;
        private System.Windows.Forms.Panel pnlTopRow;
        private System.Windows.Forms.Label label1;
    }
}
