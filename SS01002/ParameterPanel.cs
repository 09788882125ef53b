/*
 * Builds a panel of launch buttons and keeps each one enabled or disabled to match the current
 * axis. RefreshItems reads FunctionManager.CurrentAxis and ApplicationSettingsManager.Instance,
 * sets each button's Enabled state, and shows or hides the backup and safety group panels. It also
 * reports whether any button other than comparison is usable. The constructor wires each button's
 * ButtonClick to a handler. Each handler reads the current axis again, repeats the checks, and
 * calls the matching FunctionManager.Exec_ method with the axis number. InitializeComponent must
 * build the controls before any handler is attached.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01000;

namespace CalvaVik.SetupSystem.SS01002
{
	/// <summary>
	/// [SS01002_ParameterPanel] パラメータパネルクラス
	/// </summary>
	[ToolboxItem(false)]
	public class ParameterPanel : AxisPanelBase
	{
		#region フィールド

		/// <summary>
        /// 必須のデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// [ParameterPanel] コンストラクタ
		/// </summary>
		public ParameterPanel()
		{
			// This must run before the subscriptions below. Until it runs, every button field is
			// null, and adding a handler would throw NullReferenceException.
			InitializeComponent();

            // イベントハンドラを組込む
            dParameterSetting.ButtonClick += new EventHandler(dParameterSetting_Click);
            // Each handler reads CurrentAxis when it is clicked instead of trusting the Enabled
            // state. A button left enabled from an earlier refresh therefore does nothing if the
            // axis has changed since.
            dFuncParamSetting.ButtonClick += new EventHandler(dFuncParamSetting_Click);
            dPassword.ButtonClick += new EventHandler(dPassword_Click);
            dTransferToFile.ButtonClick += new EventHandler(dTransferToFile_Click);
            dTransferToAmp.ButtonClick += new EventHandler(dTransferToAmp_Click);
            dParamVerification.ButtonClick += new EventHandler(dParamVerification_Click);
            dParamConversion.ButtonClick += new EventHandler(dParamConversion_Click);
            dParamBackup.ButtonClick += new EventHandler(dParamBackup_Click);
            dParamRestore.ButtonClick += new EventHandler(dParamRestore_Click);
            dSafetyModuleEditPermission.ButtonClick += new EventHandler(dSafetyModuleEditPermission_ButtonClick);
            dSafetyModuleParamInit.ButtonClick += new EventHandler(dSafetyModuleParamInit_ButtonClick);
        }

		#endregion

		#region パネル共通の内部定義

        /// <summary>
        /// アイテムリストを更新する
        /// </summary>
        public override bool RefreshItems()
        {
            // Returns false before touching any button, so the buttons keep whatever state the
            // previous refresh gave them.
            if (FunctionManager.ProjectManager is null) return false;

            AxisManager axis = FunctionManager.CurrentAxis;
            ApplicationSettingsManager setting = ApplicationSettingsManager.Instance;

            using (new RedrawSuppressor(dFunctionsPanel))
            {
                // With no axis or a disconnected axis, the else branch disables every button
                // except comparison. Comparison stays usable because its handler falls back to
                // Exec_ParameterComparer(null).
                if (axis != null && axis.IsConnected)
                {
                    dParameterSetting.Enabled = !axis.IsSpecialAmp && axis.NeedAddress_ParameterSetting;
                    dFuncParamSetting.Enabled = !axis.IsSpecialAmp && axis.IsSupportFuncParamEdit;
                    dPassword.Enabled = !axis.IsSpecialAmp;
                    dTransferToFile.Enabled = !axis.IsSpecialAmp && axis.NeedAddress_ParameterForward;
                    dTransferToAmp.Enabled = !axis.IsSpecialAmp && axis.NeedAddress_ParameterForward;
                    // Unlike the other buttons, comparison ignores IsSpecialAmp here. For a
                    // special amplifier the button is enabled, and its handler takes the null
                    // branch.
                    dParamVerification.Enabled = axis.NeedAddress_ParameterCompare;
                    dParamBackup.Enabled = !axis.IsSpecialAmp && axis.NeedAddress_Backup && axis.SupportFunctionStatus.Backup;
                    dParamRestore.Enabled = !axis.IsSpecialAmp && axis.NeedAddress_Recover && axis.SupportFunctionStatus.Recover;
                    // Conversion depends on the application setting rather than on an address flag
                    // of the axis. Its click handler, however, checks
                    // NeedAddress_ParameterForward, so the button can be enabled while a click
                    // does nothing.
                    dParamConversion.Enabled = !axis.IsSpecialAmp && setting.SupportParameterConversion;
                    dSafetyModuleEditPermission.Enabled = !axis.IsSpecialAmp && axis.IsSafetyModule;
                    dSafetyModuleParamInit.Enabled = !axis.IsSpecialAmp && axis.IsSafetyModule;
                }
                else
                {
                    dParameterSetting.Enabled = false;
                    dFuncParamSetting.Enabled = false;
                    dPassword.Enabled = false;
                    dTransferToFile.Enabled = false;
                    dTransferToAmp.Enabled = false;
                    // Kept true so comparison can still be opened without a connected axis.
                    dParamVerification.Enabled = true;
                    dParamBackup.Enabled = false;
                    dParamRestore.Enabled = false;
                    dParamConversion.Enabled = false;
                    dSafetyModuleEditPermission.Enabled = false;
                    dSafetyModuleParamInit.Enabled = false;
                }
                // パラメータ変換ボタンは、UI最適化で起動状態に関係なく表示状態を切り替える
                dParamConversion.Visible = setting.SupportParameterConversion;

                // Hidden on every refresh, whatever its enabled state. Its Enabled value is still
                // computed above and still counts toward the return value.
                dFuncParamSetting.Visible = false;
                // Hides a group panel when neither of its two buttons is enabled. For example,
                // with backup supported but recover not supported, dParamBackup is true and
                // dParamRestore is false, so dFuncBackupPanel stays visible.
                using (new LayoutSuspender(dFunctionsPanel))
                {
                    dFuncBackupPanel.Visible = dParamBackup.Enabled || dParamRestore.Enabled;
                    dFuncSafetyPanel.Visible = dSafetyModuleEditPermission.Enabled || dSafetyModuleParamInit.Enabled;
                }
            }

            // dParamVerification is left out of this check. A disconnected axis therefore yields
            // false even though comparison is enabled.
            return dParameterSetting.Enabled || 
                   dFuncParamSetting.Enabled || 
                   dPassword.Enabled || 
                   dTransferToFile.Enabled || 
                   dTransferToAmp.Enabled || 
                   dParamBackup.Enabled || 
                   dParamRestore.Enabled ||
                   dParamConversion.Enabled ||
                   dSafetyModuleEditPermission.Enabled ||
                   dSafetyModuleParamInit.Enabled; 
        }


        // パラメータ設定
        private void dParameterSetting_Click(object sender, EventArgs e)
		{
			var axis = FunctionManager.CurrentAxis;

            // Repeats the same conditions RefreshItems uses to enable this button.
            if (axis != null && axis.NeedAddress_ParameterSetting && axis.IsConnected && !axis.IsSpecialAmp)
            {
                // The second argument is passed as null here, whereas the password handler passes
                // ParentForm.
                FunctionManager.Exec_ParameterSetting(axis.AxisNo, null);
            }
		}
        // 機能パラメータ設定
        private void dFuncParamSetting_Click(object sender, EventArgs cla)
		{
			var axis = FunctionManager.CurrentAxis;

            // Uses the same four conditions that enable the button. The button itself is always
            // hidden by RefreshItems.
            if (axis != null && axis.IsConnected && !axis.IsSpecialAmp && axis.IsSupportFuncParamEdit)
            {
                FunctionManager.Exec_FunctionsParameterSetting(axis.AxisNo);
            }
		}

        // パスワード管理
        private void dPassword_Click(object sender, EventArgs e)
		{
			var axis = FunctionManager.CurrentAxis;
            if (axis is null)
            {
                return;

            }
			
			if (axis.IsConnected && !axis.IsSpecialAmp)
            {
                // The parent form is passed so the called method can have an owner window.
                FunctionManager.Exec_ParameterSetPassword(axis.AxisNo,this.ParentForm);
            }
		}

        // Amp to File
        private void dTransferToFile_Click(object sender, EventArgs e)
		{
			var axis = FunctionManager.CurrentAxis;
            if (axis is null)
            {
                return;

            }
            // Without the forward address the handler returns before the connection check. The
            // file-to-amplifier handler mirrors this.
            if (!axis.NeedAddress_ParameterForward)
            {
                return;
            }

            if (axis.IsConnected && !axis.IsSpecialAmp)
            {
                // true selects the direction used by this button; the file-to-amplifier handler
                // passes false.
                FunctionManager.Exec_ParameterTransfer(axis.AxisNo, true);
            }
		}

        // File to AMP
        private void dTransferToAmp_Click(object sender, EventArgs e)
		{
			var axis = FunctionManager.CurrentAxis;
            if (axis is null)
            {
                return;

            }
            if (!axis.NeedAddress_ParameterForward)
            {
                return;
            }

            if (axis.IsConnected && !axis.IsSpecialAmp)
            {
                FunctionManager.Exec_ParameterTransfer(axis.AxisNo, false);
            }
		}

        // パラメータ比較
        private void dParamVerification_Click(object sender, EventArgs e)
		{
			var axis = FunctionManager.CurrentAxis;

            // If any condition fails, the comparer is still launched, but with null instead of an
            // axis number. A click on this button therefore always opens something.
            if (axis != null && axis.NeedAddress_ParameterCompare && axis.IsConnected && !axis.IsSpecialAmp)
            {
                FunctionManager.Exec_ParameterComparer(axis.AxisNo);
            }
            else
            {
                FunctionManager.Exec_ParameterComparer(null);
            }
		}

        // パラメータ変換
		private void dParamConversion_Click(object sender, EventArgs e)
		{
			var axis = FunctionManager.CurrentAxis;

            if (axis != null)
            {
                // Only NeedAddress_ParameterForward is checked here, not
                // SupportParameterConversion, which is what RefreshItems uses to enable this
                // button.
                if (!axis.NeedAddress_ParameterForward)
                {
                    return;
                }
                if (axis.IsConnected && !axis.IsSpecialAmp)
                {
                    FunctionManager.Exec_ParameterConversion(axis.AxisNo);
                }
            }
		}

        // パラメータ退避
        private void dParamBackup_Click(object sender, EventArgs e)
        {
            var axis = FunctionManager.CurrentAxis;

            if (axis != null)
            {
                // A missing backup address ends the click before the support status is read.
                if (!axis.NeedAddress_Backup)
                {
                    return;
                }
                if (axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.Backup)
                {
                    // true means backup; the restore handler calls the same method with false.
                    FunctionManager.Exec_BackupRecover(axis.AxisNo, true);
                }
            }
        }

        // パラメータ復帰
        private void dParamRestore_Click(object sender, EventArgs e)
        {
            var axis = FunctionManager.CurrentAxis;

            if (axis != null)
            {
                if (!axis.NeedAddress_Recover)
                {
                    return;
                }
                if (axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.Recover)
                {
                    // false selects restore in the method the backup handler also uses.
                    FunctionManager.Exec_BackupRecover(axis.AxisNo, false);
                }
            }
        }

        // 機能パラメータ書込み許可
        private void dSafetyModuleEditPermission_ButtonClick(object sender, EventArgs e)
        {
            var axis = FunctionManager.CurrentAxis;
            if (axis is null)
            {
                return;
            }

            // Runs only for a connected, non-special safety module, which are the same conditions
            // that enable the button.
            if (axis.IsConnected && !axis.IsSpecialAmp && axis.IsSafetyModule)
            {
                FunctionManager.Exec_FunctionsParameterEditPermission(axis.AxisNo);
            }
        }

        // 機能パラメータ初期化
        private void dSafetyModuleParamInit_ButtonClick(object sender, EventArgs e)
        {
            var axis = FunctionManager.CurrentAxis;
            if (axis is null)
            {
                return;
            }

            // Uses the same guard as the edit-permission handler, so both safety buttons follow
            // the same axis state.
            if (axis.IsConnected && !axis.IsSpecialAmp && axis.IsSafetyModule)
            {
                FunctionManager.Exec_FunctionsParameterInitialize(axis.AxisNo);
            }
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // base.Dispose is called whether or not disposing is true, so the child controls are
            // still released through the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterPanel));
            this.dTransferGroupHeader = new System.Windows.Forms.Label();
            this.dTransferGroupCaption = new System.Windows.Forms.Label();
            this.dBackupGroupCaption = new System.Windows.Forms.Label();
            this.dEtcGroupHeader = new System.Windows.Forms.Label();
            this.dEtcGroupCaption = new System.Windows.Forms.Label();
            this.dBackupGroupHeader = new System.Windows.Forms.Label();
            this.dParameterSetting = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dPassword = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dTransferToFile = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dTransferToAmp = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dParamVerification = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dParamBackup = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dParamRestore = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dFuncParamSetting = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dParamSettingCaption = new System.Windows.Forms.Label();
            this.dParamSettingHeader = new System.Windows.Forms.Label();
            this.dParamConversion = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dFunctionsPanel = new System.Windows.Forms.Panel();
            this.dMarginPanel = new System.Windows.Forms.Panel();
            this.dFuncOtherPanel = new System.Windows.Forms.Panel();
            this.dFuncBackupPanel = new System.Windows.Forms.Panel();
            this.dFuncSafetyPanel = new System.Windows.Forms.Panel();
            this.dSafetyModuleParamInit = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dSafetyModuleEditPermission = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dSafetyModuleCaption = new System.Windows.Forms.Label();
            this.dSafetyModuleSeparator = new System.Windows.Forms.Label();
            this.dFuncTransferPanel = new System.Windows.Forms.Panel();
            this.dFuncEditPanel = new System.Windows.Forms.Panel();
            this.dFunctionsPanel.SuspendLayout();
            this.dFuncOtherPanel.SuspendLayout();
            this.dFuncBackupPanel.SuspendLayout();
            this.dFuncSafetyPanel.SuspendLayout();
            this.dFuncTransferPanel.SuspendLayout();
            this.dFuncEditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dTransferGroupHeader
            // 
            resources.ApplyResources(this.dTransferGroupHeader, "dTransferGroupHeader");
            this.dTransferGroupHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dTransferGroupHeader.Name = "dTransferGroupHeader";
            // 
            // dTransferGroupCaption
            // 
            resources.ApplyResources(this.dTransferGroupCaption, "dTransferGroupCaption");
            this.dTransferGroupCaption.MinimumSize = new System.Drawing.Size(0, 18);
            this.dTransferGroupCaption.Name = "dTransferGroupCaption";
            // 
            // dBackupGroupCaption
            // 
            resources.ApplyResources(this.dBackupGroupCaption, "dBackupGroupCaption");
            this.dBackupGroupCaption.MinimumSize = new System.Drawing.Size(0, 18);
            this.dBackupGroupCaption.Name = "dBackupGroupCaption";
            // 
            // dEtcGroupHeader
            // 
            resources.ApplyResources(this.dEtcGroupHeader, "dEtcGroupHeader");
            this.dEtcGroupHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dEtcGroupHeader.Name = "dEtcGroupHeader";
            // 
            // dEtcGroupCaption
            // 
            resources.ApplyResources(this.dEtcGroupCaption, "dEtcGroupCaption");
            this.dEtcGroupCaption.MinimumSize = new System.Drawing.Size(0, 18);
            this.dEtcGroupCaption.Name = "dEtcGroupCaption";
            // 
            // dBackupGroupHeader
            // 
            resources.ApplyResources(this.dBackupGroupHeader, "dBackupGroupHeader");
            this.dBackupGroupHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dBackupGroupHeader.Name = "dBackupGroupHeader";
            // 
            // dParameterSetting
            // 
            this.dParameterSetting.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParameterSetting;
            resources.ApplyResources(this.dParameterSetting, "dParameterSetting");
            this.dParameterSetting.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dParameterSetting.MinimumSize = new System.Drawing.Size(40, 40);
            this.dParameterSetting.Name = "dParameterSetting";
            // 
            // dPassword
            // 
            this.dPassword.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParameterProtect;
            resources.ApplyResources(this.dPassword, "dPassword");
            this.dPassword.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dPassword.MinimumSize = new System.Drawing.Size(40, 40);
            this.dPassword.Name = "dPassword";
            // 
            // dTransferToFile
            // 
            this.dTransferToFile.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParameterTransferToFile;
            resources.ApplyResources(this.dTransferToFile, "dTransferToFile");
            this.dTransferToFile.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dTransferToFile.MinimumSize = new System.Drawing.Size(40, 40);
            this.dTransferToFile.Name = "dTransferToFile";
            // 
            // dTransferToAmp
            // 
            this.dTransferToAmp.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParameterTransferToAmp;
            resources.ApplyResources(this.dTransferToAmp, "dTransferToAmp");
            this.dTransferToAmp.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dTransferToAmp.MinimumSize = new System.Drawing.Size(40, 40);
            this.dTransferToAmp.Name = "dTransferToAmp";
            // 
            // dParamVerification
            // 
            this.dParamVerification.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParameterCompare;
            resources.ApplyResources(this.dParamVerification, "dParamVerification");
            this.dParamVerification.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dParamVerification.MinimumSize = new System.Drawing.Size(40, 40);
            this.dParamVerification.Name = "dParamVerification";
            // 
            // dParamBackup
            // 
            this.dParamBackup.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParameterBackup;
            resources.ApplyResources(this.dParamBackup, "dParamBackup");
            this.dParamBackup.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dParamBackup.MinimumSize = new System.Drawing.Size(40, 40);
            this.dParamBackup.Name = "dParamBackup";
            // 
            // dParamRestore
            // 
            this.dParamRestore.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParameterRecover;
            resources.ApplyResources(this.dParamRestore, "dParamRestore");
            this.dParamRestore.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dParamRestore.MinimumSize = new System.Drawing.Size(40, 40);
            this.dParamRestore.Name = "dParamRestore";
            // 
            // dFuncParamSetting
            // 
            this.dFuncParamSetting.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParameterSetting;
            resources.ApplyResources(this.dFuncParamSetting, "dFuncParamSetting");
            this.dFuncParamSetting.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dFuncParamSetting.MinimumSize = new System.Drawing.Size(40, 40);
            this.dFuncParamSetting.Name = "dFuncParamSetting";
            // 
            // dParamSettingCaption
            // 
            resources.ApplyResources(this.dParamSettingCaption, "dParamSettingCaption");
            this.dParamSettingCaption.MinimumSize = new System.Drawing.Size(0, 18);
            this.dParamSettingCaption.Name = "dParamSettingCaption";
            // 
            // dParamSettingHeader
            // 
            resources.ApplyResources(this.dParamSettingHeader, "dParamSettingHeader");
            this.dParamSettingHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dParamSettingHeader.Name = "dParamSettingHeader";
            // 
            // dParamConversion
            // 
            this.dParamConversion.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParameterConversion;
            resources.ApplyResources(this.dParamConversion, "dParamConversion");
            this.dParamConversion.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dParamConversion.MinimumSize = new System.Drawing.Size(40, 40);
            this.dParamConversion.Name = "dParamConversion";
            // 
            // dFunctionsPanel
            // 
            resources.ApplyResources(this.dFunctionsPanel, "dFunctionsPanel");
            this.dFunctionsPanel.Controls.Add(this.dMarginPanel);
            this.dFunctionsPanel.Controls.Add(this.dFuncOtherPanel);
            this.dFunctionsPanel.Controls.Add(this.dFuncBackupPanel);
            this.dFunctionsPanel.Controls.Add(this.dFuncSafetyPanel);
            this.dFunctionsPanel.Controls.Add(this.dFuncTransferPanel);
            this.dFunctionsPanel.Controls.Add(this.dFuncEditPanel);
            this.dFunctionsPanel.MaximumSize = new System.Drawing.Size(580, 0);
            this.dFunctionsPanel.MinimumSize = new System.Drawing.Size(580, 0);
            this.dFunctionsPanel.Name = "dFunctionsPanel";
            // 
            // dMarginPanel
            // 
            resources.ApplyResources(this.dMarginPanel, "dMarginPanel");
            this.dMarginPanel.Name = "dMarginPanel";
            // 
            // dFuncOtherPanel
            // 
            this.dFuncOtherPanel.Controls.Add(this.dParamConversion);
            this.dFuncOtherPanel.Controls.Add(this.dPassword);
            this.dFuncOtherPanel.Controls.Add(this.dParamVerification);
            this.dFuncOtherPanel.Controls.Add(this.dEtcGroupCaption);
            this.dFuncOtherPanel.Controls.Add(this.dEtcGroupHeader);
            resources.ApplyResources(this.dFuncOtherPanel, "dFuncOtherPanel");
            this.dFuncOtherPanel.Name = "dFuncOtherPanel";
            // 
            // dFuncBackupPanel
            // 
            this.dFuncBackupPanel.Controls.Add(this.dParamRestore);
            this.dFuncBackupPanel.Controls.Add(this.dParamBackup);
            this.dFuncBackupPanel.Controls.Add(this.dBackupGroupCaption);
            this.dFuncBackupPanel.Controls.Add(this.dBackupGroupHeader);
            resources.ApplyResources(this.dFuncBackupPanel, "dFuncBackupPanel");
            this.dFuncBackupPanel.Name = "dFuncBackupPanel";
            // 
            // dFuncSafetyPanel
            // 
            this.dFuncSafetyPanel.Controls.Add(this.dSafetyModuleParamInit);
            this.dFuncSafetyPanel.Controls.Add(this.dSafetyModuleEditPermission);
            this.dFuncSafetyPanel.Controls.Add(this.dSafetyModuleCaption);
            this.dFuncSafetyPanel.Controls.Add(this.dSafetyModuleSeparator);
            resources.ApplyResources(this.dFuncSafetyPanel, "dFuncSafetyPanel");
            this.dFuncSafetyPanel.Name = "dFuncSafetyPanel";
            // 
            // dSafetyModuleParamInit
            // 
            this.dSafetyModuleParamInit.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParamInit;
            resources.ApplyResources(this.dSafetyModuleParamInit, "dSafetyModuleParamInit");
            this.dSafetyModuleParamInit.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dSafetyModuleParamInit.MinimumSize = new System.Drawing.Size(40, 40);
            this.dSafetyModuleParamInit.Name = "dSafetyModuleParamInit";
            // 
            // dSafetyModuleEditPermission
            // 
            this.dSafetyModuleEditPermission.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParamEditPermission;
            resources.ApplyResources(this.dSafetyModuleEditPermission, "dSafetyModuleEditPermission");
            this.dSafetyModuleEditPermission.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dSafetyModuleEditPermission.MinimumSize = new System.Drawing.Size(40, 40);
            this.dSafetyModuleEditPermission.Name = "dSafetyModuleEditPermission";
            // 
            // dSafetyModuleCaption
            // 
            resources.ApplyResources(this.dSafetyModuleCaption, "dSafetyModuleCaption");
            this.dSafetyModuleCaption.MinimumSize = new System.Drawing.Size(0, 18);
            this.dSafetyModuleCaption.Name = "dSafetyModuleCaption";
            // 
            // dSafetyModuleSeparator
            // 
            resources.ApplyResources(this.dSafetyModuleSeparator, "dSafetyModuleSeparator");
            this.dSafetyModuleSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dSafetyModuleSeparator.Name = "dSafetyModuleSeparator";
            // 
            // dFuncTransferPanel
            // 
            this.dFuncTransferPanel.Controls.Add(this.dTransferToAmp);
            this.dFuncTransferPanel.Controls.Add(this.dTransferToFile);
            this.dFuncTransferPanel.Controls.Add(this.dTransferGroupCaption);
            this.dFuncTransferPanel.Controls.Add(this.dTransferGroupHeader);
            resources.ApplyResources(this.dFuncTransferPanel, "dFuncTransferPanel");
            this.dFuncTransferPanel.Name = "dFuncTransferPanel";
            // 
            // dFuncEditPanel
            // 
            this.dFuncEditPanel.Controls.Add(this.dFuncParamSetting);
            this.dFuncEditPanel.Controls.Add(this.dParameterSetting);
            this.dFuncEditPanel.Controls.Add(this.dParamSettingCaption);
            this.dFuncEditPanel.Controls.Add(this.dParamSettingHeader);
            resources.ApplyResources(this.dFuncEditPanel, "dFuncEditPanel");
            this.dFuncEditPanel.Name = "dFuncEditPanel";
            // 
            // ParameterPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dFunctionsPanel);
            this.Name = "ParameterPanel";
            this.TitleIconImage = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.PanelIcon_Parameter;
            this.Controls.SetChildIndex(this.dFunctionsPanel, 0);
            this.dFunctionsPanel.ResumeLayout(false);
            this.dFuncOtherPanel.ResumeLayout(false);
            this.dFuncOtherPanel.PerformLayout();
            this.dFuncBackupPanel.ResumeLayout(false);
            this.dFuncBackupPanel.PerformLayout();
            this.dFuncSafetyPanel.ResumeLayout(false);
            this.dFuncSafetyPanel.PerformLayout();
            this.dFuncTransferPanel.ResumeLayout(false);
            this.dFuncTransferPanel.PerformLayout();
            this.dFuncEditPanel.ResumeLayout(false);
            this.dFuncEditPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Captions and separator labels for the groups. They have no logic and are set up only in
        /// InitializeComponent.
        /// </summary>
        private Label dTransferGroupHeader;
        private Label dTransferGroupCaption;
        private Label dBackupGroupCaption;
        private Label dEtcGroupHeader;
        private Label dEtcGroupCaption;
        private Label dBackupGroupHeader;
        /// <summary>
        /// Each LabelButton's ButtonClick is subscribed in the constructor, and its Enabled state
        /// is rewritten by every RefreshItems call.
        /// </summary>
        private LabelButton dParameterSetting;
        private LabelButton dPassword;
        private LabelButton dTransferToFile;
        private LabelButton dTransferToAmp;
        private LabelButton dParamVerification;
        private LabelButton dParamBackup;
        private LabelButton dParamRestore;
        private LabelButton dFuncParamSetting;
        private Label dParamSettingCaption;
        private Label dParamSettingHeader;
        private LabelButton dParamConversion;
        /// <summary>
        /// This is the container whose redraw and layout RefreshItems wraps. Its minimum and
        /// maximum width are both 580, so its width is fixed, and a height of 0 leaves its height
        /// unconstrained.
        /// </summary>
        private Panel dFunctionsPanel;
        private Panel dFuncEditPanel;
        private Panel dFuncTransferPanel;
        /// <summary>
        /// Shown or hidden by RefreshItems from the combined state of the backup and restore
        /// buttons.
        /// </summary>
        private Panel dFuncBackupPanel;
        private Panel dFuncOtherPanel;
        /// <summary>
        /// Shown or hidden by RefreshItems from the combined state of the two safety module
        /// buttons.
        /// </summary>
        private Panel dFuncSafetyPanel;
        private LabelButton dSafetyModuleParamInit;
        private LabelButton dSafetyModuleEditPermission;
        private Label dSafetyModuleCaption;
        private Label dSafetyModuleSeparator;
        private Panel dMarginPanel;
        #endregion
    }
}
