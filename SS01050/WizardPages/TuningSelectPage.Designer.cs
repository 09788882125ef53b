using System;
using System.ComponentModel;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Data;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
    /// <summary>
    /// 調整タブで行うチューニングの選択画面
    /// </summary>
    [ToolboxItem(false)]
    public class TuningSelectPage : PageBase
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox dOperateCommandGroup;
        private System.Windows.Forms.Label dOpCmdInternalExplain;
        private System.Windows.Forms.Label dOpCmdExternalExplain;
        private System.Windows.Forms.Button dOpCmdExternal;
        private System.Windows.Forms.Button dOpCmdInternal;
        private System.Windows.Forms.Label dExplain1;
        private System.Windows.Forms.Label dTopCaption;

        public override bool AllowNavigateNext { get { return false; } }

        public TuningSelectPage()
        {
            InitializeComponent();
            dOpCmdInternal.Click += dOpCmdInternal_Click;
            dOpCmdExternal.Click += dOpCmdExternal_Click;
        }

        /// <summary>
        /// ページに入る
        /// </summary>
        protected override void OnPageEntered(PageBase prevPage, TuningWizard.Navigate reason)
        {
            try
            {
                // MC機能が「軌跡制御（PT動作、位相制御）」の場合、Kpの推奨値を設定する
                if (TuningInfo.MechControl == SS01050.Data.TuningCommonInfo.MechControlKind.Tracking)
                {
                    var addr_ParameterRecommendedValue = AppAddrInfo["302", "010"];
                    var addr_ParameterValue = AppAddrInfo["302", "023"];

                    var recommendedKp = AxisUtils.ReadParameter(this.AxisNo, addr_ParameterRecommendedValue);
                    if (recommendedKp == null) throw new System.IO.IOException("Can't read recommend KP");

                    var ret = AxisUtils.WriteParameter(this.AxisNo, addr_ParameterValue, recommendedKp);
                    if (!ret) throw new System.IO.IOException("Can't write KP");
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// [内部指令] ボタン押下
        /// </summary>
        private void dOpCmdInternal_Click(object sender, EventArgs e)
        {
            base.WizardHost.NavigateExit(TuningWizard.Result.LinkTuningInternal);
        }

        /// <summary>
        /// [外部指令] ボタン押下
        /// </summary>
        private void dOpCmdExternal_Click(object sender, EventArgs e)
        {
            base.WizardHost.NavigateExit(TuningWizard.Result.LinkTuningExternal);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TuningSelectPage));
            this.dOperateCommandGroup = new System.Windows.Forms.GroupBox();
            this.dOpCmdExternalExplain = new System.Windows.Forms.Label();
            this.dOpCmdExternal = new System.Windows.Forms.Button();
            this.dOpCmdInternalExplain = new System.Windows.Forms.Label();
            this.dOpCmdInternal = new System.Windows.Forms.Button();
            this.dExplain1 = new System.Windows.Forms.Label();
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dOperateCommandGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // dOperateCommandGroup
            // 
            this.dOperateCommandGroup.AccessibleDescription = null;
            this.dOperateCommandGroup.AccessibleName = null;
            resources.ApplyResources(this.dOperateCommandGroup, "dOperateCommandGroup");
            this.dOperateCommandGroup.BackgroundImage = null;
            this.dOperateCommandGroup.Controls.Add(this.dOpCmdExternalExplain);
            this.dOperateCommandGroup.Controls.Add(this.dOpCmdExternal);
            this.dOperateCommandGroup.Controls.Add(this.dOpCmdInternalExplain);
            this.dOperateCommandGroup.Controls.Add(this.dOpCmdInternal);
            this.dOperateCommandGroup.Font = null;
            this.dOperateCommandGroup.Name = "dOperateCommandGroup";
            this.dOperateCommandGroup.TabStop = false;
            // 
            // dOpCmdExternalExplain
            // 
            this.dOpCmdExternalExplain.AccessibleDescription = null;
            this.dOpCmdExternalExplain.AccessibleName = null;
            resources.ApplyResources(this.dOpCmdExternalExplain, "dOpCmdExternalExplain");
            this.dOpCmdExternalExplain.AutoEllipsis = true;
            this.dOpCmdExternalExplain.Font = null;
            this.dOpCmdExternalExplain.Name = "dOpCmdExternalExplain";
            // 
            // dOpCmdExternal
            // 
            this.dOpCmdExternal.AccessibleDescription = null;
            this.dOpCmdExternal.AccessibleName = null;
            resources.ApplyResources(this.dOpCmdExternal, "dOpCmdExternal");
            this.dOpCmdExternal.BackgroundImage = null;
            this.dOpCmdExternal.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.dOpCmdExternal.Font = null;
            this.dOpCmdExternal.Image = global::CalvaVik.SetupSystem.SS01050.Properties.Resources.NextBox24;
            this.dOpCmdExternal.Name = "dOpCmdExternal";
            this.dOpCmdExternal.UseVisualStyleBackColor = false;
            // 
            // dOpCmdInternalExplain
            // 
            this.dOpCmdInternalExplain.AccessibleDescription = null;
            this.dOpCmdInternalExplain.AccessibleName = null;
            resources.ApplyResources(this.dOpCmdInternalExplain, "dOpCmdInternalExplain");
            this.dOpCmdInternalExplain.AutoEllipsis = true;
            this.dOpCmdInternalExplain.Font = null;
            this.dOpCmdInternalExplain.Name = "dOpCmdInternalExplain";
            // 
            // dOpCmdInternal
            // 
            this.dOpCmdInternal.AccessibleDescription = null;
            this.dOpCmdInternal.AccessibleName = null;
            resources.ApplyResources(this.dOpCmdInternal, "dOpCmdInternal");
            this.dOpCmdInternal.BackgroundImage = null;
            this.dOpCmdInternal.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.dOpCmdInternal.Font = null;
            this.dOpCmdInternal.Image = global::CalvaVik.SetupSystem.SS01050.Properties.Resources.NextBox24;
            this.dOpCmdInternal.Name = "dOpCmdInternal";
            this.dOpCmdInternal.UseVisualStyleBackColor = true;
            // 
            // dExplain1
            // 
            this.dExplain1.AccessibleDescription = null;
            this.dExplain1.AccessibleName = null;
            resources.ApplyResources(this.dExplain1, "dExplain1");
            this.dExplain1.AutoEllipsis = true;
            this.dExplain1.Font = null;
            this.dExplain1.Name = "dExplain1";
            // 
            // dTopCaption
            // 
            this.dTopCaption.AccessibleDescription = null;
            this.dTopCaption.AccessibleName = null;
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.AutoEllipsis = true;
            this.dTopCaption.Name = "dTopCaption";
            // 
            // TuningSelectPage
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dOperateCommandGroup);
            this.Controls.Add(this.dExplain1);
            this.Controls.Add(this.dTopCaption);
            this.Font = null;
            this.Name = "TuningSelectPage";
            this.dOperateCommandGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
