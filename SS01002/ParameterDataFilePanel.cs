/*
 * Parameter-file variant of the data file panel: it reports the Parameter kind to
 * DataFilePanelBase, reads the axis number from a parameter file when the base class asks for it,
 * and adds a button that starts the parameter comparison.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>
    /// Parameterデータファイルパネルコントロール。
    /// １つのファイルパスをDrag&Dropで受け取ります。
    /// </summary>
    [ToolboxItem(false)]
    public class ParameterDataFilePanel : DataFilePanelBase
    {
        private System.ComponentModel.IContainer components;
        private LabelButton dParameterCompareButton;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterDataFilePanel"/> class.
        /// </summary>
        public ParameterDataFilePanel()
        {
            // InitializeComponent creates dParameterCompareButton, so the click handler can only
            // be attached after it runs.
            InitializeComponent();
            // ボタンクリック
            dParameterCompareButton.ButtonClick += new EventHandler(dParameterCompareButton_Click);
        }

        /// <summary>
        /// 関連するデータファイルタイプ取得
        /// </summary>
        public override SS00500.FunctionManager.DataFileType DataFileType
        {
            get { return SS00500.FunctionManager.DataFileType.Parameter; }
        }

        /// <summary>
        /// Pairs with DataFileType above; both name the parameter kind.
        /// </summary>
        public override SystemConstant.FILE_KBN FileKBN
        {
            get
            {
                return SystemConstant.FILE_KBN.Parameter;
            }
        }

        /// <summary>
        /// SelectedDataFileインスタンスから軸情報を取得する
        /// プロジェクトファイルから、目的軸に紐づくファイル情報を抜き出すための処理
        /// </summary>
        /// <param name="sFilePath">ファイルパス</param>
        /// <returns>軸番号</returns>
        /// オーバーヘッドが大きい場合はオーバーライドした処理を持たせること。
        protected override string GetAxisNoFromFile(string sFilePath)
        {
            // Opens the file and loads only its file information to get the axis; Axis is returned
            // as read, and exceptions from ParameterFileManager reach the caller.
            string strAxis = null;

            try
            {
                Cursor = Cursors.WaitCursor;
                using (ParameterFileManager pFile = new ParameterFileManager())
                {
                    pFile.Open(sFilePath, true);
                    pFile.LoadFileInfo();
                    strAxis = pFile.Axis; //軸番号
                    pFile.Close();
                }
            }
            finally
            {
                // Restored in finally so a failed read does not leave the wait cursor showing.
                Cursor = Cursors.Default;
            }

            return strAxis;
        }


        /// <summary>
        /// パラメータ・コンペアの実行
        /// </summary>
        private void dParameterCompareButton_Click(object sender, EventArgs e)
        {
            FunctionManager.Exec_ParameterComparer(null);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="ParameterDataFilePanel"/> class and its original members
        /// and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">Flag indicating whether to release the managed resources as well. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: applies resources to inherited controls and places the compare button,
        /// sized between 40×40 and 1024×56, at the front of dUnmanagedFilesAreaPanel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterDataFilePanel));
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
            this.dParameterCompareButton.Image = Properties.Resources.LaunchIcon_ParameterCompare;
            this.dParameterCompareButton.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dParameterCompareButton.MinimumSize = new System.Drawing.Size(40, 40);
            this.dParameterCompareButton.Name = "dParameterCompareButton";
            // 
            // ParameterDataFilePanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "ParameterDataFilePanel";
            this.TitleIconImage = Properties.Resources.PanelIcon_DataFile;
            this.dUnmanagedFilesAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
