namespace CalvaVik.SetupSystem.SS04200
{
    /// <summary>
    /// A test operation form for the Tuning-Less function initialization.
    /// </summary>
    partial class FrmSS04220
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS04220));
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // FrmSS04220
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FrmSS04220";
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
