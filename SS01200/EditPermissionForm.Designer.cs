namespace CalvaVik.SetupSystem.SS01200
{
    partial class EditPermissionForm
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPermissionForm));
            this.dContentPanel = new System.Windows.Forms.Panel();
            this.dPermissionGroup = new System.Windows.Forms.GroupBox();
            this.dPermissionRestrictExplain = new System.Windows.Forms.Label();
            this.dPermissionRestrict = new System.Windows.Forms.RadioButton();
            this.dPermissionEditExplain = new System.Windows.Forms.Label();
            this.dPermissionEdit = new System.Windows.Forms.RadioButton();
            this.dCancel = new System.Windows.Forms.Button();
            this.dAccept = new System.Windows.Forms.Button();
            this.dCaption = new System.Windows.Forms.Label();
            this.dControlPanel = new System.Windows.Forms.Panel();
            this.dHeaderPanel = new System.Windows.Forms.Panel();
            this.pnlBase.SuspendLayout();
            this.dContentPanel.SuspendLayout();
            this.dPermissionGroup.SuspendLayout();
            this.dControlPanel.SuspendLayout();
            this.dHeaderPanel.SuspendLayout();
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
            // dContentPanel
            // 
            this.dContentPanel.Controls.Add(this.dPermissionGroup);
            resources.ApplyResources(this.dContentPanel, "dContentPanel");
            this.dContentPanel.Name = "dContentPanel";
            // 
            // dPermissionGroup
            // 
            resources.ApplyResources(this.dPermissionGroup, "dPermissionGroup");
            this.dPermissionGroup.Controls.Add(this.dPermissionRestrictExplain);
            this.dPermissionGroup.Controls.Add(this.dPermissionRestrict);
            this.dPermissionGroup.Controls.Add(this.dPermissionEditExplain);
            this.dPermissionGroup.Controls.Add(this.dPermissionEdit);
            this.dPermissionGroup.Name = "dPermissionGroup";
            this.dPermissionGroup.TabStop = false;
            // 
            // dPermissionRestrictExplain
            // 
            resources.ApplyResources(this.dPermissionRestrictExplain, "dPermissionRestrictExplain");
            this.dPermissionRestrictExplain.AutoEllipsis = true;
            this.dPermissionRestrictExplain.Name = "dPermissionRestrictExplain";
            // 
            // dPermissionRestrict
            // 
            resources.ApplyResources(this.dPermissionRestrict, "dPermissionRestrict");
            this.dPermissionRestrict.Name = "dPermissionRestrict";
            this.dPermissionRestrict.TabStop = true;
            this.dPermissionRestrict.UseVisualStyleBackColor = true;
            // 
            // dPermissionEditExplain
            // 
            resources.ApplyResources(this.dPermissionEditExplain, "dPermissionEditExplain");
            this.dPermissionEditExplain.AutoEllipsis = true;
            this.dPermissionEditExplain.Name = "dPermissionEditExplain";
            // 
            // dPermissionEdit
            // 
            resources.ApplyResources(this.dPermissionEdit, "dPermissionEdit");
            this.dPermissionEdit.Name = "dPermissionEdit";
            this.dPermissionEdit.TabStop = true;
            this.dPermissionEdit.UseVisualStyleBackColor = true;
            // 
            // dCancel
            // 
            resources.ApplyResources(this.dCancel, "dCancel");
            this.dCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.dCancel.Name = "dCancel";
            this.dCancel.UseVisualStyleBackColor = true;
            // 
            // dAccept
            // 
            resources.ApplyResources(this.dAccept, "dAccept");
            this.dAccept.Name = "dAccept";
            this.dAccept.UseVisualStyleBackColor = true;
            // 
            // dCaption
            // 
            resources.ApplyResources(this.dCaption, "dCaption");
            this.dCaption.AutoEllipsis = true;
            this.dCaption.Name = "dCaption";
            // 
            // dControlPanel
            // 
            this.dControlPanel.Controls.Add(this.dCancel);
            this.dControlPanel.Controls.Add(this.dAccept);
            resources.ApplyResources(this.dControlPanel, "dControlPanel");
            this.dControlPanel.Name = "dControlPanel";
            // 
            // dHeaderPanel
            // 
            this.dHeaderPanel.Controls.Add(this.dCaption);
            resources.ApplyResources(this.dHeaderPanel, "dHeaderPanel");
            this.dHeaderPanel.Name = "dHeaderPanel";
            // 
            // EditPermissionForm
            // 
            this.AcceptButton = this.dAccept;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.dCancel;
            this.Controls.Add(this.dHeaderPanel);
            this.Controls.Add(this.dContentPanel);
            this.Controls.Add(this.dControlPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPermissionForm";
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.dControlPanel, 0);
            this.Controls.SetChildIndex(this.dContentPanel, 0);
            this.Controls.SetChildIndex(this.dHeaderPanel, 0);
            this.pnlBase.ResumeLayout(false);
            this.dContentPanel.ResumeLayout(false);
            this.dPermissionGroup.ResumeLayout(false);
            this.dPermissionGroup.PerformLayout();
            this.dControlPanel.ResumeLayout(false);
            this.dHeaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel dContentPanel;
        private System.Windows.Forms.GroupBox dPermissionGroup;
        private System.Windows.Forms.Label dCaption;
        private System.Windows.Forms.Button dCancel;
        private System.Windows.Forms.Button dAccept;
        private System.Windows.Forms.RadioButton dPermissionRestrict;
        private System.Windows.Forms.RadioButton dPermissionEdit;
        private System.Windows.Forms.Label dPermissionEditExplain;
        private System.Windows.Forms.Label dPermissionRestrictExplain;
        private System.Windows.Forms.Panel dControlPanel;
        private System.Windows.Forms.Panel dHeaderPanel;
    }
}
