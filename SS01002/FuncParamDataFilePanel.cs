/*
 * A Windows Forms panel, built on DataFilePanelBase, for parameter data files: it reports a fixed
 * data file type and file kind, and reads the axis number from a chosen file through
 * ParameterFileManager. The compare button hands off to FunctionManager's parameter comparer. The
 * designer code applies localized resources to controls declared in the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00500;

namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>
    /// FuncParamDataファイルパネルクラスです。
    /// 本アプリケーションの機能としてのファイルの設定を行うときに使用します。
    /// </summary>
    [ToolboxItem(false)]
    public class FuncParamDataFilePanel : DataFilePanelBase
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        //==================================
        #region コンストラクタ

        ///<summary>
        /// FuncParamファイルパネルクラスコンストラクタ
        ///</summary>
        public FuncParamDataFilePanel()
            : base()
        {
            // The controls configured here belong to the base class, and the base constructor runs
            // before this body, so they already exist.
            this.InitializeComponent();
        }
        #endregion

        //==================================
        #region プロパティ(public)

        /// <summary>
        /// ユーザーが選択したデータファイル種別を取得する。
        /// </summary>
        public override FunctionManager.DataFileType DataFileType
        {
            get { return FunctionManager.DataFileType.FunctionsParameter; }
        }

        /// <summary>
        /// Fixed to Parameter for this panel, whatever file is selected.
        /// </summary>
        public override SystemConstant.FILE_KBN FileKBN
        {
            get { return SystemConstant.FILE_KBN.Parameter; }
        }
        #endregion

        /// <summary>
        /// ファイルから軸Noを取得する。
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        protected override string GetAxisNoFromFile(string sFilePath)
        {
            string sAxisNo;
            // The using blocks dispose the manager and the cursor changer even if Open or
            // LoadFileInfo throws. The exception then propagates and Close is skipped.
            using (new CursorChanger(this, Cursors.WaitCursor))
            using (ParameterFileManager csParamFileManager = new ParameterFileManager())
            {
                //パラメータファイルの読み込み
                csParamFileManager.Open(sFilePath, true);
                // Axis is read only after LoadFileInfo, following Open.
                csParamFileManager.LoadFileInfo();
                sAxisNo = csParamFileManager.Axis;
                csParamFileManager.Close();
            }
            return sAxisNo;
        }

        /// <summary>
        /// The null is cast to String so the overload taking a string is chosen.
        /// </summary>
        private void dParameterCompareButton_Click(object sender, EventArgs e)
        {
            // 機能クラスのパラメータ比較を呼び出す
            FunctionManager.Exec_ParameterComparer((String)null);
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、
        /// アンマネージ リソースを破棄する場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            // Runs whatever the value of disposing, so the base class can release its own
            // controls.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FuncParamDataFilePanel));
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
            this.dUnmanagedFilesAreaPanel.Font = null;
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
            // FuncParamDataFilePanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "FuncParamDataFilePanel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
