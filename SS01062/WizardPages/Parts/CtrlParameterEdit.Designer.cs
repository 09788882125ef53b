namespace CalvaVik.SetupSystem.SS01062.WizardPages.Parts
{
    partial class CtrlParameterEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlParameterEdit));
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.numEdit = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.tblEdit = new CalvaVik.SetupSystem.SS00100.Control.TableParameterEdit();
            this.pnlEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEdit
            // 
            this.pnlEdit.AccessibleDescription = null;
            this.pnlEdit.AccessibleName = null;
            resources.ApplyResources(this.pnlEdit, "pnlEdit");
            this.pnlEdit.BackgroundImage = null;
            this.pnlEdit.Controls.Add(this.numEdit);
            this.pnlEdit.Controls.Add(this.tblEdit);
            this.pnlEdit.Font = null;
            this.pnlEdit.Name = "pnlEdit";
            // 
            // numEdit
            // 
            this.numEdit.AccessibleDescription = null;
            this.numEdit.AccessibleName = null;
            resources.ApplyResources(this.numEdit, "numEdit");
            this.numEdit.BackgroundImage = null;
            this.numEdit.Font = null;
            this.numEdit.InfoEnabled = true;
            this.numEdit.InfoVisible = true;
            this.numEdit.Name = "numEdit";
            this.numEdit.RangeVisible = false;
            this.numEdit.ValueEnabled = true;
            // 
            // tblEdit
            // 
            this.tblEdit.AccessibleDescription = null;
            this.tblEdit.AccessibleName = null;
            resources.ApplyResources(this.tblEdit, "tblEdit");
            this.tblEdit.BackgroundImage = null;
            this.tblEdit.Font = null;
            this.tblEdit.InfoEnabled = true;
            this.tblEdit.InfoVisible = true;
            this.tblEdit.Name = "tblEdit";
            this.tblEdit.RangeVisible = false;
            this.tblEdit.ReadOnly = true;
            this.tblEdit.Value = null;
            this.tblEdit.ValueEnabled = true;
            this.tblEdit.ValueSource = null;
            this.tblEdit.ValueSourceDisplayMember = "";
            this.tblEdit.ValueSourceValueMember = "";
            // 
            // CtrlParameterEdit
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlEdit);
            this.Font = null;
            this.Name = "CtrlParameterEdit";
            this.pnlEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit numEdit;
        private CalvaVik.SetupSystem.SS00100.Control.TableParameterEdit tblEdit;
        private System.Windows.Forms.Panel pnlEdit;
    }
}
