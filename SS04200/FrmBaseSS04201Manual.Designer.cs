namespace CalvaVik.SetupSystem.SS04200
{
    /// <summary>
    /// A test operation base form for manually adjustable functions.
    /// </summary>
    partial class FrmBaseSS04201Manual
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The move condition group.
        /// </summary>
        protected System.Windows.Forms.GroupBox grpMoveCon;
        /// <summary>
        /// The set condition button panel.
        /// </summary>
        private System.Windows.Forms.Panel pnlSetConditionButton;
        protected System.Windows.Forms.Button btnSet;
        protected System.Windows.Forms.Button btnInputCanncel;
        protected System.Windows.Forms.Button btnInputCommit;
        /// <summary>
        /// 制御コントロール
        /// </summary>
        private CtrlMoveCondition ctrlOffset;
        /// <summary>The close button panel.</summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>The close button.</summary>
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Releases the unmanaged resources used by the Windows Forms control and optionally releases the managed 
        /// resources.
        /// </summary>
        /// <param name="disposing">true to release the managed and unmanaged resources; false to release only the unmanaged 
        /// resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for the designer support. Do not modify the contents of this method with the code 
        /// editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBaseSS04201Manual));
            this.grpMoveCon = new System.Windows.Forms.GroupBox();
            this.ctrlOffset = new CtrlMoveCondition();
            this.pnlSetConditionButton = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnInputCanncel = new System.Windows.Forms.Button();
            this.btnInputCommit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlBase.SuspendLayout();
            this.grpMoveCon.SuspendLayout();
            this.pnlSetConditionButton.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // grpMoveCon
            // 
            this.grpMoveCon.Controls.Add(this.ctrlOffset);
            this.grpMoveCon.Controls.Add(this.pnlSetConditionButton);
            resources.ApplyResources(this.grpMoveCon, "grpMoveCon");
            this.grpMoveCon.Name = "grpMoveCon";
            this.grpMoveCon.TabStop = false;
            // 
            // ctrlOffset
            // 
            this.ctrlOffset.DataRow = null;
            this.ctrlOffset.DecimalPlace = 0;
            this.ctrlOffset.IsAmpError = false;
            resources.ApplyResources(this.ctrlOffset, "ctrlOffset");
            this.ctrlOffset.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.ctrlOffset.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.ctrlOffset.Name = "ctrlOffset";
            this.ctrlOffset.ParameterDataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.ctrlOffset.ParameterName = "";
            this.ctrlOffset.ReadOnly = false;
            this.ctrlOffset.RowAmp = null;
            this.ctrlOffset.Unit = "DEC";
            this.ctrlOffset.Value = "00000001";
            this.ctrlOffset.ReadOnlyValueChanged += new System.EventHandler(this.ctrlOffset_ReadOnlyValueChanged);
            // 
            // pnlSetConditionButton
            // 
            this.pnlSetConditionButton.Controls.Add(this.btnSet);
            this.pnlSetConditionButton.Controls.Add(this.btnInputCanncel);
            this.pnlSetConditionButton.Controls.Add(this.btnInputCommit);
            resources.ApplyResources(this.pnlSetConditionButton, "pnlSetConditionButton");
            this.pnlSetConditionButton.Name = "pnlSetConditionButton";
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnInputCanncel
            // 
            resources.ApplyResources(this.btnInputCanncel, "btnInputCanncel");
            this.btnInputCanncel.Name = "btnInputCanncel";
            this.btnInputCanncel.UseVisualStyleBackColor = true;
            this.btnInputCanncel.Click += new System.EventHandler(this.btnInputCommitCancel_Click);
            // 
            // btnInputCommit
            // 
            resources.ApplyResources(this.btnInputCommit, "btnInputCommit");
            this.btnInputCommit.Name = "btnInputCommit";
            this.btnInputCommit.UseVisualStyleBackColor = true;
            this.btnInputCommit.Click += new System.EventHandler(this.btnInputCommitCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmBaseSS04201Manual
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpMoveCon);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmBaseSS04201Manual";
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.grpMoveCon, 0);
            this.pnlBase.ResumeLayout(false);
            this.grpMoveCon.ResumeLayout(false);
            this.pnlSetConditionButton.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
