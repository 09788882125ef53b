/*
 * Runs the compare-file tab of a system analysis screen: a grid of measurement rows backed by a
 * typed DataTable, a SortedDictionary of FileManager objects keyed by the same Index as those
 * rows, a foreground selector combo box and an overlap check box, all kept in step with the
 * container's graph. Index 0 is reserved for online data set through SetOnlineData. Files take
 * indexes from 1 upward and the newest is always at 1, so adding a file shifts older entries up
 * and deleting one shifts later entries down, in the table and the dictionary alike. InitControls
 * has to run before any data-loading call, because it creates the table, dictionary and selector
 * list and wires every handler. In single mode only one row is Visible and it follows the
 * selector; in overlap mode every row is made Visible and the selector picks the graph drawn in
 * front. Changes to a row's Visible column reach the graph through the table's ColumnChanged
 * handler, so bulk loads detach that handler first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS06300.Common;
using CalvaVik.SetupSystem.SS06300.Graph;
using CalvaVik.SetupSystem.SS06300.Properties;

namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    /// <summary>
    /// System-analysis―比較ファイルタブ.
    /// </summary>
    public partial class TabCompareFile : UserControlWithContainer
    {
        /// <summary>
        /// Lowest Index a file row can take. Index 0 belongs to the online row, so the shift loops
        /// and the graph rebuild test against this value to leave that row alone.
        /// </summary>
        private const int MIN_FILE_INDEX = 1;
        /// <summary>
        /// Cap on loaded files. When cntReadFile reaches it, adding a file first drops the row and
        /// dictionary entry at this Index, which is the oldest file because new files always enter
        /// at Index 1.
        /// </summary>
        private const int MAX_FILE_NUM = 15;

        /// <summary>
        /// 比較ファイルの計測情報.
        /// </summary>
        private DSSysanaInfo.TBL_CompareInfoDataTable compareInfoTable;

        /// <summary>
        /// 比較ファイル群.
        /// </summary>
        private SortedDictionary<int, FileManager> dicFileManagers;
        
        /// <summary>
        /// "前面に出すグラフの選択肢"の項目群.
        /// </summary>
        private BindingList<WaveItem> waveItems;

        /// <summary>
        /// 計測種別.
        /// </summary>
        private SysAna.MeasType measType = SysAna.MeasType.None;

        /// <summary>
        /// 選択アンプID.
        /// </summary>
        private string ampID;

        /// <summary>
        /// Row-Menu抑止フラグ.<br/>
        /// CellMenuシーケンスを抑止.
        /// </summary>
        private bool isMenuCanceled;

        /// <summary>
        /// オンラインデータ読み込みフラグ.
        /// </summary>
        private bool hasOnlineData;

        /// <summary>
        /// 取込済みファイル件数.
        /// </summary>
        private int cntReadFile;

        /// <summary>
        /// 前面表示波形の動向監視用変数.
        /// </summary>
        private int oldForemostGraph;


        /// <summary>
        /// Instance.<br/>
        /// Create controls.
        /// </summary>
        public TabCompareFile()
        {
            // Builds the designer controls only. The data table, dictionary and bindings stay null
            // until InitControls runs.
            this.InitializeComponent();
        }

        /// <summary>
        /// Bind model container.
        /// </summary>
        /// <param name="inst">container</param>
        public override void SetContainerInstance(ContainerSystemAnalysis inst)
        {
            // The base call runs first because it stores the container that the next line uses.
            base.SetContainerInstance(inst);
            // Registers this tab with the container so the container can call back into it.
            this.container.NotifyReferenceTabCompareFile(this);
        }

        /// <summary>
        /// Selected foreground graph event.
        /// </summary>
        public event EventHandler ForegroundSelectedChanged;

        #region Side Effect Member

        #region Accessor

        /// <summary>
        /// 要素枠の初期化.
        /// </summary>
        public void InitControls()
        {
            // Each call creates a fresh table, dictionary and selector list, so calling
            // InitControls again drops any earlier data. The grid and combo box are rebound to
            // these new objects below.
            this.compareInfoTable = new DSSysanaInfo.TBL_CompareInfoDataTable();
            this.dicFileManagers = new SortedDictionary<int, FileManager>();
            this.waveItems = new BindingList<WaveItem>();
            
            // None means nothing is loaded. While it holds, updateButtonEnabled and
            // contextMenu_Opening disable Add and Delete.
            this.measType = SysAna.MeasType.None;

            this.isMenuCanceled = false;
            this.hasOnlineData = false;
            this.cntReadFile = 0;

            // Configure data binding.
            #region Bind Method - Event
            this.dMeasureDataList.AutoGenerateColumns = false;
            // Columns are bound through property expressions on TBL_CompareInfoRow rather than
            // through string literals. AutoGenerateColumns is off, so no extra columns appear.
            this.dMeasureDataList_VisibleColumn.DataPropertyName = CommonUtil.GetPropertyName<DSSysanaInfo.TBL_CompareInfoRow>(info => info.Visible);
            this.dMeasureDataList_NoColumn.DataPropertyName = CommonUtil.GetPropertyName<DSSysanaInfo.TBL_CompareInfoRow>(info => info.Index);
            this.dMeasureDataList_FileColumn.DataPropertyName = CommonUtil.GetPropertyName<DSSysanaInfo.TBL_CompareInfoRow>(info => info.FileName);
            this.dMeasureDataList_PathColumn.DataPropertyName = CommonUtil.GetPropertyName<DSSysanaInfo.TBL_CompareInfoRow>(info => info.FilePath);
            this.dMeasureDataList_DateColumn.DataPropertyName = CommonUtil.GetPropertyName<DSSysanaInfo.TBL_CompareInfoRow>(info => info.Date);
            this.dMeasureDataList_CtrlNumColumn.DataPropertyName = CommonUtil.GetPropertyName<DSSysanaInfo.TBL_CompareInfoRow>(info => info.CtrlNumber);
            this.dMeasureDataList_CommentColumn.DataPropertyName = CommonUtil.GetPropertyName<DSSysanaInfo.TBL_CompareInfoRow>(info => info.Comment);
            
            // The grid shows the table through a DataView. Later code reaches the typed row
            // through DataRowView.Row.
            this.dMeasureDataList.DataSource = this.compareInfoTable;

            this.dMeasureDataList_NoColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
            // Sorting by the No column puts the online row (Index 0) at the top, followed by files
            // from newest (1) to oldest.
            this.dMeasureDataList.Sort(this.dMeasureDataList_NoColumn, ListSortDirection.Ascending);

            this.dGraphOverlap.Checked = false;

            // The combo box shows WaveItem.Display and uses WaveItem.Index, a byte, as
            // SelectedValue. Readers convert it with Convert.ToInt32.
            this.dForegroundSelector.DisplayMember = CommonUtil.GetPropertyName<WaveItem>(item => item.Display);
            this.dForegroundSelector.ValueMember = CommonUtil.GetPropertyName<WaveItem>(item => item.Index);
            this.dForegroundSelector.DataSource = this.waveItems;
            #endregion
            #region Event Regist - Control
            // Each handler is removed before it is added, so a repeated InitControls call does not
            // attach it twice. Removing a handler that is not attached has no effect.
            this.dMeasureDataList.CurrentCellDirtyStateChanged -= new EventHandler(this.dMeasureDataList_CurrentCellDirtyStateChanged);
            this.dMeasureDataList.CurrentCellDirtyStateChanged += new EventHandler(this.dMeasureDataList_CurrentCellDirtyStateChanged);

            this.dMeasureDataList.MouseDown -= new MouseEventHandler(this.dMeasureDataList_MouseDown);
            this.dMeasureDataList.MouseDown += new MouseEventHandler(this.dMeasureDataList_MouseDown);

            this.dMeasureDataList.CellDoubleClick -= new DataGridViewCellEventHandler(this.dMeasureDataList_CellDoubleClick);
            this.dMeasureDataList.CellDoubleClick += new DataGridViewCellEventHandler(this.dMeasureDataList_CellDoubleClick);

            this.dMeasureDataList.RowEnter -= new DataGridViewCellEventHandler(this.dMeasureDataList_RowEnter);
            this.dMeasureDataList.RowEnter += new DataGridViewCellEventHandler(this.dMeasureDataList_RowEnter);

            this.dMeasureDataList.CellFormatting -= new DataGridViewCellFormattingEventHandler(this.dMeasureDataList_CellFormatting);
            this.dMeasureDataList.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dMeasureDataList_CellFormatting);

            this.contextMenu.Opening -= new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);

            this.contextMenu_Show.Click -= new EventHandler(this.contextMenu_Show_Click);
            this.contextMenu_Show.Click += new EventHandler(this.contextMenu_Show_Click);

            this.contextMenu_Hide.Click -= new EventHandler(this.contextMenu_Hide_Click);
            this.contextMenu_Hide.Click += new EventHandler(this.contextMenu_Hide_Click);

            this.contextMenu_AddFile.Click -= new EventHandler(this.contextMenu_AddFile_Click);
            this.contextMenu_AddFile.Click += new EventHandler(this.contextMenu_AddFile_Click);

            this.contextMenu_DelFile.Click -= new EventHandler(this.contextMenu_DelFile_Click);
            this.contextMenu_DelFile.Click += new EventHandler(this.contextMenu_DelFile_Click);

            this.dAddButton.Click -= new EventHandler(this.dAddButton_Click);
            this.dAddButton.Click += new EventHandler(this.dAddButton_Click);

            this.dDeleteButton.Click -= new EventHandler(this.dDeleteButton_Click);
            this.dDeleteButton.Click += new EventHandler(this.dDeleteButton_Click);

            // The loaders detach this handler during bulk changes, so setting Visible on new rows
            // does not drive the graph or the selector mid-load.
            this.compareInfoTable.ColumnChanged -=new DataColumnChangeEventHandler(compareInfoTable_ColumnChanged);
            this.compareInfoTable.ColumnChanged += new DataColumnChangeEventHandler(compareInfoTable_ColumnChanged);

            this.dGraphOverlap.CheckedChanged -= new EventHandler(this.dGraphOverlap_CheckedChanged);
            this.dGraphOverlap.CheckedChanged += new EventHandler(this.dGraphOverlap_CheckedChanged);

            this.dForegroundSelector.SelectedValueChanged -= new EventHandler(this.dForegroundSelector_SelectedValueChanged);
            this.dForegroundSelector.SelectedValueChanged += new EventHandler(this.dForegroundSelector_SelectedValueChanged);
            #endregion

            // With an empty table, the selector is left without items and disabled. With measType
            // None, both buttons are disabled.
            this.updateForegroundSelector();

            this.updateButtonEnabled();
        }

        /// <summary>
        /// オンラインデータの設定.
        /// </summary>
        /// <param name="fileMng"></param>
        public void SetOnlineData(FileManager fileMng)
        {
            // The internal setter replaces every row with the online row. The selector and buttons
            // are refreshed afterwards so they see the new rows and counters.
            this.setOnlineData(fileMng);
            this.updateForegroundSelector();
            this.updateButtonEnabled();
        }

        /// <summary>
        /// オフラインデータの設定.
        /// </summary>
        /// <param name="fileMng"></param>
        /// <param name="path"></param>
        public void SetFileData(FileManager fileMng, string path)
        {
            // Starts a fresh list holding only this file, at Index 1, with no online data.
            this.setOfflineData(fileMng, path);
            this.updateForegroundSelector();
            this.updateButtonEnabled();
        }

        /// <summary>
        /// 要素枠の表示を初期状態に戻す.<br />
        /// 保持している情報は削除される.
        /// </summary>
        public void InitDisplayed()
        {
            try {
                // BeginLoadData suspends notifications while the rows are cleared. EndLoadData in
                // the finally block restores them even if Clear throws.
                this.compareInfoTable.BeginLoadData();
                this.compareInfoTable.Clear();
            }
            finally {
                this.compareInfoTable.EndLoadData();
            }

            // 比較ファイル群の破棄.
            this.dicFileManagers.Clear();
            
            // Resetting to None keeps Add and Delete disabled until new data is set.
            this.measType = SysAna.MeasType.None;

            this.hasOnlineData = false;
            this.cntReadFile = 0;
            this.ampID = string.Empty;
            
            // If the box was checked, unchecking it raises CheckedChanged. That handler then runs
            // single-mode selection against the already emptied table, so it changes no rows.
            this.dGraphOverlap.Checked = false;

            this.updateForegroundSelector();
            this.updateButtonEnabled();
        }

        /// <summary>
        /// 前面表示中の計測データを取得.
        /// </summary>
        /// <returns>前面表示中の計測データ. 取込済みファイルが無い時はnullを返却.</returns>
        public FileManager GetForeGroundData()
        {
            // -1 is only a placeholder. The result stays null when no selector item is selected,
            // which is the case when no rows are loaded.
            int selectedNo = -1;
            FileManager result = null;

            if (this.dForegroundSelector.SelectedValue != null) {
                selectedNo = Convert.ToInt32(this.dForegroundSelector.SelectedValue);
                // Selector values come from the row Indexes, and the dictionary uses the same
                // keys, so the selected value looks up the matching FileManager directly.
                result = this.dicFileManagers[selectedNo];
            }

            return result;
        }
        /// <summary>
        /// 比較ファイルでのコメント修正通知.
        /// </summary>
        /// <param name="comment"></param>
        /// <param name="ctrlNo"></param>
        public void UpdateComment(string comment, string ctrlNo)
        {
            // This applies only to the online row. It needs online data to be loaded and the
            // selector to point at Index 0.
            if (this.hasOnlineData && this.dForegroundSelector.SelectedValue != null) {
                int selectedNo = Convert.ToInt32(this.dForegroundSelector.SelectedValue);
                if (selectedNo == 0) {
                    // The Index 0 row is the online row. The grid picks up the new comment and
                    // control number through its binding.
                    DSSysanaInfo.TBL_CompareInfoRow driftedRow = this.compareInfoTable.SelectRow(0);
                    driftedRow.Comment = comment;
                    driftedRow.CtrlNumber = ctrlNo;
                }
            }
        }

        /// <summary>
        /// 外部(大グラフ)からの追加.
        /// </summary>
        /// <param name="path">windowフロントの周波数応答結果ファイル</param>
        public void AddFreqReqResultFile(string path)
        {
            // Skips the amp ID and measurement type check that the dialog path runs, so the file
            // is added without that comparison.
            this.addSysanaFile(path, false);
        }

        /// <summary>
        /// オーバーレイ表示への切り替えを要求.
        /// </summary>
        public void SetWaveOverlap()
        {
            // Setting Checked raises CheckedChanged when the value changes. That handler makes
            // every row Visible and enables the selector if it has two or more items.
            this.dGraphOverlap.Checked = true;
        }
        #endregion


        #region Model - Event

        // Loadイベント実行完了時に呼び出し.
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.BelongControlDesignMode();
        }

        #endregion

        #region Control - Event

        private void dMeasureDataList_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            // Guards the empty grid, where there is no current cell to test.
            if (this.dMeasureDataList.Rows.Count <= 0) { return; }

            // A check box cell otherwise holds its value as a pending edit until the cell loses
            // focus. Committing here pushes the new Visible value into the table at once, which
            // fires compareInfoTable_ColumnChanged and updates the graph.
            if (this.dMeasureDataList.IsCurrentCellDirty && (this.dMeasureDataList.CurrentCell.ColumnIndex == this.dMeasureDataList_VisibleColumn.Index)) {

                this.dMeasureDataList.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// 右クリックされた行を選択する.
        /// </summary>
        private void dMeasureDataList_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click on a cell first moves the current cell there, so the context menu's
            // Show, Hide and Delete actions act on the clicked row and not on the previously
            // selected one.
            if (e.Button == MouseButtons.Right) {
                DataGridView.HitTestInfo info = this.dMeasureDataList.HitTest(e.X, e.Y);
                if (info.Type == DataGridViewHitTestType.Cell) {
                    this.dMeasureDataList.CurrentCell = this.dMeasureDataList[info.ColumnIndex, info.RowIndex];
                }
                else {
                    // A right-click outside any cell, such as on a header or an empty area, sets
                    // this flag. The next contextMenu_Opening then cancels the menu once and
                    // clears the flag.
                    this.isMenuCanceled = true;
                }
            }
        }

        private void dMeasureDataList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks arrive with negative indexes and are ignored.
            if (this.dMeasureDataList.Rows.Count <= 0 || e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

            // Double-clicks on the check box column are left to toggle visibility. A double-click
            // anywhere else makes the row the foreground selection.
            if (e.ColumnIndex != this.dMeasureDataList_VisibleColumn.Index) {
                DataRowView view = this.dMeasureDataList.Rows[e.RowIndex].DataBoundItem as DataRowView;
                DSSysanaInfo.TBL_CompareInfoRow row = view.Row as DSSysanaInfo.TBL_CompareInfoRow;
                if (row != null) {
                    // The cast to byte makes the boxed value match WaveItem.Index, the combo box's
                    // value member. Indexes stay within 0 to MAX_FILE_NUM, so they fit in a byte.
                    this.selectFrontDataValue((byte)row.Index);
                }
            }
        }

        private void dMeasureDataList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dMeasureDataList.Rows.Count <= 0 || e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

            // Posted with BeginInvoke so the button state is worked out after the grid finishes
            // entering the row, when SelectedRows reflects the entered row.
            this.BeginInvoke(new MethodInvoker(this.updateButtonEnabled));
        }

        /// <summary>
        /// セルの書式設定(基準行マーク描画).
        /// </summary>
        private void dMeasureDataList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells are skipped.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) { return; }

            // Only the No column is restyled.
            if (e.ColumnIndex == this.dMeasureDataList_NoColumn.Index) {
                DataRowView view = this.dMeasureDataList.Rows[e.RowIndex].DataBoundItem as DataRowView;
                if (view != null) {
                    DSSysanaInfo.TBL_CompareInfoRow row = view.Row as DSSysanaInfo.TBL_CompareInfoRow;
                    // The Index 0 row, the online reference data, shows a light green marker
                    // character in place of its number. Other rows keep their numeric Index.
                    if ((row != null) && (row.Index == 0)) {
                        e.CellStyle.ForeColor = Color.LightGreen;
                        e.Value = Convert.ToChar(9679).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 右クリックメニューの開閉時に"表示"/"非表示"の切り替えを行う.
        /// </summary>
        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            if (this.isMenuCanceled) {
                // The menu is cancelled only once. Clearing the flag here lets the next
                // right-click on a cell open the menu normally.
                e.Cancel = true;
                this.isMenuCanceled = false;
                return;
            }

            if (this.dMeasureDataList == null) {
                e.Cancel = true;
                return;
            }

            // Relies on CurrentRow, which dMeasureDataList_MouseDown has already moved to the
            // right-clicked row.
            DataRowView viewRow = (DataRowView)dMeasureDataList.Rows[this.dMeasureDataList.CurrentRow.Index].DataBoundItem;
            DSSysanaInfo.TBL_CompareInfoRow hitRow = (DSSysanaInfo.TBL_CompareInfoRow)viewRow.Row;

            // Index 0 is the online row. It can be shown or hidden but is never offered for
            // deletion.
            bool isSrcAxis = (hitRow.Index == 0) ? true : false;

            // Exactly one of Show and Hide is visible, offering the opposite of the row's current
            // state.
            contextMenu_Show.Visible = !hitRow.Visible;
            contextMenu_Hide.Visible = hitRow.Visible;

            // With a measurement type set, Add is always available. Delete depends on the row
            // counts below.
            if (this.measType != SysAna.MeasType.None) {
                this.contextMenu_AddFile.Enabled = true;

                // Delete needs at least two rows, or online data plus at least one row, and never
                // applies to the online row. Example: a single offline file gives Count 1 with no
                // online data, so Delete stays disabled.
                bool enableDelete = ((2 <= this.compareInfoTable.Count) || ((this.hasOnlineData == true) && (1 <= this.compareInfoTable.Count))) && !isSrcAxis;
                this.contextMenu_DelFile.Enabled = enableDelete;
            }
            else {
                this.contextMenu_DelFile.Enabled = false;
                this.contextMenu_AddFile.Enabled = false;
            }
        }

        private void contextMenu_Show_Click(object sender, EventArgs e)
        {
            DataRowView viewRow = (DataRowView)dMeasureDataList.Rows[this.dMeasureDataList.CurrentRow.Index].DataBoundItem;
            DSSysanaInfo.TBL_CompareInfoRow hitRow = (DSSysanaInfo.TBL_CompareInfoRow)viewRow.Row;
            // Setting Visible fires compareInfoTable_ColumnChanged, which updates the graph. In
            // single mode it also brings this row to the front and hides the other rows.
            hitRow.Visible = true;
        }

        private void contextMenu_Hide_Click(object sender, EventArgs e)
        {
            DataRowView viewRow = (DataRowView)dMeasureDataList.Rows[this.dMeasureDataList.CurrentRow.Index].DataBoundItem;
            DSSysanaInfo.TBL_CompareInfoRow hitRow = (DSSysanaInfo.TBL_CompareInfoRow)viewRow.Row;
            // Hides this row's graph. Unlike Show, this leaves every other row unchanged.
            hitRow.Visible = false;
        }

        /// <summary>
        /// ファイル追加.
        /// </summary>
        private void contextMenu_AddFile_Click(object sender, EventArgs e)
        {
            // Opens a file dialog, validates the chosen file against the loaded data and inserts
            // it at Index 1.
            this.addSysanaFile();
        }

        /// <summary>
        /// ファイル削除.
        /// </summary>
        private void contextMenu_DelFile_Click(object sender, EventArgs e)
        {
            // Removes the first selected row and renumbers the rows after it.
            this.delSysanaFile();
        }

        /// <summary>
        /// ファイル追加ボタン押下
        /// </summary>
        private void dAddButton_Click(object sender, System.EventArgs e)
        {
            // Takes the same path as the context menu's Add File item.
            this.addSysanaFile();
        }

        /// <summary>
        /// ファイル削除ボタン押下
        /// </summary>
        private void dDeleteButton_Click(object sender, System.EventArgs e)
        {
            // Takes the same path as the context menu's Delete File item. The button's enabled
            // state comes from updateButtonEnabled.
            this.delSysanaFile();
        }

        /// <summary>
        /// カラム変更イベント.
        /// </summary>
        private void compareInfoTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Only the Visible column is handled. Index changes made while renumbering rows pass
            // through here with no effect.
            if (e.Column == this.compareInfoTable.VisibleColumn) {

                DSSysanaInfo.TBL_CompareInfoRow row = (DSSysanaInfo.TBL_CompareInfoRow)e.Row;
                // Graph visibility follows every Visible change. This includes changes made by
                // updateVisibleOtherData and selectSingleMeasInfo, which also call SetVisibleGraph
                // themselves.
                this.container.dGraph.SetVisibleGraph(row.Index, row.Visible);

                // CheckedならRowは全件Visible=Trueで固定.
                // 単独表示で表示にした時 -> その波形をフロントへ、他は非表示.
                if (row.Visible && !this.dGraphOverlap.Checked) {
                    // In single mode, showing a row makes it the foreground selection and hides
                    // all others. The nested Visible=false changes re-enter this handler but stop
                    // after SetVisibleGraph, because those rows are no longer Visible.
                    this.selectFrontDataValue((byte)row.Index);
                    this.updateVisibleOtherData(false, row.Index);
                }
            }
        }

        private void dGraphOverlap_CheckedChanged(object sender, EventArgs e)
        {
            // The selector is usable only in overlap mode and only with at least two items, since
            // a single graph has nothing to bring forward.
            this.dForegroundSelector.Enabled = this.dGraphOverlap.Checked && !(2 > this.dForegroundSelector.Items.Count);

            // OverlapならRowは全件Visible=Trueで固定.
            if (this.dGraphOverlap.Checked) {
                // -1 matches no row Index, so every row, the online row included, is set Visible.
                this.updateVisibleOtherData(true, -1);
            }
            else {
                // Leaving overlap mode keeps only the selected graph Visible. With nothing
                // selected, -1 hides every row.
                int showIndex = -1;
                if (this.dForegroundSelector.SelectedValue != null) {
                    showIndex = Convert.ToInt32(this.dForegroundSelector.SelectedValue);
                }
                this.selectSingleMeasInfo(showIndex);
            }
        }

        private void dForegroundSelector_SelectedValueChanged(object sender, EventArgs e)
        {
            // Selector changes, whether made by the user or by selectFrontDataValue, reach the
            // graph through this call.
            this.syncSelectedFrontData();
        }
        #endregion

        #endregion     


        #region Inner Member

        /// <summary>
        /// [前面に出すグラフの選択肢]情報の更新.
        /// </summary>
        private void updateForegroundSelector()
        {
            // Items are rebuilt first, so the sync below reads a SelectedValue that exists in the
            // new list.
            this.remakeSelectorItems();
            this.syncSelectedFrontData();

            // Enabled with two or more files, or with online data plus at least one file. Example:
            // the online row plus one file gives cntReadFile 1 and hasOnlineData true, so the
            // selector is enabled. One offline file gives 1 and false, so it is disabled.
            bool enableForeground = (2 <= this.cntReadFile) || (this.hasOnlineData && !(1 > this.cntReadFile));
            // Even when enough graphs exist, the selector stays disabled in single mode. There,
            // the grid's Visible check boxes and double-clicks choose the shown graph.
            this.dForegroundSelector.Enabled = this.dGraphOverlap.Checked ? enableForeground : false;
        }

        /// <summary>
        /// ボタン【Add｜Del】の利用制限.
        /// </summary>
        private void updateButtonEnabled()
        {
            if (this.measType != SysAna.MeasType.None) {
                // Uses the same count rule as the selector: two files, or online data plus at
                // least one file.
                bool enableDelete = (2 <= this.cntReadFile) || (this.hasOnlineData && !(1 > this.cntReadFile));

                bool isSource = false;
                if (this.dMeasureDataList.SelectedRows != null && 0 < this.dMeasureDataList.SelectedRows.Count) {
                    // Any exception while reading the selected row's bound item counts as "not the
                    // online row". The count rule alone then decides the Delete state.
                    try {
                        int srcRowIndex = this.dMeasureDataList.SelectedRows[0].Index;
                        DataRowView viewRow = (DataRowView)dMeasureDataList.Rows[srcRowIndex].DataBoundItem;
                        DSSysanaInfo.TBL_CompareInfoRow hitRow = (DSSysanaInfo.TBL_CompareInfoRow)viewRow.Row;
                        isSource = (hitRow.Index == 0) ? true : false;
                    }
                    catch {
                        isSource = false;
                    }
                }
                // The online row (Index 0) can never be deleted through this button.
                this.dDeleteButton.Enabled = enableDelete && !isSource;

                // Add stays enabled whenever a measurement type is known. The MAX_FILE_NUM cap is
                // handled by dropping the oldest file, not by disabling Add.
                this.dAddButton.Enabled = true;
            }
            else {
                this.dDeleteButton.Enabled = false;
                this.dAddButton.Enabled = false;
            }
        }

        private void remakeSelectorItems()
        {
            try {
                // Suspending list-change events keeps the combo box from reacting to each Clear
                // and Add. ResetBindings in the finally block then sends a single reset, even if
                // building the items fails.
                this.waveItems.RaiseListChangedEvents = false;
                this.waveItems.Clear();

                // Deleted rows are skipped because their fields cannot be read. Ordering by Index
                // puts the online row first, followed by files from newest to oldest.
                var foreWave = from measInfo in this.compareInfoTable where (measInfo.RowState != DataRowState.Deleted) orderby measInfo.Index select measInfo;

                foreach (DSSysanaInfo.TBL_CompareInfoRow waveRow in foreWave) {
                    WaveItem item = new WaveItem();
                    if (waveRow.Index == 0) {
                        // Index 0 is labelled with the SourceAxis resource text. Files are
                        // labelled "No." plus their Index, for example "No.3".
                        item.Display = Properties.Resources.SourceAxis;
                        item.Index = 0;
                    }
                    else {
                        item.Display = "No." + waveRow.Index;
                        item.Index = (byte)waveRow.Index;
                    }
                    this.waveItems.Add(item);
                }
            }
            finally {
                this.waveItems.RaiseListChangedEvents = true;
                this.waveItems.ResetBindings();
            }
        }

        /// <summary>
        /// オンライン計測データの設定.
        /// </summary>
        /// <param name="fileMng">取込データ</param>
        private void setOnlineData(FileManager fileMng)
        {
            try {
                try {
                    // The handler is detached so setting Visible on the new row does not drive the
                    // graph. The outer finally block re-attaches it.
                    this.compareInfoTable.ColumnChanged -= new DataColumnChangeEventHandler(this.compareInfoTable_ColumnChanged);
                    this.compareInfoTable.BeginLoadData();

                    this.compareInfoTable.Clear();
                    this.dicFileManagers.Clear();

                    // The online row does not count as a read file, so cntReadFile counts only
                    // offline files from here on.
                    this.cntReadFile = 0;

                    // The amp ID and measurement type become the reference that checkLoadFile
                    // compares later files against.
                    this.ampID = fileMng.AmpID;

                    this.measType = fileMng.MeasInfo.MeasType;

                    DSSysanaInfo.TBL_CompareInfoRow addOnlineRow = this.compareInfoTable.NewTBL_CompareInfoRow();
                    // Online data always sits at Index 0. Its file name and path are the
                    // placeholder "-" because it does not come from a file.
                    addOnlineRow.Index = 0;
                    addOnlineRow.Visible = true;
                    addOnlineRow.FileName = "-";
                    addOnlineRow.FilePath = "-";
                    addOnlineRow.Date = fileMng.Date;

                    addOnlineRow.CtrlNumber = fileMng.MeasureCtrlNo;
                    addOnlineRow.Comment = fileMng.MeasureComment;

                    this.compareInfoTable.Rows.Add(addOnlineRow);
                    // The table row and the dictionary entry share key 0, which GetForeGroundData
                    // relies on when it looks up the selected Index.
                    this.dicFileManagers.Add(0, fileMng);

                    // AcceptChanges commits the row, so a later RejectChanges in addSysanaFile or
                    // delSysanaFile rolls back only as far as this state.
                    this.compareInfoTable.AcceptChanges();
                }
                catch {
                    // On any failure, everything is reset and hasOnlineData stays false. The
                    // finally block still runs before the method returns.
                    this.InitDisplayed();
                    return;
                }
            }
            finally {
                // EndLoadData and the handler re-attachment run on success and failure alike.
                this.compareInfoTable.EndLoadData();
                this.compareInfoTable.ColumnChanged += new DataColumnChangeEventHandler(this.compareInfoTable_ColumnChanged);
            }

            // Reached only after a successful load, because the catch block returns before this
            // line.
            this.hasOnlineData = true;
        }

        /// <summary>
        /// オフラインファイルデータ設定.
        /// </summary>
        /// <param name="fileMng">取込データ</param>
        /// <param name="path">ファイルパス</param>
        private void setOfflineData(FileManager fileMng, string path)
        {
            try {
                try {
                    this.compareInfoTable.ColumnChanged -= new DataColumnChangeEventHandler(this.compareInfoTable_ColumnChanged);
                    this.compareInfoTable.BeginLoadData();

                    this.compareInfoTable.Clear();
                    this.dicFileManagers.Clear();

                    // The type stays None until the row has been added. It takes the file's type
                    // only at the end of the try block.
                    this.measType = SysAna.MeasType.None;

                    this.cntReadFile = 0;

                    DSSysanaInfo.TBL_CompareInfoRow addRow = this.compareInfoTable.NewTBL_CompareInfoRow();
                    // A lone file still starts at MIN_FILE_INDEX, which leaves Index 0 free for
                    // online data.
                    addRow.Index = 1;
                    addRow.Visible = true;
                    addRow.FileName = Path.GetFileName(path);
                    addRow.FilePath = Path.GetDirectoryName(path);
                    addRow.Date = fileMng.Date;
                    addRow.CtrlNumber = fileMng.MeasureCtrlNo;
                    addRow.Comment = fileMng.MeasureComment;

                    this.compareInfoTable.Rows.Add(addRow);
                    this.dicFileManagers.Add(1, fileMng);

                    // Commits the row as the baseline for later RejectChanges rollbacks.
                    this.compareInfoTable.AcceptChanges();

                    // These become the reference values that checkLoadFile compares added files
                    // against.
                    this.ampID = fileMng.AmpID;

                    this.measType = fileMng.MeasInfo.MeasType;
                }
                catch {
                    this.InitDisplayed();
                    return;
                }
            }
            finally {
                this.compareInfoTable.EndLoadData();
                this.compareInfoTable.ColumnChanged += new DataColumnChangeEventHandler(this.compareInfoTable_ColumnChanged);
            }

            // 比較ファイルのみの表示 -> オンラインデータはFalse.
            this.hasOnlineData = false;

            // 正常に設定できたらReadFile数を更新する.
            this.cntReadFile++;
        }

        /// <summary>
        /// ファイル追加処理.
        /// </summary>
        private void addSysanaFile()
        {
            #region ファイルダイアログの設定
            // The using block disposes the dialog on every path, including cancel.
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                // 存在しないパスが指定されたときに、警告を表示する.
                dialog.CheckPathExists = true;
                // 「存在しないファイル名」が指定されたときに、警告を表示する.
                dialog.CheckFileExists = true;
                // ファイルをサーチする拡張子を制限する.
                dialog.Filter = CommonUtil.MakeFileFilter(new SystemConstant.FILE_KBN[] { SystemConstant.FILE_KBN.SystemAnalysis, default(SystemConstant.FILE_KBN) });

                // ダイアログが「OK」で無い(キャンセル)ならば、「nothing to do」.
                if (dialog.ShowDialog() != DialogResult.OK) {
                    // Cancel adds nothing and leaves the table and the graph unchanged.
                    return;
                }

                // A file chosen here is always checked against the loaded amp ID and measurement
                // type.
                this.addSysanaFile(dialog.FileName, true);
            }
            #endregion
        }

        /// <summary>
        /// ファイル追加処理.
        /// </summary>
        /// <param name="fullPath">ファイル フルパス</param>
        /// <param name="isCheck">妥当性チェック</param>
        private void addSysanaFile(string fullPath, bool isCheck)
        {
            // The path is split so the name and the directory fill separate grid columns.
            string fileName = Path.GetFileName(fullPath);
            string filePath = Path.GetDirectoryName(fullPath);
            // loadFile returns null after showing its own message when the file is missing or
            // unreadable.
            FileManager fileMng = this.loadFile(fullPath);

            // 妥当性：Pre Loading Check.
            if (isCheck) {
                // A null or mismatching file is rejected here. checkLoadFile shows the mismatch
                // message itself.
                if (this.checkLoadFile(fileMng) == false) {
                    return;
                }
            }

            // A copy of the dictionary is taken before any change. The catch block restores it,
            // together with RejectChanges on the table.
            var backMng = new SortedDictionary<int, FileManager>(this.dicFileManagers);
            try {
                try {
                    // The handler is detached so the deletes and the new row's Visible value do
                    // not reach the graph mid-update. reSetGraphData rebuilds the graph
                    // afterwards.
                    this.compareInfoTable.ColumnChanged -= new DataColumnChangeEventHandler(this.compareInfoTable_ColumnChanged);
                    this.compareInfoTable.BeginLoadData();

                    // 上限件数に達している場合は最古のファイルを削除する.
                    if (this.cntReadFile >= MAX_FILE_NUM) {
                        // With MAX_FILE_NUM files loaded, the one at Index MAX_FILE_NUM is the
                        // oldest. Example: with 15 files at 1..15, row 15 is deleted, rows 1..14
                        // shift to 2..15 below, and the new file takes 1.
                        foreach (DSSysanaInfo.TBL_CompareInfoRow info in this.compareInfoTable) {
                            if (info.Index == MAX_FILE_NUM) {
                                // Delete only marks the row. The shift loop below skips it by
                                // RowState, and AcceptChanges then removes it.
                                info.Delete();
                                // Lowered here and raised again after the add, so the count stays
                                // at MAX_FILE_NUM.
                                cntReadFile--;
                                break;
                            }
                        }
                        this.dicFileManagers.Remove(MAX_FILE_NUM);
                    }

                    // Incremental index, when adding files.
                    foreach (DSSysanaInfo.TBL_CompareInfoRow info in this.compareInfoTable) {
                        // Every live file row moves up by one to free Index 1. The online row at 0
                        // stays where it is.
                        if ((info.RowState != DataRowState.Deleted) && (info.Index >= MIN_FILE_INDEX)) {
                            info.Index++;
                        }
                    }

                    // Enumerable.Reverse buffers the entries, so the dictionary can be changed
                    // inside the loop. Going from the highest key down, each key moves into a slot
                    // already vacated. Example: keys 0,1,2,3 become 0,2,3,4 by moving 3 to 4
                    // first, then 2 to 3, then 1 to 2.
                    foreach (KeyValuePair<int, FileManager> mngPair in this.dicFileManagers.Reverse()) {
                        if (mngPair.Key >= MIN_FILE_INDEX) {
                            FileManager mng = mngPair.Value;
                            int newKey = mngPair.Key + 1;
                            // Update index in FileManager-dictionary.
                            this.dicFileManagers.Remove(mngPair.Key);
                            this.dicFileManagers.Add(newKey, mng);
                        }
                    }
                    // Add first row to top, in the compare-info table.
                    DSSysanaInfo.TBL_CompareInfoRow addRow = this.compareInfoTable.NewTBL_CompareInfoRow();
                    addRow.Index = 1;
                    // A new file is shown at once only in overlap mode. In single mode it stays
                    // hidden until it is selected.
                    addRow.Visible = (this.dGraphOverlap.Checked == true);
                    addRow.FileName = fileName;
                    addRow.FilePath = filePath;
                    addRow.Date = fileMng.Date;;
                    addRow.CtrlNumber = fileMng.MeasureCtrlNo;
                    addRow.Comment = fileMng.MeasureComment;

                    // Because the grid is sorted by No, the new row appears just below the online
                    // row, or at the top when there is none.
                    this.compareInfoTable.Rows.Add(addRow);
                    this.compareInfoTable.AcceptChanges();
                }
                catch{
                    // RejectChanges reverts the deletions and Index edits made since the last
                    // AcceptChanges. The dictionary is then rebuilt from the snapshot.
                    this.compareInfoTable.RejectChanges();
                    this.dicFileManagers = new SortedDictionary<int, FileManager>(backMng);
                    return;
                }
            }
            finally {
                // This runs even after the catch block returns, so the handler is always
                // re-attached.
                this.compareInfoTable.EndLoadData();
                this.compareInfoTable.ColumnChanged += new DataColumnChangeEventHandler(this.compareInfoTable_ColumnChanged);
            }

            // 取込済みファイル件数.
            this.cntReadFile++;

            // Key MIN_FILE_INDEX is free after the shift above, so this add does not collide.
            this.dicFileManagers.Add(MIN_FILE_INDEX, fileMng);
            
            // The graph is rebuilt before the selector refresh, so the selector's sync acts on
            // graphs that already hold the new Index layout.
            this.reSetGraphData();
            this.updateForegroundSelector();
            this.updateButtonEnabled();
            
            // Listeners are notified even if the selected Index is unchanged, because the files
            // behind the Indexes have shifted.
            if (this.ForegroundSelectedChanged != null) {
                this.ForegroundSelectedChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// ファイル削除処理.
        /// </summary>
        private void delSysanaFile()
        {
            // Takes the first selected row. Its grid position is kept so a neighbouring row can be
            // reselected afterwards.
            int rowIndex = this.dMeasureDataList.SelectedRows[0].Index;

            DataRowView viewRow = (DataRowView)dMeasureDataList.Rows[rowIndex].DataBoundItem;
            DSSysanaInfo.TBL_CompareInfoRow hitRow = (DSSysanaInfo.TBL_CompareInfoRow)viewRow.Row;
            bool hitRowVisible = hitRow.Visible;

            // Snapshot for rollback, as in addSysanaFile.
            var backMng = new SortedDictionary<int, FileManager>(this.dicFileManagers);
            try {
                try {
                    this.compareInfoTable.BeginLoadData();

                    int deleteIndex = hitRow.Index;
                    
                    // Rows.Remove drops the row outright instead of marking it deleted, so the
                    // loop below sees only live rows.
                    this.compareInfoTable.Rows.Remove(hitRow);
                    this.dicFileManagers.Remove(deleteIndex);

                    // Decrement row.
                    foreach (DSSysanaInfo.TBL_CompareInfoRow info in this.compareInfoTable) {
                        // Rows above the deleted Index move down by one to close the gap. Example:
                        // deleting 2 from 0,1,2,3 turns 3 into 2.
                        if (deleteIndex < info.Index) {
                            info.Index--;
                        }
                    }
                    // A new dictionary is built so keys can shift without colliding with entries
                    // still in the old one. Keys below the deleted Index keep their value.
                    SortedDictionary<int, FileManager> newDic = new SortedDictionary<int, FileManager>();
                    foreach (KeyValuePair<int, FileManager> mngPair in this.dicFileManagers) {
                        if (deleteIndex < mngPair.Key) {
                            FileManager mng = mngPair.Value;
                            int newKey = mngPair.Key - 1;
                            // Update index in FileManager-dictionary.
                            newDic.Add(newKey, mng);
                        }
                        else {
                            newDic.Add(mngPair.Key, mngPair.Value);
                        }
                    }
                    this.dicFileManagers = new SortedDictionary<int, FileManager>(newDic);
                    this.compareInfoTable.AcceptChanges();
                }
                catch {
                    this.compareInfoTable.RejectChanges();
                    this.dicFileManagers = new SortedDictionary<int, FileManager>(backMng);
                    return;
                }
            }
            finally {
                // Unlike addSysanaFile, ColumnChanged stays attached during deletion. The Index
                // changes pass through it unhandled.
                this.compareInfoTable.EndLoadData();
            }

            // 取込済みファイル件数.
            this.cntReadFile--;
            
            // If the last position was deleted, the selection moves to the new last row. Example:
            // with three rows and the third deleted, the selection goes to position 1.
            if (this.dMeasureDataList.Rows.Count <= rowIndex) {
                rowIndex = this.dMeasureDataList.Rows.Count - 1;
            }
            this.dMeasureDataList.Rows[rowIndex].Selected = true;

            // [可視化]
            this.reSetGraphData();
            // Same refresh order as in addSysanaFile: graph first, then selector, then buttons.
            this.updateForegroundSelector();
            this.updateButtonEnabled();

            // [Notification]比較ファイル名更新.
            if (this.ForegroundSelectedChanged != null) {
                this.ForegroundSelectedChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 読込みファイルの妥当性検査.
        /// </summary>
        /// <param name="fileMng"></param>
        /// <returns></returns>
        private bool checkLoadFile(FileManager fileMng)
        {
            // A null value comes from loadFile after it has already shown a message, so no second
            // message is shown here.
            if (fileMng == null) {
                return false;
            }

            // Added files must match the amp ID of the loaded data. The warning is captioned with
            // the top-level window's text.
            if (fileMng.AmpID != this.ampID) {
                MessageManager.Show(this, "MSG_06300_W300", this.Parent.TopLevelControl.Text);
                return false;
            }

            // Added files must also share the loaded measurement type.
            if (fileMng.MeasInfo.MeasType != this.measType) {
                MessageManager.Show(this, "MSG_06300_W301", this.Parent.TopLevelControl.Text);
                return false;
            }

            return true;
        }

        private void reSetGraphData()
        {
            // File graph data is cleared and rebuilt from the dictionary using the current keys,
            // which reflect any shift just made.
            this.container.dGraph.ClrFileGraphData();
            foreach (KeyValuePair<int, FileManager> mng in this.dicFileManagers) {
                // Only keys from MIN_FILE_INDEX up are re-added. The online entry at 0 is not
                // passed to AddGraphData here.
                if (mng.Key >= MIN_FILE_INDEX) {
                    DSSysanaInfo.TBL_CompareInfoRow row = this.compareInfoTable.SelectRow(mng.Key);
                    // Each file's graph keeps the Visible state of its row, looked up by the same
                    // Index.
                    this.container.dGraph.AddGraphData(mng.Key, row.Visible, mng.Value.MeasInfo.ResultData);
                }
            }
        }

        /// <summary>
        /// Sys-Ana情報を取込む.
        /// </summary>
        /// <param name="filePath">Sys-Ana情報ファイル名</param>
        /// <returns>取込んだファイルデータ管理クラス</returns>
        private FileManager loadFile(string filePath)
        {
            // A null or empty path gives null without showing a message.
            if (string.IsNullOrEmpty(filePath)) {
                return null;
            }
            FileManager measData = new FileManager();

            try {
                // 時間のかかる処理なので、カーソルを砂時計にしておく
                this.Cursor = Cursors.WaitCursor;

                // Checked inside the try block, so the finally block restores the cursor on this
                // early return as well.
                if (!File.Exists(filePath)) {
                    // W039	File not found. {0}
                    MessageManager.Show("MSG_W039", this.Parent.TopLevelControl.Text, new string[] { filePath });
                    return null;
                }

                try {
                    // A SetupApplicationException's message is shown as it stands. Any other
                    // exception is logged and replaced by a generic read-failure message. Both
                    // cases return null.
                    measData.ReadFileInfo(filePath);
                }
                catch (SetupApplicationException ex) {
                    // Message: Cannot read file. File is unreadable or extension of file is not correct.
                    MessageManager.Show(ex.Message, this.Parent.TopLevelControl.Text, MessageManager.MessageType.Warning);
                    return null;
                }
                catch (Exception ex) {
                    LogManager.WriteErrorLog(ex);
                    MessageManager.Show("MSG_W030", this.Parent.TopLevelControl.Text); // Message: Cannot read file.
                    return null;
                }
            }
            finally {
                // カーソルを戻す
                this.Cursor = Cursors.Default;
            }

            // Reached only when ReadFileInfo succeeded.
            return measData;
        }

        /// <summary>
        /// 他の計測データの表示状態を更新.
        /// </summary>
        /// <param name="visible">true:表示</param>
        /// <param name="tgtIndex">指定行だけ対象外にしたい(-1を指定すると更新対象行無し)</param>
        private void updateVisibleOtherData(bool visible, int tgtIndex)
        {
            // Suspend and Resume bracket the batch of visibility changes. Resume runs in the
            // finally block even if a change throws.
            GraphSystemAnalysis graph = container.dGraph;
            try {
                graph.Suspend();
                foreach (DSSysanaInfo.TBL_CompareInfoRow row in this.compareInfoTable) {
                    // Every row except tgtIndex is set. Passing -1 skips none, since Indexes are 0
                    // or more.
                    if (row.Index != tgtIndex) {
                        // This also re-enters compareInfoTable_ColumnChanged. Callers pass true
                        // only in overlap mode, where that handler does not change the selection.
                        row.Visible = visible;
                        graph.SetVisibleGraph(row.Index, visible);
                    }
                }
            }
            finally {
                graph.Resume();
            }
        }

        /// <summary>
        /// [前面に出すグラフの選択肢] <=> グラフ表示(前面波形情報).<br/>
        /// 片側が更新されたら、もう片方を表示に反映.
        /// </summary>
        private void syncSelectedFrontData()
        {
            // Comboboxの選択値と前回の"ForemostGraph"を比較して、変更されていればグラフに反映する.
            // ※片方もnullならば、整合を合わせて終了.
            if (this.dForegroundSelector.SelectedValue == null) {
                // With no selection in single mode, every row is hidden, so nothing is drawn.
                if (!this.dGraphOverlap.Checked) {
                    this.selectSingleMeasInfo(-1);
                }
                return;
            }

            try {
                this.Cursor = Cursors.WaitCursor;

                // oldForemostGraph starts at 0 and InitDisplayed does not reset it. It holds the
                // last Index pushed to the graph.
                int inputIndex = Convert.ToInt32(this.dForegroundSelector.SelectedValue);
                // Only a change of Index moves the graph's foreground and raises
                // ForegroundSelectedChanged. Selecting the same Index in single mode just
                // re-applies the single-row visibility.
                if (this.oldForemostGraph != inputIndex) {
                    // Graph remaks.
                    this.oldForemostGraph = inputIndex;
                    this.container.dGraph.ForemostGraph = inputIndex;
                    if (!this.dGraphOverlap.Checked) {
                        // Reads back the graph's ForemostGraph, which was just set to inputIndex.
                        this.selectSingleMeasInfo(this.container.dGraph.ForemostGraph);
                    }

                    if (this.ForegroundSelectedChanged != null) {
                        this.ForegroundSelectedChanged(this, new EventArgs());
                    }
                }
                else {
                    if (!this.dGraphOverlap.Checked) {
                        this.selectSingleMeasInfo(inputIndex);
                    }
                }
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Single表示の際の波形情報選択(It automatically selects the other paragraphs information of the diagram changed).
        /// </summary>
        /// <param name="showIndex">表示対象のIndex</param>
        private void selectSingleMeasInfo(int showIndex)
        {
            GraphSystemAnalysis graph = container.dGraph;
            try {
                graph.Suspend();
                foreach (DSSysanaInfo.TBL_CompareInfoRow row in this.compareInfoTable) {
                    // Exactly the row whose Index equals showIndex becomes Visible, and -1 hides
                    // every row. Each change also re-enters compareInfoTable_ColumnChanged, which
                    // in single mode makes the shown row the foreground selection.
                    row.Visible = (row.Index == showIndex) ? true : false;
                    graph.SetVisibleGraph(row.Index, row.Visible);
                }
            }
            finally {
                graph.Resume();
            }
        }

        /// <summary>
        /// 前面に来る測定データをComboboxから選択する.
        /// </summary>
        /// <param name="indexNo">対象情報Indexi</param>
        private void selectFrontDataValue(byte indexNo)
        {
            // The value must be a byte to match WaveItem.Index. When it differs from the current
            // value, the combo box raises SelectedValueChanged, which runs syncSelectedFrontData.
            this.dForegroundSelector.SelectedValue = indexNo;
        }


        #endregion


        /// <summary>
        /// [前面に出すグラフの選択肢]の選択項目.<br/>
        /// WaveIndex，表示名
        /// </summary>
        private struct WaveItem
        {
            /// <summary>
            /// Text shown in the selector: the SourceAxis resource text for Index 0, otherwise
            /// "No." followed by the Index.
            /// </summary>
            public string Display { get; set; }
            /// <summary>
            /// Row Index of the graph. A byte is wide enough for 0 to MAX_FILE_NUM.
            /// </summary>
            public byte Index { get; set; }
        }
    }
}
