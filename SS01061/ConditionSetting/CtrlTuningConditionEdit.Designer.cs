namespace CalvaVik.SetupSystem.SS01061.ConditionSetting
{
    partial class CtrlTuningConditionEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlTuningConditionEdit));
            this.grpParameter = new System.Windows.Forms.GroupBox();
            this.pnlSelector = new System.Windows.Forms.Panel();
            this.rdoTableItem = new CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox();
            this.numEdit = new CalvaVik.SetupSystem.SS01061.ConditionSetting.NumItemEdit();
            this.pnlCaption = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pnlCaptionPadding = new System.Windows.Forms.Panel();
            this.grpParameter.SuspendLayout();
            this.pnlSelector.SuspendLayout();
            this.pnlCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpParameter
            // 
            resources.ApplyResources(this.grpParameter, "grpParameter");
            this.grpParameter.Controls.Add(this.pnlSelector);
            this.grpParameter.Controls.Add(this.pnlCaption);
            this.grpParameter.Name = "grpParameter";
            this.grpParameter.TabStop = false;
            // 
            // pnlSelector
            // 
            resources.ApplyResources(this.pnlSelector, "pnlSelector");
            this.pnlSelector.Controls.Add(this.rdoTableItem);
            this.pnlSelector.Controls.Add(this.numEdit);
            this.pnlSelector.Name = "pnlSelector";
            // 
            // rdoTableItem
            // 
            resources.ApplyResources(this.rdoTableItem, "rdoTableItem");
            this.rdoTableItem.DesignSampleCount = 4;
            this.rdoTableItem.ImageMargin = 0;
            this.rdoTableItem.ItemHeight = 20;
            this.rdoTableItem.ItemMargin = 0;
            this.rdoTableItem.Name = "rdoTableItem";
            this.rdoTableItem.SelectedIndex = -1;
            this.rdoTableItem.SelectedItem = null;
            this.rdoTableItem.SemiAutoSize = true;
            // 
            // numEdit
            // 
            resources.ApplyResources(this.numEdit, "numEdit");
            this.numEdit.Name = "numEdit";
            this.numEdit.UnitVisible = true;
            this.numEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numEdit.ValueAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numEdit.ValueDataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.numEdit.ValueDecimalPlaces = 0;
            this.numEdit.ValueDisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.numEdit.ValueHexZeroPadding = true;
            this.numEdit.ValueMax = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numEdit.ValueMin = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            // 
            // pnlCaption
            // 
            resources.ApplyResources(this.pnlCaption, "pnlCaption");
            this.pnlCaption.Controls.Add(this.lblCaption);
            this.pnlCaption.Controls.Add(this.pnlCaptionPadding);
            this.pnlCaption.Name = "pnlCaption";
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name = "lblCaption";
            // 
            // pnlCaptionPadding
            // 
            resources.ApplyResources(this.pnlCaptionPadding, "pnlCaptionPadding");
            this.pnlCaptionPadding.Name = "pnlCaptionPadding";
            // 
            // CtrlTuningConditionEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpParameter);
            this.MinimumSize = new System.Drawing.Size(380, 0);
            this.Name = "CtrlTuningConditionEdit";
            this.grpParameter.ResumeLayout(false);
            this.grpParameter.PerformLayout();
            this.pnlSelector.ResumeLayout(false);
            this.pnlCaption.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpParameter;
        private System.Windows.Forms.Panel pnlCaption;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel pnlCaptionPadding;
        private System.Windows.Forms.Panel pnlSelector;
        private CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox rdoTableItem;
        private NumItemEdit numEdit;
    }
}
