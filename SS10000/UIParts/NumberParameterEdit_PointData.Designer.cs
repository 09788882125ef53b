using System;
using System.Windows.Forms;
using System.Drawing;
using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS10000.UIParts
{
    partial class NumberParameterEdit_PointData : System.Windows.Forms.UserControl
    {
        #region Components

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel dNamePanel;
        private System.Windows.Forms.Label dNameLabel;
        private System.Windows.Forms.LinkLabel dNameLink;
        private System.Windows.Forms.Panel dValuePanel;
        private System.Windows.Forms.Label dUnit;
        private System.Windows.Forms.Label dRange;
        private CalvaVik.SetupSystem.SS00020.HelpButton dInfo;
        private ToolTip dToolTip;
        private ExtDecimalHexaInput_PointData dNumberEdit;

        #endregion

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberParameterEdit_PointData));
            this.dNamePanel = new System.Windows.Forms.Panel();
            this.dNameLabel = new System.Windows.Forms.Label();
            this.dNameLink = new System.Windows.Forms.LinkLabel();
            this.dValuePanel = new System.Windows.Forms.Panel();
            this.dNumberEdit = new ExtDecimalHexaInput_PointData();
            this.dUnit = new System.Windows.Forms.Label();
            this.dRange = new System.Windows.Forms.Label();
            this.dInfo = new CalvaVik.SetupSystem.SS00020.HelpButton();
            this.dToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dNamePanel.SuspendLayout();
            this.dValuePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dNamePanel
            // 
            this.dNamePanel.Controls.Add(this.dNameLabel);
            this.dNamePanel.Controls.Add(this.dNameLink);
            this.dNamePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dNamePanel.Location = new System.Drawing.Point(0, 0);
            this.dNamePanel.Name = "dNamePanel";
            this.dNamePanel.Size = new System.Drawing.Size(176, 19);
            this.dNamePanel.TabIndex = 1;
            // 
            // dNameLabel
            // 
            this.dNameLabel.AutoEllipsis = true;
            this.dNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dNameLabel.Location = new System.Drawing.Point(0, 0);
            this.dNameLabel.Name = "dNameLabel";
            this.dNameLabel.Size = new System.Drawing.Size(176, 19);
            this.dNameLabel.TabIndex = 0;
            this.dNameLabel.Text = "label1";
            this.dNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dNameLink
            // 
            this.dNameLink.AutoEllipsis = true;
            this.dNameLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dNameLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dNameLink.Location = new System.Drawing.Point(0, 0);
            this.dNameLink.Name = "dNameLink";
            this.dNameLink.Size = new System.Drawing.Size(176, 19);
            this.dNameLink.TabIndex = 0;
            this.dNameLink.TabStop = true;
            this.dNameLink.Text = "linkLabel1";
            this.dNameLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dValuePanel
            // 
            this.dValuePanel.Controls.Add(this.dNumberEdit);
            this.dValuePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.dValuePanel.Location = new System.Drawing.Point(176, 0);
            this.dValuePanel.Name = "dValuePanel";
            this.dValuePanel.Size = new System.Drawing.Size(120, 19);
            this.dValuePanel.TabIndex = 1;
            // 
            // dNumberEdit
            // 
            this.dNumberEdit.AllowsReadOnlyUpDown = false;
            this.dNumberEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dNumberEdit.BackColor = System.Drawing.SystemColors.Window;
            this.dNumberEdit.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dNumberEdit.DecimalPlaces = 0;
            this.dNumberEdit.DisplayType = ExtDecimalHexaInput_PointData.DecimalHexaType.Decimal;
            this.dNumberEdit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dNumberEdit.HexaZeroPadding = true;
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
            // dUnit
            // 
            this.dUnit.AutoEllipsis = true;
            this.dUnit.Dock = System.Windows.Forms.DockStyle.Right;
            this.dUnit.Location = new System.Drawing.Point(296, 0);
            this.dUnit.Name = "dUnit";
            this.dUnit.Size = new System.Drawing.Size(65, 19);
            this.dUnit.TabIndex = 3;
            this.dUnit.Text = "[Hz]";
            this.dUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dRange
            // 
            this.dRange.AutoEllipsis = true;
            this.dRange.Dock = System.Windows.Forms.DockStyle.Right;
            this.dRange.Location = new System.Drawing.Point(361, 0);
            this.dRange.Name = "dRange";
            this.dRange.Size = new System.Drawing.Size(140, 19);
            this.dRange.TabIndex = 4;
            this.dRange.Text = "(Min - Max)";
            this.dRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.dInfo.TabIndex = 5;
            this.dInfo.TabStop = false;
            this.dInfo.UseVisualStyleBackColor = true;
            // 
            // NumberParameterEdit_PointData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dNamePanel);
            this.Controls.Add(this.dValuePanel);
            this.Controls.Add(this.dUnit);
            this.Controls.Add(this.dRange);
            this.Controls.Add(this.dInfo);
            this.Name = "NumberParameterEdit_PointData";
            this.Size = new System.Drawing.Size(520, 19);
            this.dNamePanel.ResumeLayout(false);
            this.dValuePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
