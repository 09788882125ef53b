/*
 * Runs one wizard page that shows a fixed set of condition parameters as editable rows and stores
 * the entered values for later pages. Moving forward into the page looks up each of sixteen
 * property codes under item code "610" in the application address info, builds one
 * CtrlParameterEdit per row found, and refreshes the adjustable-parameter list in the shared
 * tuning info. Every entry, from any direction, resets each row to its standard value. Leaving the
 * page may delete temporary comparison files, then copies every row's value into
 * TuningInfo.JogConditionSetting; if either step throws, the error is logged, shown, and the page
 * refuses to leave.
 */
namespace CalvaVik.SetupSystem.SS01062.WizardPages
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CalvaVik.SetupSystem.SS00000;
    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00001.Extensions;
    using CalvaVik.SetupSystem.SS00002;
    using CalvaVik.SetupSystem.SS00070;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS00090;
    using CalvaVik.SetupSystem.SS00510;
    using CalvaVik.SetupSystem.SS01062.Data;
    using CalvaVik.SetupSystem.SS01062.File;
    using CalvaVik.SetupSystem.SS01062.Properties;
    using CalvaVik.SetupSystem.SS01062.WizardPages.Parts;

    /// <summary>条件设定页面</summary>
    public class ConditionSettingPage : PageBase
    {
        /// <summary>条件设定使用的参数编号</summary>
        private readonly string[] DBCodes_Condition = 
        {
            "000", "001", "002", "003", "004", "005", "006", "007", "008", "009", "010", "011", "012", "013", "014", "015",
        };

        /// <summary>条件设定使用的应用地址信息</summary>
        private List<DSAmpInfo.TBL_500_SetupApplicationAddressRow> rowsConditionAppAddr = new List<DSAmpInfo.TBL_500_SetupApplicationAddressRow>();

        #region コンストラクタ

        /// <summary>
        /// 条件设定页面类的构造函数
        /// </summary>
        public ConditionSettingPage()
        {
            // Must run before initControls, because the help button it wires up is created here.
            this.InitializeComponent();
            this.initControls();
        }

        #endregion 构造函数

        #region 公开属性

        /// <summary>关闭确认需求状态</summary>
        public override bool NeedCloseConfirm
        {
            // Always asks for confirmation on close, whatever has been edited.
            get { return true; }
        }

        #endregion

        #region プロパティページ情報

        /// <summary>
        /// 初始化页面
        /// </summary>
        protected override void OnPrepareLoad()
        {
            // 暂无操作
        }

        /// <summary>
        /// 开始页面切换前的处理
        /// </summary>
        /// <param name="prevPage">在上一页面</param>
        /// <param name="reason">移行理由</param>
        /// <returns>条件判定：true:切换开始OK  false：切换开始NG</returns>
        protected override bool OnPageEntering(PageBase prevPage, TuningCommonInfo.Navigate reason)
        {
            // Controls are rebuilt only on forward navigation; for any other reason the existing
            // rows stay and only their values are reset below.
            if (reason == TuningCommonInfo.Navigate.Next)
            {
                // 读取数据库的参数信息和设定守则
                this.loadDatabaseParameterInfo();

                // 生成条件设定内容的设定控件
                this.createConditionSettingControls();
            }

            // 设置条件设定内容的初始值
            this.setInitialValueConditionSetting();

            // Entry is never refused, even if no parameter rows were found.
            return true;
        }

        /// <summary>
        /// 开始页面切换后的处理
        /// </summary>
        /// <param name="nextPage">在下一页面</param>
        /// <param name="reason">移行理由</param>
        /// <returns>条件判定：true:切换完了OK  false：切换完了NG</returns>
        protected override bool OnPageLeaving(PageBase nextPage, TuningCommonInfo.Navigate reason)
        {
            // Temporary files are deleted before saving, so a failed delete also skips the save
            // and keeps the user on this page.
            try
            {
                // 用于文件比较的临时文件的删除
                this.deleteTemporaryFile();

                // 保存条件设定的参数的设定值
                this.saveConditionParameter();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);

                // The dialog title is the position-tuning title plus the axis number in
                // parentheses, such as "Title(axis text)".
                string axisNo = ApplicationResourceManager.GetString("SS00000_001", this.Axis.AxisNo);
                string title = Resources.Title_PositionTuningDialog + "(" + axisNo + ")";
                MessageManager.Show(ex.Message, title, MessageManager.MessageType.Error);

                // Returning false stops the navigation, so the user can retry or correct the
                // values.
                return false;
            }

            return true;
        }

        #endregion プロパティページ情報

        #region CtrlAxisCommon 的事件

        /// <summary>
        /// 轴状态切换时的处理
        /// </summary>
        /// <returns>判定结果：true:正常  false：异常</returns>
        protected override bool OnAxisStateChanged()
        {
            // 暂无操作
            return true;
        }

        #endregion CtrlAxisCommon 的事件

        #region 事件用控件　按钮点击事件

        /// <summary>
        /// 显示页面帮助
        /// </summary>
        /// <param name="sender">触发事件的控件</param>
        /// <param name="e">事件参数</param>
        private void btnPageHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the position-tuning help page; any failure is logged and reported with the
                // MSG_E000 message instead of being thrown.
                WebManager.Instance.Exce_WebPage(this, CalvaVik.SetupSystem.SS00510.Properties.Resources_HtmlFilePath.HelpPage_PositionTuningPage);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text);
            }
        }

        #endregion 事件用控件　按钮点击事件

        #region 初始化

        /// <summary>
        /// 初始化页面
        /// </summary>
        private void initControls()
        {
            // Wired once here rather than in the designer code, so the handler is attached once
            // per page instance.
            this.btnPageHelp.Click += new EventHandler(this.btnPageHelp_Click);
        }

        #endregion 初始化

        #region 数据库、设定守则操作

        /// <summary>
        /// 从数据库读取条件设定中使用的参数
        /// </summary>
        private void loadDatabaseParameterInfo()
        {
            // Every condition parameter sits under this one item code, combined with each property
            // code in DBCodes_Condition.
            string ItemCode = "610";    // 条件设定 固定值

            // 初始化
            this.rowsConditionAppAddr.Clear();

            // The list keeps DBCodes_Condition order, which later sets the order of the on-screen
            // rows and the saved settings.
            foreach (string propCode in DBCodes_Condition)
            {
                try
                {
                    // A code with no address row makes the indexer throw; the catch skips it, so
                    // if only "003" is missing the list holds 15 rows.
                    var r = this.AppAddrInfo[ItemCode, propCode].Row;
                    this.rowsConditionAppAddr.Add(r);
                }
                catch
                {
                    // 忽略处理
                }
            }

            {
                // 读取参数只有调整的系统参数可变更的参数
                TuningCommonInfo.AdjustParameter adjPrmrs = new TuningCommonInfo.AdjustParameter(this.AppAddrInfo);
                // Recomputed on each forward entry so the shared tuning info holds the adjustable
                // parameters from the current address info.
                this.TuningInfo.ValidAdjustParam = adjPrmrs.ValidParams;
            }
        }

        #endregion 数据库、设定守则操作

        #region 画面操作

        /// <summary>
        /// 生成条件设定内容的设定控件
        /// </summary>
        private void createConditionSettingControls()
        {
            // Layout is suspended for the whole rebuild and resumed in finally, even when building
            // a control throws.
            try
            {
                // 控件配置处理前的暂停显示
                this.SuspendLayoutDescendant();

                // Clearing also removes the designer's two placeholder rows, so only generated
                // rows remain.
                this.grpSettings.Controls.Clear();
                // With no rows found, the group box is hidden rather than shown empty.
                this.grpSettings.Visible = (this.rowsConditionAppAddr.Count == 0) ? false : true;

                foreach (var row in this.rowsConditionAppAddr)
                {
                    var ctrl = new CtrlParameterEdit();
                    ctrl.SetParameterInfo(this.Axis, row);
                    ctrl.Dock = DockStyle.Top;
                    ctrl.InfoVisible = false;
                    ctrl.InfoEnable = false;

                    // 指定控件的暂停配置
                    ctrl.SuspendLayout();
                    this.grpSettings.Controls.Add(ctrl);
                    // With DockStyle.Top, the control at the front of the z-order docks last, so
                    // bringing each new one to the front lists rows top to bottom in list order.
                    ctrl.BringToFront();    // 设定的逆序添加
                }
            }
            finally
            {
                // 已暂停配置控件的恢复配置
                this.ResumeLayoutDescendant();
            }
        }

        /// <summary>
        /// 条件设定内容的初始值设定
        /// </summary>
        private void setInitialValueConditionSetting()
        {
            // 适用数据库的值
            foreach (CtrlParameterEdit ctrl in this.grpSettings.Controls)
            {
                // Each row's address record is read back from the control's Tag to get its
                // standard value.
                var row = (DSAmpInfo.TBL_500_SetupApplicationAddressRow)ctrl.Tag;
                var strValue = row.StandardValue;
                // The standard value is stored as a string and is converted according to that
                // row's data type before it goes into the control.
                ctrl.Value = AxisUtils.ParseNumericDataTypeValue(strValue, row);
            }
        }

        #endregion 画面操作

        #region 业务操作

        /// <summary>
        /// 保存条件设定的参数的设定值
        /// </summary>
        private void saveConditionParameter()
        {
            // 条件设定快取的清空
            this.TuningInfo.JogConditionSetting.Clear();

            // 从画面设定值重新设定条件设定的设定值
            foreach (CtrlParameterEdit ctrl in this.grpSettings.Controls)
            {
                // The cache was cleared just above, so it ends up holding exactly one entry per
                // control currently in the group box.
                this.TuningInfo.JogConditionSetting.Add(ctrl.ParameterInfo, ctrl.Value);
            }
        }

        /// <summary>
        /// 用于文件比较的临时文件的删除
        /// </summary>
        private void deleteTemporaryFile()
        {
            // 位置调整工具是不是在设定中设定临时文件的删除
            bool deleteTemporaryFile = ApplicationSettingsManager.Instance.DeletePositioningTuningTempFile;
            // Deletion follows a user setting; when it is off, the temporary files are left in
            // place.
            if (deleteTemporaryFile)
            {
                // 删除临时文件
                FileManagerPTuning.DeleteTemporaryFile();
            }
        }

        #endregion 业务操作

        /// <summary>
        /// 资源清理
        /// </summary>
        /// <param name="disposing">是否释放托管的资源</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer component container is disposed here; child controls are released
            // by the base class.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>设计器支持所需的方法 - 不要修改</summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConditionSettingPage));
            this.pnlCaption = new Panel();
            this.btnPageHelp = new CalvaVik.SetupSystem.SS00020.LargeHelpButton();
            this.lblCaption = new Label();
            this.picAttention = new PictureBox();
            this.pnlSettings = new Panel();
            this.grpSettings = new GroupBox();
            this.ctrlDmy2 = new CtrlParameterEdit();
            this.ctrlDmy1 = new CtrlParameterEdit();
            this.pnlHWReset = new Reboot.HardwareResetPanel();
            this.pnlSWReset = new Reboot.SoftwareResetPanel();
            this.pnlCaption.SuspendLayout();
            ((ISupportInitialize)(this.picAttention)).BeginInit();
            this.pnlSettings.SuspendLayout();
            this.grpSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCaption
            // 
            resources.ApplyResources(this.pnlCaption, "pnlCaption");
            this.pnlCaption.Controls.Add(this.btnPageHelp);
            this.pnlCaption.Controls.Add(this.lblCaption);
            this.pnlCaption.Controls.Add(this.picAttention);
            this.pnlCaption.Name = "pnlCaption";
            // 
            // btnPageHelp
            // 
            resources.ApplyResources(this.btnPageHelp, "btnPageHelp");
            this.btnPageHelp.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnPageHelp.FlatAppearance.BorderSize = 0;
            this.btnPageHelp.FlatAppearance.MouseDownBackColor = SystemColors.ActiveCaption;
            this.btnPageHelp.FlatAppearance.MouseOverBackColor = SystemColors.GradientActiveCaption;
            this.btnPageHelp.Name = "btnPageHelp";
            this.btnPageHelp.UseVisualStyleBackColor = true;
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption.Name = "lblCaption";
            // 
            // picAttention
            // 
            resources.ApplyResources(this.picAttention, "picAttention");
            this.picAttention.Name = "picAttention";
            this.picAttention.TabStop = false;
            // 
            // pnlSettings
            // 
            resources.ApplyResources(this.pnlSettings, "pnlSettings");
            this.pnlSettings.Controls.Add(this.grpSettings);
            this.pnlSettings.Name = "pnlSettings";
            // 
            // grpSettings
            // 
            resources.ApplyResources(this.grpSettings, "grpSettings");
            this.grpSettings.Controls.Add(this.ctrlDmy2);
            this.grpSettings.Controls.Add(this.ctrlDmy1);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.TabStop = false;
            // 
            // ctrlDmy2
            // 
            resources.ApplyResources(this.ctrlDmy2, "ctrlDmy2");
            this.ctrlDmy2.InfoEnable = false;
            this.ctrlDmy2.InfoVisible = false;
            this.ctrlDmy2.Name = "ctrlDmy2";
            this.ctrlDmy2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ctrlDmy1
            // 
            resources.ApplyResources(this.ctrlDmy1, "ctrlDmy1");
            this.ctrlDmy1.InfoEnable = false;
            this.ctrlDmy1.InfoVisible = false;
            this.ctrlDmy1.Name = "ctrlDmy1";
            this.ctrlDmy1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // pnlHWReset
            // 
            this.pnlHWReset.Axis = null;
            resources.ApplyResources(this.pnlHWReset, "pnlHWReset");
            this.pnlHWReset.Name = "pnlHWReset";
            // 
            // pnlSWReset
            // 
            this.pnlSWReset.Axis = null;
            resources.ApplyResources(this.pnlSWReset, "pnlSWReset");
            this.pnlSWReset.Name = "pnlSWReset";
            // 
            // ConditionSettingPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.pnlCaption);
            this.Controls.Add(this.pnlHWReset);
            this.Controls.Add(this.pnlSWReset);
            this.MinimumSize = new Size(634, 0);
            this.Name = "ConditionSettingPage";
            this.pnlCaption.ResumeLayout(false);
            ((ISupportInitialize)(this.picAttention)).EndInit();
            this.pnlSettings.ResumeLayout(false);
            this.pnlSettings.PerformLayout();
            this.grpSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 控件的定义

        private IContainer components;
        private Panel pnlCaption;
        private Panel pnlSettings;
        private PictureBox picAttention;
        private CalvaVik.SetupSystem.SS00020.LargeHelpButton btnPageHelp;
        private Label lblCaption;
        private GroupBox grpSettings;
        private CtrlParameterEdit ctrlDmy1;
        private CtrlParameterEdit ctrlDmy2;
        private Reboot.HardwareResetPanel pnlHWReset;
        private Reboot.SoftwareResetPanel pnlSWReset;
        #endregion 控件的定义
    }
}
