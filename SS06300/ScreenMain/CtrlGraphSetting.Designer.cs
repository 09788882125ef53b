namespace CalvaVik.SetupSystem.SS06300.ScreenMain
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
            resources.ApplyResources(this.lblR_Unit, "lblR_Unit");
            this.lblR_Unit.Name = "lblR_Unit";
            // 
            // lblP_Unit
            // 
            resources.ApplyResources(this.lblP_Unit, "lblP_Unit");
            this.lblP_Unit.Name = "lblP_Unit";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // lblColor
            // 
            this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.Name = "lblColor";
            // 
            // chkEffective
            // 
            resources.ApplyResources(this.chkEffective, "chkEffective");
            this.chkEffective.Name = "chkEffective";
            this.chkEffective.UseVisualStyleBackColor = true;
            // 
            // cmbRange
            // 
            this.cmbRange.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRange.FormattingEnabled = true;
            this.cmbRange.IsError = false;
            resources.ApplyResources(this.cmbRange, "cmbRange");
            this.cmbRange.Name = "cmbRange";
            this.cmbRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtParameter
            // 
            this.txtParameter.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtParameter, "txtParameter");
            this.txtParameter.Name = "txtParameter";
            this.txtParameter.ReadOnly = true;
            // 
            // btnDefault
            // 
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.UseVisualStyleBackColor = true;
            // 
            // btnUp
            // 
            this.btnUp.Image = Properties.Resources.Symbol_Up;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            // 
            // btnDown
            // 
            this.btnDown.Image = Properties.Resources.Symbol_Down;
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            // 
            // btnAuto
            // 
            resources.ApplyResources(this.btnAuto, "btnAuto");
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.UseVisualStyleBackColor = true;
            // 
            // CtrlGraphSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
            this.Name = "CtrlGraphSetting";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblR_Unit;
        public System.Windows.Forms.Label lblP_Unit;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label lblColor;
        public System.Windows.Forms.CheckBox chkEffective;
        public CalvaVik.SetupSystem.SS00020.ExtTextAlignDropDownList cmbRange;
        public System.Windows.Forms.TextBox txtParameter;
        public System.Windows.Forms.Button btnDefault;
        public System.Windows.Forms.Button btnUp;
        public System.Windows.Forms.Button btnDown;
        public System.Windows.Forms.Button btnAuto;
    }
}
