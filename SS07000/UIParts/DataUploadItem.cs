/*
 * Pairs a check box naming one upload data item with a file selector for its path, and enables the
 * selector only while the box is checked. Path changes inside the selector are raised again as
 * this control's own FilePathChanged, with the control itself as sender, so a parent can read ID
 * and the new path from the sender.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS07000.UIParts
{
    /// <summary>
    /// アップロード対象データの選択情報を表示するUserControlです。
    /// </summary>
    public partial class DataUploadItem : UserControl
    {
        #region Constructors

        public DataUploadItem()
        {
            InitializeComponent();

            this.initControls();
        }

        #endregion

        /// <summary>
        /// Raised after the inner selector reports a new path; the selector's own event arguments
        /// are dropped, so handlers read FilePath from the sender.
        /// </summary>
        public event EventHandler<EventArgs> FilePathChanged;

        #region Properties

        /// <summary>
        /// Set by the owning list and used there as the key for the expected file extension.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// データ名を表示するチェックボックスのTextを取得/設定します。
        /// </summary>
        public string DataName
        {
            get { return this.chkSelect.Text; }
            set { this.chkSelect.Text = value; }
        }

        /// <summary>
        /// 選択するかどうかのチェックボックスの値を取得/設定します。
        /// </summary>
        public bool Checked
        {
            get { return this.chkSelect.Checked; }
            set { this.chkSelect.Checked = value; }
        }
        /// <summary>
        /// 選択しているファイルのパスを取得/設定します。
        /// </summary>
        public string FilePath
        {
            get { return this.fileSelector.FilePath; }
            set { this.fileSelector.FilePath = value; }
        }

        /// <summary>
        /// ファイルセレクタです。
        /// </summary>
        public FileSelector Selecter
        {
            get { return this.fileSelector; }
        }

        /// <summary>
        /// 選択中でファイルが存在しないかどうかを取得します。
        /// </summary>
        public bool IsError
        {
            get
            {
                // Unchecked items are never in error; a checked item is in error when File.Exists
                // returns false, which also covers an empty or null path, e.g. after a rejected
                // file was cleared.
                bool ret = false;

                // 選択中かつパスが存在しない場合
                if (this.chkSelect.Checked && !File.Exists(this.fileSelector.FilePath))
                {
                    ret = true;
                }

                return ret;
            }
        }

        #endregion
        #region Methods

        private void chkSelect_CheckedChanged(object sender, System.EventArgs e)
        {
            // チェック状態に応じて入力ボックスの有効/無効を変更
            this.fileSelector.Enabled = ((CheckBox)sender).Checked;
        }

         /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        private void initControls()
        {
            this.chkSelect.CheckedChanged += new EventHandler(this.chkSelect_CheckedChanged);

            this.fileSelector.FilePathChanged += new EventHandler<FileSelector.FilePathChangedArgs>(fileSelector_FilePathChanged);
        }

        private void fileSelector_FilePathChanged(object sender, FileSelector.FilePathChangedArgs e)
        {
            if (FilePathChanged != null)
            {
                this.FilePathChanged(this, new EventArgs());
            }
        }

        #endregion

    }
}
