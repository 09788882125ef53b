/*
 * A Windows Forms panel built on a data file panel base that manages monitor snapshot files,
 * reporting the snapshot kind through both the data file type and the file kind properties. Its
 * override reads an axis number from a snapshot file by opening it in read mode through a snapshot
 * file manager, loading it, closing it, and returning the number as hex text. The constructor
 * applies localized designer resources to the panel and its inherited captions and labels.
 * Disposal releases the designer component container before handing over to the base.
 */
namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>モニタスナップショットファイルを管理するコントロールクラス</summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class MonitorSnapShotPanel : SS01002.DataFilePanelBase
    {
        // ====================================================================
        //  公開プロパティ
        // ====================================================================
        #region ファイル種別
        /// <summary>管理対象とするデータファイルタイプを示す値を取得します。</summary>
        public override SS00500.FunctionManager.DataFileType DataFileType { get { return SS00500.FunctionManager.DataFileType.SnapShot; } }

        /// <summary>ファイル種別を取得する</summary>
        public override SS00000.SystemConstant.FILE_KBN FileKBN { get { return SS00000.SystemConstant.FILE_KBN.SnapShot; } }
        #endregion
        // ====================================================================
        //  構築/消滅
        // ====================================================================
        #region (public) MonitorSnapShotPanel() UIデザイナ対応のインスタンスを初期化する
        /// <summary>UIデザイナ対応のインスタンスを初期化する</summary>
        public MonitorSnapShotPanel()
            : base()
        {
            // Applies the localized resource layout to this panel and the controls it inherits,
            // and sets the control Name to "MonitorSnapShot" rather than the class name.
            this.InitializeComponent();
        }
        #endregion
        // ====================================================================
        //  保護メソッド
        // ====================================================================
        /// <summary>指定したパスのファイルから概要情報（軸番号）を取得する。</summary>
        protected override string GetAxisNoFromFile(string filePath)
        {
            // Declared outside the try so that the value set inside the using block can be
            // returned after the finally block has run.
            string axisNoText = null;

            try
            {
                // The wait cursor applies to this panel only, while the file is read.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // The using block disposes the manager even when Load throws and Close is skipped.
                using (SS03000.SnapShotFileManager mgr = new SS03000.SnapShotFileManager())
                {
                    // モニタスナップショットファイル読み込み
                    mgr.Open(filePath, SS03000.SnapShotFileManager.AccessMode.Read);
                    // Runs only after Open succeeds; if Load throws, Close is skipped and control
                    // goes straight to disposal and the finally block.
                    mgr.Load();
                    // The file is closed before the axis number is formatted, so it is released as
                    // soon as its contents are loaded.
                    mgr.Close();
                    // FileInfo is read after Close, so it must stay filled once Load has run. "X"
                    // gives uppercase hex with no padding: axis 10 gives "A" and 255 gives "FF".
                    axisNoText = mgr.FileInfo.AxisNo.ToString("X");
                }
            }
            finally
            {
                // Runs even when Open or Load throws, so the wait cursor never stays on. The
                // exception still reaches the caller.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

            // No exception is caught here, so a file that cannot be opened or loaded surfaces to
            // the caller as an exception rather than as a null return.
            return axisNoText;
        }
        /// <summary>オブジェクトにより使用されているすべてのリソースを解放します。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components may be null, so it is checked before Dispose.
            if (disposing && (this.components != null))
            {
                // With disposing false, only the base disposal runs and the container is left
                // alone.
                this.components.Dispose();
            }
            // Base disposal always runs, after this panel's own components.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorSnapShotPanel));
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
            // MonitorSnapShotPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "MonitorSnapShot";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        // ====================================================================
        //  メンバー変数
        // ====================================================================
        private System.ComponentModel.IContainer components;
        
    }
}
