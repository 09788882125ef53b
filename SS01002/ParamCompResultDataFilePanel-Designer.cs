/*
 * Applies resource-file settings to the inherited captions, labels and file-area panels, and
 * creates a parameter-compare button placed first among the unmanaged-files area's children.
 * Dispose frees the designer container before the base cleanup.
 */
namespace CalvaVik.SetupSystem.SS01002 {
	partial class ParamCompResultDataFilePanel {
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamCompResultDataFilePanel));
			this.dParameterCompareButton = new LabelButton();
			this.dUnmanagedFilesAreaPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dProjectFilesCaption
			// 
			this.dProjectFilesCaption.AccessibleDescription = null;
			this.dProjectFilesCaption.AccessibleName = null;
			resources.ApplyResources(this.dProjectFilesCaption, "dProjectFilesCaption");
			this.dProjectFilesCaption.Font = null;
			// 
			// dManagedFilesAreaPanel
			// 
			this.dManagedFilesAreaPanel.AccessibleDescription = null;
			this.dManagedFilesAreaPanel.AccessibleName = null;
			resources.ApplyResources(this.dManagedFilesAreaPanel, "dManagedFilesAreaPanel");
			this.dManagedFilesAreaPanel.BackgroundImage = null;
			this.dManagedFilesAreaPanel.Font = null;
			// 
			// dUnmanagedFilesAreaPanel
			// 
			this.dUnmanagedFilesAreaPanel.AccessibleDescription = null;
			this.dUnmanagedFilesAreaPanel.AccessibleName = null;
			resources.ApplyResources(this.dUnmanagedFilesAreaPanel, "dUnmanagedFilesAreaPanel");
			this.dUnmanagedFilesAreaPanel.BackgroundImage = null;
			this.dUnmanagedFilesAreaPanel.Controls.Add(this.dParameterCompareButton);
			this.dUnmanagedFilesAreaPanel.Font = null;
			this.dUnmanagedFilesAreaPanel.Controls.SetChildIndex(this.dParameterCompareButton, 0);
			// 
			// dDependFilesCaption
			// 
			this.dDependFilesCaption.AccessibleDescription = null;
			this.dDependFilesCaption.AccessibleName = null;
			resources.ApplyResources(this.dDependFilesCaption, "dDependFilesCaption");
			this.dDependFilesCaption.Font = null;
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
			// dParameterCompareButton
			// 
			this.dParameterCompareButton.AccessibleDescription = null;
			this.dParameterCompareButton.AccessibleName = null;
			resources.ApplyResources(this.dParameterCompareButton, "dParameterCompareButton");
			this.dParameterCompareButton.BackgroundImage = null;
			this.dParameterCompareButton.Font = null;
			this.dParameterCompareButton.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParameterCompare;
			this.dParameterCompareButton.MaximumSize = new System.Drawing.Size(1024, 56);
			this.dParameterCompareButton.MinimumSize = new System.Drawing.Size(40, 40);
			this.dParameterCompareButton.Name = "dParameterCompareButton";
			// 
			// ParamCompResultDataFilePanel
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Font = null;
			this.Name = "ParamCompResultDataFilePanel";
			this.dUnmanagedFilesAreaPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private LabelButton dParameterCompareButton;
	}
}
