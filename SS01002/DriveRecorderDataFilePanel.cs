/*
 * Adapts the shared data file panel to drive recorder files. Both overridden properties return
 * fixed drive recorder values. GetAxisNoFromFile loads only the axis information section through
 * the static DriveRecordFileManager.LoadAxisInfo, using the application encoding. It throws when
 * that section is absent and otherwise returns the axis number as uppercase hexadecimal, with a
 * wait cursor shown while it runs. No file manager instance is kept between calls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS06400;

namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>
    /// DriveRecorderDataファイルパネルクラスです。
    /// 本アプリケーションの機能としてのファイルの設定を行うときに使用します。
    /// </summary>
    [ToolboxItem(false)]
    public class DriveRecorderDataFilePanel : DataFilePanelBase
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        //==================================
        #region コンストラクタ

        ///<summary>
        /// DriveRecorderファイルパネルクラスコンストラクタ
        ///</summary>
        public DriveRecorderDataFilePanel()
            : base()
        {
            // base() runs first, so the inherited labels and area panels already exist when
            // InitializeComponent applies resources to them.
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
            // Fixed value: every instance of this panel reports the drive recorder type, whatever
            // is selected on it.
            get { return FunctionManager.DataFileType.DriveRecorder; }
        }

        /// <summary>
        /// Fixed file category for drive recorder files, matching the data file type above.
        /// </summary>
        public override SystemConstant.FILE_KBN FileKBN
        {
            get { return SystemConstant.FILE_KBN.DriveRecorder; }
        }
        #endregion

        /// <summary>
        /// ファイルから軸Noを取得する。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        protected override string GetAxisNoFromFile(string filePath)
        {
            // The finally block puts the default cursor back whether loading returns or throws.
            try
            {
                //砂時計カーソルに変更する。
                this.Cursor = Cursors.WaitCursor;

                //軸情報の読み込み
                DriveRecordFileManager.AxisInfoSection mAxisInfo = DriveRecordFileManager.LoadAxisInfo(filePath, ApplicationSettingsManager.Instance.ApplicationEncoding);
                // A missing axis section comes back as null. It is turned into an exception so the
                // caller sees a failure instead of an empty axis number, and the cursor is still
                // restored.
                if (mAxisInfo == null) throw new Exception(); //存在しなかったら例外。
                // This uses the same uppercase hexadecimal format as the DFT panel, without
                // padding, so axis 11 gives "B".
                return mAxisInfo.AxisNo.ToString("X");
            }
            finally
            {
                // カーソルを戻す。
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、
        /// アンマネージ リソースを破棄する場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true, which is the explicit Dispose
            // path rather than finalization.
            if (disposing && (components != null))
                components.Dispose();
            // Base cleanup follows this class's own cleanup, so the derived class releases its
            // container before the base panel releases its resources.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveRecorderDataFilePanel));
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
            // DriveRecorderDataFilePanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "DriveRecorderDataFilePanel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
