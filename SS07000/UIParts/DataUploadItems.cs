/*
 * Builds one DataUploadItem per upload entry inside a group box, stacks them top to bottom, and
 * checks the selected files. Each item gets a file filter and default extension chosen by its ID
 * from a fixed table, with plain bin as the fallback. When an item's path changes, its extension
 * is compared against the same table and, if it matches, the optional CheckFileContents delegate
 * is asked as well; a rejected path is cleared and an error message shown. ValidateDataUploadItems
 * decides whether at least one item is selected and every selected file exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS07000.Data;
using CalvaVik.SetupSystem.SS07000.UIParts;

namespace CalvaVik.SetupSystem.SS07000.UIParts
{
    /// <summary>
    /// アップロード対象データの選択項目一覧を表示するUserControlです。
    /// </summary>
    public partial class DataUploadItems : UserControl
    {
        /// <summary>ファイルの内容チェック処理</summary>
        public CheckFileContentsFunc CheckFileContents;

        // ファイルID毎のデフォルト拡張子
        private readonly Dictionary<int, string> extTable = new Dictionary<int, string>()
        { 
            { 0,  "binmot" },
            { 16, "binfw" },
            { 17, "binfpga" },
        };
        /// <summary>
        /// Rebuilt by InitControl in the same order as the entries it was given, and exposed
        /// through Items.
        /// </summary>
        private List<DataUploadItem> items = new List<DataUploadItem>();

        #region Constructors

        public DataUploadItems()
        {
            InitializeComponent();
        }

        #endregion
        #region Properties

        public List<DataUploadItem> Items
        {
            get { return this.items; }
        }

        #endregion

        #region Methods

        public void InitControl(List<UploadDataInfo> dataInfos)
        {

            this.SuspendLayoutDescendant();
            try
            {
                // An empty list leaves the existing children, including the no-data label,
                // untouched; a non-empty list removes that label along with any earlier items.
                if (dataInfos.Count > 0)
                {
                    this.grpTargetData.Controls.Clear();
                    this.items.Clear();
                    // Height starts from the group box plus the control's vertical padding and
                    // grows by each item's height, so the final Size fits all rows.
                    int y = this.grpTargetData.Height + this.Padding.Top + this.Padding.Bottom;

                    DataUploadItem item;

                    // データ情報ごとにコントロールを生成して配置
                    foreach (var dataInfo in dataInfos)
                    {
                        item = new DataUploadItem();

                        item.ID = dataInfo.ID;
                        item.DataName = dataInfo.DataName;

                        item.Dock = DockStyle.Top;

                        item.FilePath = dataInfo.FilePath;

                        item.Checked = dataInfo.IsSelected;

                        // FilePath変更イベントを登録
                        item.FilePathChanged += new System.EventHandler<EventArgs>(item_FilePathChanged);

                        // ファイルIDに対する拡張子確認用（FileSelectorControlの設定用）
                        string preExt = "bin";
                        // Example: ID 16 gives filter *.binfw and default extension binfw, while
                        // an ID missing from the table gives *.bin and bin.
                        if (this.extTable.ContainsKey(item.ID))
                        {
                            preExt = this.extTable[item.ID];
                        }

                        string filter = "*." + preExt;

                        item.Selecter.Filters.Add(new KeyValuePair<string, string>(filter, item.DataName));
                        item.Selecter.DefaultExt = preExt;

                        y += item.Height;
                        this.items.Add(item);

                        this.grpTargetData.Controls.Add(item);
                        // Top-docked controls brought to the front are docked after the earlier
                        // ones, so each new item lands below the previous one and rows follow the
                        // input order.
                        item.BringToFront();
                    }

                    this.Size = new Size(this.Width, y);
                }
            }
            finally
            {
                this.ResumeLayoutDescendant();
            }
        }

        /// <summary>
        /// Returns false as soon as a checked item has a missing file, or when no item is checked;
        /// e.g. three items with one checked and present gives true.
        /// </summary>
        public bool ValidateDataUploadItems()
        {
            // 選択項目がない、または選択項目のファイルが存在しない場合はfalseを返す
            int count = 0;
            foreach (DataUploadItem item in items)
            {
                if (item.Checked)
                {
                    if (item.IsError)
                    {
                        // ファイルが存在しない項目がある
                        return false;
                    }
                    count++;
                }
            }

            if (count == 0)
            {
                // すべてがチェックなし
                return false;
            }
            return true;
        }
        /// <summary>
        /// ファイル種毎に違う拡張子の値入っているかのチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_FilePathChanged(object sender, EventArgs e)
        {

            DataUploadItem item = sender as DataUploadItem;
            if (item != null)
            {

                // 拡張子の確認
                bool isError = false;

                // 拡張子確認用
                string ext = Path.GetExtension(item.FilePath);
                // The expected extension includes the leading dot to match Path.GetExtension; the
                // comparison is case-sensitive, so a .BINFW file is rejected for ID 16.
                string preExt = ".bin";
                if (this.extTable.ContainsKey(item.ID))
                {
                    preExt = "." + this.extTable[item.ID];
                }

                // Contents are checked only when the extension has passed and a delegate is set;
                // the delegate gets the item ID and path and returns true for valid contents.
                isError = !ext.Equals(preExt);

                // ファイルチェッカーが設定されている場合のみ呼び出し
                if (!isError && this.CheckFileContents != null)
                {
                    // ファイル内容のチェック呼び出し
                    isError = !this.CheckFileContents(item.ID, item.FilePath);
                }

                if (isError)
                {
                    // 拡張子エラー発生した場合は、パスをクリアしてメッセージを表示
                    item.FilePathChanged -= new System.EventHandler<EventArgs>(item_FilePathChanged);
                    // The handler is detached while clearing so that, if the selector reports this
                    // change, the empty path (whose extension is empty and never equals the
                    // expected one) does not re-enter here and show a second message.
                    item.FilePath = string.Empty;
                    item.FilePathChanged += new System.EventHandler<EventArgs>(item_FilePathChanged);

                    MessageBox.Show(
                        this,
                        Properties.Resources.Msg_ErrSelectedFile,
                        this.Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        /// <summary>
        /// ファイルの内容をチェックするデリゲートです。
        /// </summary>
        /// <param name="fileId">ファイルID</param>
        /// <param name="path">ファイルパス</param>
        /// <returns>内容が正しい場合はtrue</returns>
        public delegate bool CheckFileContentsFunc(int fileId, string path);

    }
}
