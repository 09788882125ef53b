#pragma warning disable 1591

namespace CalvaVik.SetupSystem.SS00100.Control
{
	partial class NumberParameterGroup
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberParameterGroup));
			this.dParamGroup = new System.Windows.Forms.GroupBox();
			this.dEditPanel = new System.Windows.Forms.Panel();
			this.dOperatePanel = new System.Windows.Forms.Panel();
			this.dOpCancel = new System.Windows.Forms.Button();
			this.dOpEdit = new System.Windows.Forms.Button();
			this.dParamGroup.SuspendLayout();
			this.dOperatePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dParamGroup
			// 
			resources.ApplyResources(this.dParamGroup, "dParamGroup");
			this.dParamGroup.Controls.Add(this.dEditPanel);
			this.dParamGroup.Controls.Add(this.dOperatePanel);
			this.dParamGroup.Name = "dParamGroup";
			this.dParamGroup.TabStop = false;
			// 
			// dEditPanel
			// 
			resources.ApplyResources(this.dEditPanel, "dEditPanel");
			this.dEditPanel.Name = "dEditPanel";
			// 
			// dOperatePanel
			// 
			this.dOperatePanel.Controls.Add(this.dOpCancel);
			this.dOperatePanel.Controls.Add(this.dOpEdit);
			resources.ApplyResources(this.dOperatePanel, "dOperatePanel");
			this.dOperatePanel.Name = "dOperatePanel";
			// 
			// dOpCancel
			// 
			resources.ApplyResources(this.dOpCancel, "dOpCancel");
			this.dOpCancel.Name = "dOpCancel";
			this.dOpCancel.UseVisualStyleBackColor = true;
			// 
			// dOpEdit
			// 
			resources.ApplyResources(this.dOpEdit, "dOpEdit");
			this.dOpEdit.Name = "dOpEdit";
			this.dOpEdit.UseVisualStyleBackColor = true;
			// 
			// NumberParameterGroup
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.dParamGroup);
			this.Name = "NumberParameterGroup";
			this.dParamGroup.ResumeLayout(false);
			this.dParamGroup.PerformLayout();
			this.dOperatePanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox dParamGroup;
		private System.Windows.Forms.Panel dEditPanel;
		private System.Windows.Forms.Panel dOperatePanel;
		private System.Windows.Forms.Button dOpCancel;
		private System.Windows.Forms.Button dOpEdit;
	}
}

#pragma warning restore 1591
