using System.ComponentModel;
namespace CalvaVik.SetupSystem.SS00090.PasswordCheck
{
    partial class FrmAmpWritePasswordSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // リソースを読み込む
            ComponentResourceManager resources = new ComponentResourceManager( typeof( FrmAmpWritePasswordSetting ) );

            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();

            //
            // label1
            //
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources( this.label1, "label1" );
            this.label1.Font = null;

            //
            // label2
            //
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Font = null;

            //
            // btnCancel
            //
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources( this.btnCancel, "btnCancel" );
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;

            //
            // btnOK
            //
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources( this.btnOK, "btnOK" );
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;

            //
            // txtPassword
            // 
            this.txtPassword.AccessibleDescription = null;
            this.txtPassword.AccessibleName = null;
            resources.ApplyResources( this.txtPassword, "txtPassword" );
            this.txtPassword.BackgroundImage = null;
            this.txtPassword.Font = null;

            //
            // txtPasswordRetry
            // 
            this.txtPasswordRetry.AccessibleDescription = null;
            this.txtPasswordRetry.AccessibleName = null;
            resources.ApplyResources( this.txtPasswordRetry, "txtPasswordRetry" );
            this.txtPasswordRetry.BackgroundImage = null;
            this.txtPasswordRetry.Font = null;

            //
            // label3
            //
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources( this.label3, "label3" );
            this.label3.Font = null;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Name = "label3";

            //
            // label4
            //
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources( this.label4, "label4" );
            this.label4.Font = null;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Name = "label4";

            //
            // FrmAmpWritePasswordSetting
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources( this, "$this" );
            this.BackgroundImage = null;
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.label4 );
            this.Font = null;
            this.Icon = null;
            this.Name = "FrmAmpWritePasswordSetting";
            this.Controls.SetChildIndex( this.label4, 0 );
            this.Controls.SetChildIndex( this.label3, 0 );
            this.Controls.SetChildIndex( this.label1, 0 );
            this.Controls.SetChildIndex( this.label2, 0 );
            this.Controls.SetChildIndex( this.btnOK, 0 );
            this.Controls.SetChildIndex( this.btnCancel, 0 );
            this.Controls.SetChildIndex( this.txtPassword, 0 );
            this.Controls.SetChildIndex( this.txtPasswordRetry, 0 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
