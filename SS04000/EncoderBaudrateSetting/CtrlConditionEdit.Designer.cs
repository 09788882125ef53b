namespace CalvaVik.SetupSystem.SS04000.EncoderBaudrateSetting
{
    partial class CtrlConditionEdit
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(CtrlConditionEdit));
            this.grpParameter = new System.Windows.Forms.GroupBox();
            this.pnlSelector = new System.Windows.Forms.Panel();
            this.rdoTableItem = new CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox();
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
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpParameter);
            this.MinimumSize = new global::System.Drawing.Size(380, 0);
            this.Name = "CtrlConditionEdit";
            this.grpParameter.ResumeLayout(false);
            this.grpParameter.PerformLayout();
            this.pnlSelector.ResumeLayout(false);
            this.pnlCaption.ResumeLayout(false);
            this.pnlCaption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private global::System.Windows.Forms.GroupBox grpParameter;
        private global::System.Windows.Forms.Panel pnlCaption;
        private global::System.Windows.Forms.Label lblCaption;
        private global::System.Windows.Forms.Panel pnlCaptionPadding;
        private global::System.Windows.Forms.Panel pnlSelector;
        private global::CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox rdoTableItem;
    }
}
