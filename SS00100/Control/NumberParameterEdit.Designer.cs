using System;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS00100.Control
{
    partial class NumberParameterEdit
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

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberParameterEdit));
            this.dUnit = new System.Windows.Forms.Label();
            this.dNameLink = new System.Windows.Forms.LinkLabel();
            this.dRange = new System.Windows.Forms.Label();
            this.dValuePanel = new System.Windows.Forms.Panel();
            this.dNameLabel = new System.Windows.Forms.Label();
            this.dNamePanel = new System.Windows.Forms.Panel();
            this.dToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dNumberEdit = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dInfo = new CalvaVik.SetupSystem.SS00020.HelpButton();
            this.dValuePanel.SuspendLayout();
            this.dNamePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dUnit
            // 
            this.dUnit.AutoEllipsis = true;
            this.dUnit.Dock = System.Windows.Forms.DockStyle.Right;
            this.dUnit.Location = new System.Drawing.Point(276, 0);
            this.dUnit.Name = "dUnit";
            this.dUnit.Size = new System.Drawing.Size(85, 19);
            this.dUnit.TabIndex = 2;
            this.dUnit.Text = "[Hz]";
            this.dUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dNameLink
            // 
            this.dNameLink.AutoEllipsis = true;
            this.dNameLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dNameLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dNameLink.Location = new System.Drawing.Point(0, 0);
            this.dNameLink.Name = "dNameLink";
            this.dNameLink.Size = new System.Drawing.Size(156, 19);
            this.dNameLink.TabIndex = 0;
            this.dNameLink.TabStop = true;
            this.dNameLink.Text = "linkLabel1";
            this.dNameLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dRange
            // 
            this.dRange.AutoEllipsis = true;
            this.dRange.Dock = System.Windows.Forms.DockStyle.Right;
            this.dRange.Location = new System.Drawing.Point(361, 0);
            this.dRange.Name = "dRange";
            this.dRange.Size = new System.Drawing.Size(140, 19);
            this.dRange.TabIndex = 3;
            this.dRange.Text = "(Min - Max)";
            this.dRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dValuePanel
            // 
            this.dValuePanel.Controls.Add(this.dNumberEdit);
            this.dValuePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.dValuePanel.Location = new System.Drawing.Point(156, 0);
            this.dValuePanel.Name = "dValuePanel";
            this.dValuePanel.Size = new System.Drawing.Size(120, 19);
            this.dValuePanel.TabIndex = 1;
            // 
            // dNameLabel
            // 
            this.dNameLabel.AutoEllipsis = true;
            this.dNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dNameLabel.Location = new System.Drawing.Point(0, 0);
            this.dNameLabel.Name = "dNameLabel";
            this.dNameLabel.Size = new System.Drawing.Size(156, 19);
            this.dNameLabel.TabIndex = 0;
            this.dNameLabel.Text = "label1";
            this.dNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dNamePanel
            // 
            this.dNamePanel.Controls.Add(this.dNameLabel);
            this.dNamePanel.Controls.Add(this.dNameLink);
            this.dNamePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dNamePanel.Location = new System.Drawing.Point(0, 0);
            this.dNamePanel.Name = "dNamePanel";
            this.dNamePanel.Size = new System.Drawing.Size(156, 19);
            this.dNamePanel.TabIndex = 0;
            // 
            // dNumberEdit
            // 
            this.dNumberEdit.AllowsReadOnlyUpDown = false;
            this.dNumberEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dNumberEdit.BackColor = System.Drawing.SystemColors.Window;
            this.dNumberEdit.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dNumberEdit.DecimalPlaces = 0;
            this.dNumberEdit.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dNumberEdit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dNumberEdit.HexaZeroPadding = true;
            this.dNumberEdit.HexLabelBackColor = System.Drawing.SystemColors.Window;
            this.dNumberEdit.HexLabelVisible = false;
            this.dNumberEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dNumberEdit.InputBackColor = System.Drawing.SystemColors.Window;
            this.dNumberEdit.IsError = false;
            this.dNumberEdit.Location = new System.Drawing.Point(0, 0);
            this.dNumberEdit.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.dNumberEdit.MaxValueHex = "7FFFFFFF";
            this.dNumberEdit.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.dNumberEdit.MinValueHex = "80000000";
            this.dNumberEdit.Name = "dNumberEdit";
            this.dNumberEdit.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dNumberEdit.ReadOnly = false;
            this.dNumberEdit.Size = new System.Drawing.Size(120, 19);
            this.dNumberEdit.TabIndex = 0;
            this.dNumberEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dNumberEdit.TextX = "00000000";
            this.dNumberEdit.ThousandsSeparator = false;
            this.dNumberEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // dInfo
            // 
            this.dInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.dInfo.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.dInfo.FlatAppearance.BorderSize = 0;
            this.dInfo.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dInfo.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dInfo.Image = ((System.Drawing.Image)(resources.GetObject("dInfo.Image")));
            this.dInfo.Location = new System.Drawing.Point(501, 0);
            this.dInfo.Name = "dInfo";
            this.dInfo.Size = new System.Drawing.Size(19, 19);
            this.dInfo.TabIndex = 4;
            this.dInfo.TabStop = false;
            this.dInfo.UseVisualStyleBackColor = true;
            // 
            // NumberParameterEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dNamePanel);
            this.Controls.Add(this.dValuePanel);
            this.Controls.Add(this.dUnit);
            this.Controls.Add(this.dRange);
            this.Controls.Add(this.dInfo);
            this.Name = "NumberParameterEdit";
            this.Size = new System.Drawing.Size(520, 19);
            this.dValuePanel.ResumeLayout(false);
            this.dNamePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label dUnit;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dNumberEdit;
        private System.Windows.Forms.LinkLabel dNameLink;
        private System.Windows.Forms.Label dRange;
        private System.Windows.Forms.Panel dValuePanel;
        private System.Windows.Forms.Label dNameLabel;
        private System.Windows.Forms.Panel dNamePanel;
        private System.Windows.Forms.ToolTip dToolTip;
        private CalvaVik.SetupSystem.SS00020.HelpButton dInfo;

        /// <summary> 編集コントロールのプロパティのデフォルト値のオリジナル </summary>
        private PropertySettings defaultSettings;
        private class PropertySettings
        {
            public Boolean LinkEnabled { get; set; }
            public Boolean EditEnabled { get; set; }
            public Boolean ReadOnly { get; set; }
            public String NameText { get; set; }
            public ContentAlignment NameAlign { get; set; }
            public LinkBehavior NameLinkBehavior { get; set; }
            public Color NameLinkColor { get; set; }
            public Color NameLinkActiveColor { get; set; }
            public DataType ValueDataType { get; set; }
            public Int32 ValueDecimalPlaces { get; set; }
            public Decimal Value { get; set; }
            public Decimal ValueMin { get; set; }
            public Decimal ValueMax { get; set; }
            public Decimal ValueIncrement { get; set; }
            public HorizontalAlignment ValueAlign { get; set; }
            public ExtDecimalHexaInput.DecimalHexaType ValueDisplayType { get; set; }
            public Boolean HexZeroPadding { get; set; }
            public Boolean ValueEnabled { get; set; }
            public Int32 ValueWidth { get; set; }
            public Boolean UnitVisible { get; set; }
            public String UnitText { get; set; }
            public Int32 UnitWidth { get; set; }
            public Boolean RangeVisible { get; set; }
            public String RangeText { get; set; }
            public Int32 RangeWidth { get; set; }
            public Boolean InfoVisible { get; set; }

            public PropertySettings()
            {
            }
        }
    }
}
