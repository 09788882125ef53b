namespace CalvaVik.SetupSystem.SS01002
{
    partial class ProjectPanel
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectPanel));
            this.dLabelProjectName = new System.Windows.Forms.Label();
            this.dLabelCreateDate = new System.Windows.Forms.Label();
            this.dLabelCreateUser = new System.Windows.Forms.Label();
            this.dLabelContents = new System.Windows.Forms.Label();
            this.txtContents = new CalvaVik.SetupSystem.SS00020.ExtTextBoxOverWrite();
            this.txtCreateUser = new CalvaVik.SetupSystem.SS00020.ExtTextBoxOverWrite();
            this.txtProjectName = new CalvaVik.SetupSystem.SS00020.ExtTextBoxOverWrite();
            this.lblCreateDate = new System.Windows.Forms.Label();
            this.dTlpParameter = new System.Windows.Forms.TableLayoutPanel();
            this.dLabelLine1 = new System.Windows.Forms.Label();
            this.dLbNew = new LabelButton();
            this.dLbOpen = new LabelButton();
            this.dLbSave = new LabelButton();
            this.dLbSaveAs = new LabelButton();
            this.dTlpParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dLabelSelectedAxis
            // 
            this.dLabelSelectedAxis.AccessibleDescription = null;
            this.dLabelSelectedAxis.AccessibleName = null;
            resources.ApplyResources(this.dLabelSelectedAxis, "dLabelSelectedAxis");
            this.dLabelSelectedAxis.Font = null;
            // 
            // dLabelModelName
            // 
            this.dLabelModelName.AccessibleDescription = null;
            this.dLabelModelName.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelName, "dLabelModelName");
            this.dLabelModelName.Font = null;
            // 
            // dLabelAxisNo
            // 
            this.dLabelAxisNo.AccessibleDescription = null;
            this.dLabelAxisNo.AccessibleName = null;
            resources.ApplyResources(this.dLabelAxisNo, "dLabelAxisNo");
            this.dLabelAxisNo.Font = null;
            // 
            // dLabelAmpModel
            // 
            this.dLabelAmpModel.AccessibleDescription = null;
            this.dLabelAmpModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelAmpModel, "dLabelAmpModel");
            this.dLabelAmpModel.Font = null;
            // 
            // dLabelModelBorder
            // 
            this.dLabelModelBorder.AccessibleDescription = null;
            this.dLabelModelBorder.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelBorder, "dLabelModelBorder");
            this.dLabelModelBorder.Font = null;
            // 
            // dLabelMotorModel
            // 
            this.dLabelMotorModel.AccessibleDescription = null;
            this.dLabelMotorModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelMotorModel, "dLabelMotorModel");
            this.dLabelMotorModel.Font = null;
            // 
            // dLabelProjectName
            // 
            this.dLabelProjectName.AccessibleDescription = null;
            this.dLabelProjectName.AccessibleName = null;
            resources.ApplyResources(this.dLabelProjectName, "dLabelProjectName");
            this.dLabelProjectName.Font = null;
            this.dLabelProjectName.Name = "dLabelProjectName";
            // 
            // dLabelCreateDate
            // 
            this.dLabelCreateDate.AccessibleDescription = null;
            this.dLabelCreateDate.AccessibleName = null;
            resources.ApplyResources(this.dLabelCreateDate, "dLabelCreateDate");
            this.dLabelCreateDate.Font = null;
            this.dLabelCreateDate.Name = "dLabelCreateDate";
            // 
            // dLabelCreateUser
            // 
            this.dLabelCreateUser.AccessibleDescription = null;
            this.dLabelCreateUser.AccessibleName = null;
            resources.ApplyResources(this.dLabelCreateUser, "dLabelCreateUser");
            this.dLabelCreateUser.Font = null;
            this.dLabelCreateUser.Name = "dLabelCreateUser";
            // 
            // dLabelContents
            // 
            this.dLabelContents.AccessibleDescription = null;
            this.dLabelContents.AccessibleName = null;
            resources.ApplyResources(this.dLabelContents, "dLabelContents");
            this.dLabelContents.Font = null;
            this.dLabelContents.Name = "dLabelContents";
            // 
            // txtContents
            // 
            this.txtContents.AccessibleDescription = null;
            this.txtContents.AccessibleName = null;
            resources.ApplyResources(this.txtContents, "txtContents");
            this.txtContents.BackgroundImage = null;
            this.txtContents.Font = null;
            this.txtContents.Name = "txtContents";
            // 
            // txtCreateUser
            // 
            this.txtCreateUser.AccessibleDescription = null;
            this.txtCreateUser.AccessibleName = null;
            resources.ApplyResources(this.txtCreateUser, "txtCreateUser");
            this.txtCreateUser.BackgroundImage = null;
            this.txtCreateUser.Font = null;
            this.txtCreateUser.Name = "txtCreateUser";
            // 
            // txtProjectName
            // 
            this.txtProjectName.AccessibleDescription = null;
            this.txtProjectName.AccessibleName = null;
            resources.ApplyResources(this.txtProjectName, "txtProjectName");
            this.txtProjectName.BackgroundImage = null;
            this.txtProjectName.Font = null;
            this.txtProjectName.Name = "txtProjectName";
            // 
            // lblCreateDate
            // 
            this.lblCreateDate.AccessibleDescription = null;
            this.lblCreateDate.AccessibleName = null;
            resources.ApplyResources(this.lblCreateDate, "lblCreateDate");
            this.lblCreateDate.Font = null;
            this.lblCreateDate.Name = "lblCreateDate";
            // 
            // dTlpParameter
            // 
            this.dTlpParameter.AccessibleDescription = null;
            this.dTlpParameter.AccessibleName = null;
            resources.ApplyResources(this.dTlpParameter, "dTlpParameter");
            this.dTlpParameter.BackgroundImage = null;
            this.dTlpParameter.Controls.Add(this.txtContents, 1, 3);
            this.dTlpParameter.Controls.Add(this.dLabelContents, 0, 3);
            this.dTlpParameter.Controls.Add(this.txtCreateUser, 1, 2);
            this.dTlpParameter.Controls.Add(this.dLabelCreateUser, 0, 2);
            this.dTlpParameter.Controls.Add(this.lblCreateDate, 1, 1);
            this.dTlpParameter.Controls.Add(this.dLabelCreateDate, 0, 1);
            this.dTlpParameter.Controls.Add(this.txtProjectName, 1, 0);
            this.dTlpParameter.Controls.Add(this.dLabelProjectName, 0, 0);
            this.dTlpParameter.Font = null;
            this.dTlpParameter.Name = "dTlpParameter";
            // 
            // dLabelLine1
            // 
            this.dLabelLine1.AccessibleDescription = null;
            this.dLabelLine1.AccessibleName = null;
            resources.ApplyResources(this.dLabelLine1, "dLabelLine1");
            this.dLabelLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dLabelLine1.Font = null;
            this.dLabelLine1.Name = "dLabelLine1";
            // 
            // dLbNew
            // 
            this.dLbNew.AccessibleDescription = null;
            this.dLbNew.AccessibleName = null;
            resources.ApplyResources(this.dLbNew, "dLbNew");
            this.dLbNew.BackgroundImage = null;
            this.dLbNew.Font = null;
            this.dLbNew.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ProjectNew;
            this.dLbNew.MaximumSize = new System.Drawing.Size(260, 56);
            this.dLbNew.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbNew.Name = "dLbNew";
            // 
            // dLbOpen
            // 
            this.dLbOpen.AccessibleDescription = null;
            this.dLbOpen.AccessibleName = null;
            resources.ApplyResources(this.dLbOpen, "dLbOpen");
            this.dLbOpen.BackgroundImage = null;
            this.dLbOpen.Font = null;
            this.dLbOpen.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ProjectOpen;
            this.dLbOpen.MaximumSize = new System.Drawing.Size(260, 56);
            this.dLbOpen.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbOpen.Name = "dLbOpen";
            // 
            // dLbSave
            // 
            this.dLbSave.AccessibleDescription = null;
            this.dLbSave.AccessibleName = null;
            resources.ApplyResources(this.dLbSave, "dLbSave");
            this.dLbSave.BackgroundImage = null;
            this.dLbSave.Font = null;
            this.dLbSave.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ProjectSave;
            this.dLbSave.MaximumSize = new System.Drawing.Size(260, 56);
            this.dLbSave.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbSave.Name = "dLbSave";
            // 
            // dLbSaveAs
            // 
            this.dLbSaveAs.AccessibleDescription = null;
            this.dLbSaveAs.AccessibleName = null;
            resources.ApplyResources(this.dLbSaveAs, "dLbSaveAs");
            this.dLbSaveAs.BackgroundImage = null;
            this.dLbSaveAs.Font = null;
            this.dLbSaveAs.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ProjectSaveAs;
            this.dLbSaveAs.MaximumSize = new System.Drawing.Size(260, 56);
            this.dLbSaveAs.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbSaveAs.Name = "dLbSaveAs";
            // 
            // ProjectPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dLbSaveAs);
            this.Controls.Add(this.dLbSave);
            this.Controls.Add(this.dLbOpen);
            this.Controls.Add(this.dLbNew);
            this.Controls.Add(this.dLabelLine1);
            this.Controls.Add(this.dTlpParameter);
            this.Font = null;
            this.Name = "ProjectPanel";
            this.TitleIconImage = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.PanelIcon_Project;
            this.Controls.SetChildIndex(this.dTlpParameter, 0);
            this.Controls.SetChildIndex(this.dLabelLine1, 0);
            this.Controls.SetChildIndex(this.dLbNew, 0);
            this.Controls.SetChildIndex(this.dLbOpen, 0);
            this.Controls.SetChildIndex(this.dLbSave, 0);
            this.Controls.SetChildIndex(this.dLbSaveAs, 0);
            this.dTlpParameter.ResumeLayout(false);
            this.dTlpParameter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label dLabelProjectName;
        private System.Windows.Forms.Label dLabelCreateDate;
        private System.Windows.Forms.Label dLabelCreateUser;
        private System.Windows.Forms.Label dLabelContents;
        private CalvaVik.SetupSystem.SS00020.ExtTextBoxOverWrite txtContents;
        private CalvaVik.SetupSystem.SS00020.ExtTextBoxOverWrite txtCreateUser;
        private CalvaVik.SetupSystem.SS00020.ExtTextBoxOverWrite txtProjectName;
        private System.Windows.Forms.Label lblCreateDate;
        private System.Windows.Forms.TableLayoutPanel dTlpParameter;
        private System.Windows.Forms.Label dLabelLine1;
        private LabelButton dLbNew;
        private LabelButton dLbOpen;
        private LabelButton dLbSave;
        private LabelButton dLbSaveAs;
    }
}
