namespace CalvaVik.SetupSystem.SS01023
{
	partial class FrmSS01023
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

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS01023));
			this.dMessage = new System.Windows.Forms.Label();
			this.dAxisList = new System.Windows.Forms.ListBox();
			this.dAxisCaption = new System.Windows.Forms.Label();
			this.dOnlineCaption = new System.Windows.Forms.Label();
			this.dOfflineCaption = new System.Windows.Forms.Label();
			this.dOK = new System.Windows.Forms.Button();
			this.dCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// dMessage
			// 
			resources.ApplyResources(this.dMessage, "dMessage");
			this.dMessage.Name = "dMessage";
			// 
			// dAxisList
			// 
			resources.ApplyResources(this.dAxisList, "dAxisList");
			this.dAxisList.FormattingEnabled = true;
			this.dAxisList.Name = "dAxisList";
			this.dAxisList.SelectedIndexChanged += new System.EventHandler(this.dAxisList_SelectedIndexChanged);
			this.dAxisList.DoubleClick += new System.EventHandler(this.dAxisList_DoubleClick);
			// 
			// dAxisCaption
			// 
			resources.ApplyResources(this.dAxisCaption, "dAxisCaption");
			this.dAxisCaption.Name = "dAxisCaption";
			// 
			// dOnlineCaption
			// 
			resources.ApplyResources(this.dOnlineCaption, "dOnlineCaption");
			this.dOnlineCaption.Name = "dOnlineCaption";
			// 
			// dOfflineCaption
			// 
			resources.ApplyResources(this.dOfflineCaption, "dOfflineCaption");
			this.dOfflineCaption.Name = "dOfflineCaption";
			// 
			// dOK
			// 
			resources.ApplyResources(this.dOK, "dOK");
			this.dOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.dOK.Name = "dOK";
			this.dOK.UseVisualStyleBackColor = true;
			// 
			// dCancel
			// 
			resources.ApplyResources(this.dCancel, "dCancel");
			this.dCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.dCancel.Name = "dCancel";
			this.dCancel.UseVisualStyleBackColor = true;
			// 
			// FrmSS01023
			// 
			this.AcceptButton = this.dOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.dCancel;
			this.Controls.Add(this.dCancel);
			this.Controls.Add(this.dOK);
			this.Controls.Add(this.dOfflineCaption);
			this.Controls.Add(this.dOnlineCaption);
			this.Controls.Add(this.dAxisCaption);
			this.Controls.Add(this.dAxisList);
			this.Controls.Add(this.dMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSS01023";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label dMessage;
		private System.Windows.Forms.ListBox dAxisList;
		private System.Windows.Forms.Label dAxisCaption;
		private System.Windows.Forms.Label dOnlineCaption;
		private System.Windows.Forms.Label dOfflineCaption;
		private System.Windows.Forms.Button dOK;
		private System.Windows.Forms.Button dCancel;
	}
}
