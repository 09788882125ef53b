/*
 * Adapts the shared data file panel to DFT files. Both overridden properties return fixed DFT
 * values. GetAxisNoFromFile opens the given file read-only through DftFileManager, reads it, and
 * returns the stored axis number as uppercase hexadecimal, with a wait cursor shown while it runs.
 * The constructor only applies the designer layout.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS05000;

namespace CalvaVik.SetupSystem.SS01002
{
	/// <summary>
	/// DFTファイルパネルクラスです。
	/// 本アプリケーションの機能としてのファイルDFTの設定を行うときに使用します。
	/// </summary>
	[ToolboxItem(false)]
	public class DftDataFilePanel : DataFilePanelBase
	{
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

		//==================================
		#region コンストラクタ

		///<summary>
		/// DFTファイルパネルクラスコンストラクタ
		///</summary>
		public DftDataFilePanel()
		{
            // InitializeComponent sets up controls such as dProjectFilesCaption and dLabelAxisNo,
            // which this class does not declare and which therefore come from the base panel. It
            // also sets the panel's title icon from the project resources.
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
            // The value is constant, so the data file type depends on which panel class was
            // created, not on anything chosen on this panel.
            get { return FunctionManager.DataFileType.DFT; }
        }

        /// <summary>
        /// Fixed file category for this panel. It pairs with the Dft data file type above.
        /// </summary>
        public override SystemConstant.FILE_KBN FileKBN
        {
            get { return SystemConstant.FILE_KBN.DFT; }
        }
        #endregion


        //==================================
        #region メソッド(protected)

        /// <summary>
        /// ファイルから軸Noを取得する。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        protected override string GetAxisNoFromFile(string filePath)
        {
            // The finally block restores the default cursor even when opening or reading the file
            // throws. The exception itself still reaches the caller.
            try
            {
                //砂時計カーソルに変更する。
                this.Cursor = Cursors.WaitCursor;

                //DFTファイルの読み込み
                using (DftFileManager dftMgr = new DftFileManager())
                {
                    // The file is opened read-only, using the encoding from the application
                    // settings.
                    dftMgr.Open(
                        filePath,
                        ApplicationSettingsManager.Instance.ApplicationEncoding,
                        DftFileManager.AccessMode.Read
                        );
                    // The order here is Open, then Read, then AxisNo, so the axis number is taken
                    // only after the opened file has been read.
                    dftMgr.Read();

                    // The axis number is formatted as uppercase hexadecimal with no padding, so
                    // axis 10 gives "A" and axis 255 gives "FF". The manager is disposed after
                    // this value is built.
                    return dftMgr.AxisNo.ToString("X");
                }
            }
            finally
            {
                // カーソルを戻す。
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、
        /// アンマネージ リソースを破棄する場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose. When disposing is
            // false, this class touches no managed objects.
            if (disposing && (components != null))
                components.Dispose();
            // The base panel's disposal runs last, after this class has released its own
            // container.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DftDataFilePanel));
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
            // DftDataFilePanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "DftDataFilePanel";
            TitleIconImage = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.PanelIcon_DataFile;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
