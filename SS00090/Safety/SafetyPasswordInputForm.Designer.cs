using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS00090.Safety
{
    partial class SafetyPasswordInputForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        // Fields ******************************************************************
        private Button dCancel;
        private Button dAccept;
        private Label dCaption;
        private PictureBox dInfoIcon;
        private Label dInfoMessage;
        private ExtTextBoxOverWrite dPassword;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SafetyPasswordInputForm));
            this.dPassword = new CalvaVik.SetupSystem.SS00020.ExtTextBoxOverWrite();
            this.dCancel = new System.Windows.Forms.Button();
            this.dAccept = new System.Windows.Forms.Button();
            this.dCaption = new System.Windows.Forms.Label();
            this.dInfoMessage = new System.Windows.Forms.Label();
            this.dInfoIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dInfoIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // dPassword
            // 
            this.dPassword.AccessibleDescription = null;
            this.dPassword.AccessibleName = null;
            resources.ApplyResources(this.dPassword, "dPassword");
            this.dPassword.BackgroundImage = null;
            this.dPassword.Font = null;
            this.dPassword.Name = "dPassword";
            // 
            // dCancel
            // 
            this.dCancel.AccessibleDescription = null;
            this.dCancel.AccessibleName = null;
            resources.ApplyResources(this.dCancel, "dCancel");
            this.dCancel.BackgroundImage = null;
            this.dCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.dCancel.Font = null;
            this.dCancel.Name = "dCancel";
            this.dCancel.UseVisualStyleBackColor = true;
            // 
            // dAccept
            // 
            this.dAccept.AccessibleDescription = null;
            this.dAccept.AccessibleName = null;
            resources.ApplyResources(this.dAccept, "dAccept");
            this.dAccept.BackgroundImage = null;
            this.dAccept.Font = null;
            this.dAccept.Name = "dAccept";
            this.dAccept.UseVisualStyleBackColor = true;
            // 
            // dCaption
            // 
            this.dCaption.AccessibleDescription = null;
            this.dCaption.AccessibleName = null;
            resources.ApplyResources(this.dCaption, "dCaption");
            this.dCaption.AutoEllipsis = true;
            this.dCaption.Font = null;
            this.dCaption.Name = "dCaption";
            // 
            // dInfoMessage
            // 
            this.dInfoMessage.AccessibleDescription = null;
            this.dInfoMessage.AccessibleName = null;
            resources.ApplyResources(this.dInfoMessage, "dInfoMessage");
            this.dInfoMessage.AutoEllipsis = true;
            this.dInfoMessage.Font = null;
            this.dInfoMessage.Name = "dInfoMessage";
            // 
            // dInfoIcon
            // 
            this.dInfoIcon.AccessibleDescription = null;
            this.dInfoIcon.AccessibleName = null;
            resources.ApplyResources(this.dInfoIcon, "dInfoIcon");
            this.dInfoIcon.BackgroundImage = null;
            this.dInfoIcon.Font = null;
            this.dInfoIcon.Image = global::CalvaVik.SetupSystem.SS00090.Properties.Resources.Icon_Info;
            this.dInfoIcon.ImageLocation = null;
            this.dInfoIcon.Name = "dInfoIcon";
            this.dInfoIcon.TabStop = false;
            // 
            // SafetyPasswordInputForm
            // 
            this.AcceptButton = this.dAccept;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.dCancel;
            this.ControlBox = false;
            this.Controls.Add(this.dCancel);
            this.Controls.Add(this.dAccept);
            this.Controls.Add(this.dInfoMessage);
            this.Controls.Add(this.dInfoIcon);
            this.Controls.Add(this.dPassword);
            this.Controls.Add(this.dCaption);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "SafetyPasswordInputForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dInfoIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
