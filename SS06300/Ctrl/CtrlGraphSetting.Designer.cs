using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS06300.Ctrl
{
    partial class CtrlGraphSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlGraphSetting));
            this.lblR_Unit = new System.Windows.Forms.Label();
            this.lblP_Unit = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.chkEffective = new System.Windows.Forms.CheckBox();
            this.cmbRange = new CalvaVik.SetupSystem.SS00020.ExtTextAlignDropDownList();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnAuto = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblR_Unit
            // 
            this.lblR_Unit.AccessibleDescription = null;
            this.lblR_Unit.AccessibleName = null;
            resources.ApplyResources(this.lblR_Unit, "lblR_Unit");
            this.lblR_Unit.Font = null;
            this.lblR_Unit.Name = "lblR_Unit";
            // 
            // lblP_Unit
            // 
            this.lblP_Unit.AccessibleDescription = null;
            this.lblP_Unit.AccessibleName = null;
            resources.ApplyResources(this.lblP_Unit, "lblP_Unit");
            this.lblP_Unit.Font = null;
            this.lblP_Unit.Name = "lblP_Unit";
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Font = null;
            this.label13.Name = "label13";
            // 
            // lblColor
            // 
            this.lblColor.AccessibleDescription = null;
            this.lblColor.AccessibleName = null;
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColor.Font = null;
            this.lblColor.Name = "lblColor";
            this.lblColor.BackColorChanged += new System.EventHandler(this.lblColor_BackColorChanged);
            this.lblColor.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // chkEffective
            // 
            this.chkEffective.AccessibleDescription = null;
            this.chkEffective.AccessibleName = null;
            resources.ApplyResources(this.chkEffective, "chkEffective");
            this.chkEffective.BackgroundImage = null;
            this.chkEffective.Font = null;
            this.chkEffective.Name = "chkEffective";
            this.chkEffective.UseVisualStyleBackColor = true;
            this.chkEffective.CheckedChanged += new System.EventHandler(this.chkEffective_CheckedChanged);
            // 
            // cmbRange
            // 
            this.cmbRange.AccessibleDescription = null;
            this.cmbRange.AccessibleName = null;
            resources.ApplyResources(this.cmbRange, "cmbRange");
            this.cmbRange.BackgroundImage = null;
            this.cmbRange.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRange.Font = null;
            this.cmbRange.FormattingEnabled = true;
            this.cmbRange.IsError = false;
            this.cmbRange.Name = "cmbRange";
            this.cmbRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cmbRange.EnabledChanged += new System.EventHandler(this.cmbRange_EnabledChanged);
            this.cmbRange.SelectedIndexChanged += new System.EventHandler(this.cmbRange_SelectedIndexChanged);
            // 
            // txtParameter
            // 
            this.txtParameter.AccessibleDescription = null;
            this.txtParameter.AccessibleName = null;
            resources.ApplyResources(this.txtParameter, "txtParameter");
            this.txtParameter.BackColor = System.Drawing.SystemColors.Control;
            this.txtParameter.BackgroundImage = null;
            this.txtParameter.Font = null;
            this.txtParameter.Name = "txtParameter";
            this.txtParameter.ReadOnly = true;
            // 
            // btnDefault
            // 
            this.btnDefault.AccessibleDescription = null;
            this.btnDefault.AccessibleName = null;
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.BackgroundImage = null;
            this.btnDefault.Font = null;
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnUp
            // 
            this.btnUp.AccessibleDescription = null;
            this.btnUp.AccessibleName = null;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.BackgroundImage = null;
            this.btnUp.Font = null;
            this.btnUp.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.Symbol_Up;
            this.btnUp.Name = "btnUp";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.AccessibleDescription = null;
            this.btnDown.AccessibleName = null;
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.BackgroundImage = null;
            this.btnDown.Font = null;
            this.btnDown.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.Symbol_Down;
            this.btnDown.Name = "btnDown";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnAuto
            // 
            this.btnAuto.AccessibleDescription = null;
            this.btnAuto.AccessibleName = null;
            resources.ApplyResources(this.btnAuto, "btnAuto");
            this.btnAuto.BackgroundImage = null;
            this.btnAuto.Font = null;
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.UseVisualStyleBackColor = true;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // CtrlGraphSetting
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnAuto);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.lblR_Unit);
            this.Controls.Add(this.lblP_Unit);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.chkEffective);
            this.Controls.Add(this.cmbRange);
            this.Controls.Add(this.txtParameter);
            this.Font = null;
            this.Name = "CtrlGraphSetting";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Label lblR_Unit;
        public Label lblP_Unit;
        public Label label13;
        public Label lblColor;
        public CheckBox chkEffective;
        public ExtTextAlignDropDownList cmbRange;
        public TextBox txtParameter;
        public Button btnDefault;
        public Button btnUp;
        public Button btnDown;
        public Button btnAuto;
    }
}
