/*
 * Shows the current project's name, creation date, creator and contents, with buttons for new,
 * open, save and save-as. RefreshItems copies values from FunctionManager.ProjectManager into the
 * controls, or blanks them when no project is loaded. Each text box's Leave handler writes its
 * text back to that same ProjectManager. The four buttons forward to FunctionManager commands, and
 * New and Open can then open the connection setting panel. The creation date is display-only and
 * is never written back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>
    /// プロジェクト情報を表示・編集するパネル
    /// </summary>
    [ToolboxItem(false)]
    public partial class ProjectPanel : AxisPanelBase
    {
        #region プロパティ

        /// <summary>
        /// Pass-through to the text box, so the rest of the class reads and writes its Text without
        /// naming the control.
        /// </summary>
        private string ProjectName
        {
            get { return this.txtProjectName.Text; }
            set { this.txtProjectName.Text = value; }
        }
        private string CreateUser
        {
            get { return this.txtCreateUser.Text; }
            set { this.txtCreateUser.Text = value; }
        }
        private string Contents
        {
            get { return this.txtContents.Text; }
            set { this.txtContents.Text = value; }
        }

        /// <summary>
        /// Write-only: the date sits in a label and no handler reads it back.
        /// </summary>
        private string CreateDate
        {
            set { this.lblCreateDate.Text = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProjectPanel()
        {

            // All controls must exist before the handlers below are attached.
            InitializeComponent();

            // Clears any text the resources gave the label, so nothing shows until RefreshItems
            // fills it.
            lblCreateDate.Text = string.Empty;

            // LabelButton raises ButtonClick from its inner button's Click.
            dLbNew.ButtonClick += new EventHandler(dLbNew_Click);
            dLbOpen.ButtonClick += new EventHandler(dLbOpen_Click);
            dLbSave.ButtonClick += new EventHandler(dLbSave_Click);
            dLbSaveAs.ButtonClick += new EventHandler(dLbSaveAs_Click);

            // Leave, not TextChanged, so each text box writes back once per focus exit.
            txtProjectName.Leave += new EventHandler(txtProjectName_Leave);
            txtCreateUser.Leave += new EventHandler(txtCreateUser_Leave);
            txtContents.Leave += new EventHandler(txtContents_Leave);
        }

        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// アイテムを再表示させる
        /// </summary>
        /// <returns>正常：true, 異常:false</returns>
        public override bool RefreshItems()
        {
            //プロジェクトがある場合
            FunctionManager fm = FunctionManager; 
            if(null != fm.ProjectManager)
            {
                SetupSystem.SS00091.ProjectManager pm = fm.ProjectManager;

                this.ProjectName = pm.ProjectName;
                // Formatted with the date type's parameterless ToString, so its default format
                // applies.
                this.CreateDate = pm.CreateDate.ToString();
                this.CreateUser = pm.CreateUser;
                this.Contents = pm.Contents;
            }
            else
            {
                // With no project, every field is blanked so values from an earlier project do not
                // linger.
                this.ProjectName = string.Empty;
                this.CreateDate = string.Empty;
                this.CreateUser = string.Empty;
                this.Contents = string.Empty;
            }

            // Both branches return true.
            return true;
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 新規の場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dLbNew_Click(object sender, EventArgs e)
        {
            // When Exec_NewProject returns false, nothing further happens.
            if (FunctionManager.Exec_NewProject())
            {
                //接続パネルを開く
                FunctionManager.Exec_ShowConnectSetting();
            }
        }

        /// <summary>
        /// 開く場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dLbOpen_Click(object sender, EventArgs e)
        {
            //プロジェクトファイルの読込み
            if (false == FunctionManager.Exec_OpenProject())
            {                
                // When opening does not succeed, the axis check and auto-connect are both skipped.
                return;
            }

            //全サーボ表示登録(ネットワーク接続前に確認)
            bool isAxisFound = FunctionManager.AxisAssignValidation();

            //"プロジェクトを開いた時に、通信開始する" ならば
            ApplicationSettingsManager appCfgMgr = ApplicationSettingsManager.Instance;
            // The connection attempt depends only on the setting, not on whether axes were found.
            if (appCfgMgr.AutoConnectOnOpenProject)
            {
                //全サーボ接続
                FunctionManager.Exec_ConnectingAllAxis(false);
            }

            // Example: auto-connect on and isAxisFound false gives a connect-all first, then the
            // setting panel.
            if (false == isAxisFound)
            {
                //論理軸登録パネルを開く
                FunctionManager.Exec_ShowConnectSetting();
            }
        }

        /// <summary>
        /// 保存する 場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dLbSave_Click(object sender, EventArgs e)
        {
            // Forwards only; this panel checks no result.
            FunctionManager.Exec_SaveProjectFile();
        }

        /// <summary>
        /// 名前をつけて保存の場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dLbSaveAs_Click(object sender, EventArgs e)
        {
            FunctionManager.Exec_SaveProjectFileAsNewName();
        }

        /// <summary>
        /// プロジェクト名変化後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtProjectName_Leave(object sender, EventArgs e)
        {
            // Does nothing when FunctionManager.ProjectManager is null. Edits reach the project only
            // when focus leaves the box, not on each keystroke.
            if (null == FunctionManager.ProjectManager) return;
            // The box text is stored as is, an empty string included.
            FunctionManager.ProjectManager.ProjectName = ProjectName;
        }

        /// <summary>
        /// 作成者変化後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCreateUser_Leave(object sender, EventArgs e)
        {
            // Same write-back rule as the project name, applied to the creator field.
            if (null == FunctionManager.ProjectManager) return;
            FunctionManager.ProjectManager.CreateUser = CreateUser;
        }

        /// <summary>
        /// 内容変化後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtContents_Leave(object sender, EventArgs e)
        {
            if (null == FunctionManager.ProjectManager) return;
            // The contents text is stored unchanged, even when empty.
            FunctionManager.ProjectManager.Contents = Contents;
        }

        #endregion

    }
}
