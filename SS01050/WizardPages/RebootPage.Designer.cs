namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
	partial class RebootPage
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// RebootPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Name = "RebootPage";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
