/*
 * Shows two parameter sets side by side in two read-only grids that are both bound to one DataView
 * over the TBL_DifferentParameter table of a DSDifferentParameter. The left grid drives the
 * current row: MovePrev, MoveNext, CurrentView and CurrentRowBoundItem all read it, and a change
 * of its row index raises CurrentRowChanged. Scroll position and sort glyphs are copied from
 * whichever grid the user acts on to the other. OnLoad maps the designer's columns to table
 * fields, hooks all grid events and fills the data-type lookup that cell formatting reads.
 * Right-clicks pass through an empty internal menu whose Opening event either cancels the menu or
 * shows GridContextMenu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS00025
{
    public partial class ParameterDiffView : UserControl
    {
        /// <summary>
        /// マウスホイールスクロールの単位
        /// </summary>
        private const int MOUSEWHEEL_SCROLL_DELTA = 120;

        /// <summary>
        /// Wrapper over the left heading labels and group box, created in the constructor and
        /// handed out through LeftTargetInfo.
        /// </summary>
        private TargetInfo mLeftTargetInfo;
        /// <summary>
        /// Same wrapper for the right-hand labels, handed out through RightTargetInfo.
        /// </summary>
        private TargetInfo mRightTargetInfo;
        /// <summary>
        /// Dataset last given to DifferentParameters; null means both grids are unbound.
        /// </summary>
        private DSDifferentParameter mDiffParams;
        /// <summary>
        /// Data-type name to DataTypeBase lookup used to pick value alignment. It is null until
        /// OnLoad fills it, and CellFormatting is only hooked in OnLoad, so formatting never reads
        /// it before then.
        /// </summary>
        private Dictionary<string, DataTypeBase> mDataTypes;

        #region event member...
        /// <summary>
        /// Raised by NotifyCurrentCellChanged when the left grid's current row index changes or the
        /// left grid loses its current row; changing only the column within the same row does not
        /// raise it.
        /// </summary>
        [Category("ParameterDiffView")]
        [Description("現在行が変更された際に発生します")]
        public event EventHandler<EventArgs> CurrentRowChanged;
        #endregion
        #region member...
        /// <summary>
        /// Used in CellFormatting for the value cell of a row whose left or right update flag is
        /// set, both for normal and selected text. Default red, set in the constructor.
        /// </summary>
        [Category("ParameterDiffView")]
        [Description("変更されたパラメータの前景色(テキスト色)を設定または取得する")]
        public Color ChangedValueForeColor { get; set; }

        /// <summary>
        /// Background given to a whole row when its CommonReadOnly flag is set; this wins over
        /// NonGroupParameterBackColor when both flags are set.
        /// </summary>
        [Description("読み取り専用パラメータ行の背景色を設定または取得する")]
        [Category("ParameterDiffView")]
        public Color ReadOnlyBackColor { get; set; }

        /// <summary>
        /// Background given to a whole row when CommonNonGroup is set and CommonReadOnly is not.
        /// </summary>
        [Category("ParameterDiffView")]
        [Description("グループに属さないパラメータ行の背景色を設定または取得する")]
        public Color NonGroupParameterBackColor { get; set; }

        /// <summary>
        /// Writing through this interface changes the Text of the left labels and group box
        /// directly; there is no stored copy.
        /// </summary>
        [Description("左側比較対象の情報にアクセスするためのインスタンスを取得する")]
        [Browsable(false)]
        [Category("ParameterDiffView")]
        public ITargetInfo LeftTargetInfo { get { return mLeftTargetInfo; } }

        [Browsable(false)]
        [Category("ParameterDiffView")]
        [Description("右側比較対象の情報にアクセスするためのインスタンスを取得する")]
        public ITargetInfo RightTargetInfo { get { return mRightTargetInfo; } }

        /// <summary>
        /// Setting this rebinds both grids to one new DataView, or to null when given null, which
        /// empties both grids.
        /// </summary>
        [Description("パラメータ差異データセットを取得または設定する")]
        [Category("ParameterDiffView")]
        [DefaultValue(null)]
        [Browsable(false)]
        public DSDifferentParameter DifferentParameters
        {
            get { return mDiffParams; }
            set
            {
                mDiffParams = value;
                try
                {
                    // The handlers are detached while the data source changes so the current-cell
                    // churn caused by rebinding does not raise CurrentRowChanged several times.
                    dLeftDiffParameters.CurrentCellChanged -= new EventHandler(dLeftDiffParameters_CurrentCellChanged);
                    dRightDiffParameters.CurrentCellChanged -= new EventHandler(dRightDiffParameters_CurrentCellChanged);
                    DataView dataView = null;
                    if (mDiffParams != null)
                    {
                        // The existing comment says sorting speeds up parent and child row
                        // lookups; the three column names are joined with commas into a three-key
                        // sort string of left group, left parameter ID and common address.
                        dataView = new DataView(mDiffParams.TBL_DifferentParameter);
                        // ソートしておかないとparentrow/childrow検索が遅くなるようだ
                        dataView.Sort = mDiffParams.TBL_DifferentParameter.LeftGroupIDColumn
                                                                             .ColumnName + "," +
                                        mDiffParams.TBL_DifferentParameter.LeftParamIDColumn
                                                                             .ColumnName + "," +
                                        mDiffParams.TBL_DifferentParameter.CommonAddressColumn
                                                                             .ColumnName;
                    }
                    // Both grids share the same DataView instance, so row N on the left and row N
                    // on the right are the same data row and a sort applied through either grid
                    // reorders both.
                    dLeftDiffParameters.DataSource = dataView;
                    dRightDiffParameters.DataSource = dataView;
                }
                finally
                {
                    // Reattached in finally so a failure while binding still leaves the grids
                    // wired.
                    dLeftDiffParameters.CurrentCellChanged += new EventHandler(dLeftDiffParameters_CurrentCellChanged);
                    dRightDiffParameters.CurrentCellChanged += new EventHandler(dRightDiffParameters_CurrentCellChanged);
                    // One explicit call after rebinding compares the new current row with
                    // mLastSelectedRowIndex and raises CurrentRowChanged at most once for the
                    // whole rebind.
                    dLeftDiffParameters_CurrentCellChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Returns the left grid's DataSource when it is a DataView, otherwise null; the right grid
        /// is bound to the same instance by DifferentParameters.
        /// </summary>
        [Description("現在のデータ表示に利用しているDataViewを取得する")]
        [Category("ParameterDiffView")]
        [Browsable(false)]
        [DefaultValue(null)]
        public DataView CurrentView
        {
            get
            {
                return dLeftDiffParameters.DataSource as DataView;
            }
        }

        /// <summary>
        /// Walks left grid current row, then its DataRowView, then the typed row, returning null
        /// when there is no current row or the bound item is not a DataRowView.
        /// </summary>
        [Category("ParameterDiffView")]
        [Browsable(false)]
        [Description("現在行にバインドされているデータを取得する")]
        public DSDifferentParameter.TBL_DifferentParameterRow CurrentRowBoundItem
        {
            get
            {
                if(dLeftDiffParameters.CurrentRow == null)
                {
                    return null;
                }
                DataRowView drv = dLeftDiffParameters.CurrentRow.DataBoundItem as DataRowView;
                if(drv == null)
                {
                    return null;
                }
                return drv.Row as DSDifferentParameter.TBL_DifferentParameterRow;
            }
        }

        /// <summary>
        /// Menu actually shown on right-click over a cell; when it is a DiffViewContextMenuStrip it
        /// is told which grid opened it before being shown.
        /// </summary>
        [Category("ParameterDiffView")]
        [Description("グループに属さないパラメータ行の背景色を設定または取得する")]
        [DefaultValue(null)]
        public ContextMenuStrip GridContextMenu { get; set; }
        #endregion
        #region internal class...
        /// <summary>
        /// Holds only control references; every property reads or writes the Text of one label or
        /// of the group box, so values appear on screen at once.
        /// </summary>
        private class TargetInfo : ITargetInfo
        {
            private Label mTargetLabel;
            private Label mAmpModel;
            private Label mMotorModel;
            private GroupBox mTargetInfoGroup;

            public TargetInfo (Label trgetLabel, Label ampModel, Label motorModel, GroupBox targetInfoGroup)
            {
                mTargetLabel = trgetLabel;
                mAmpModel = ampModel;
                mMotorModel = motorModel;
                mTargetInfoGroup = targetInfoGroup;
            }
            public string TargetLabel
            {
                get { return mTargetLabel.Text; }
                set { mTargetLabel.Text = value; }
            }
            public string AmpModel
            {
                get { return mAmpModel.Text; }
                set { mAmpModel.Text = value; }
            }
            public string MotorModel
            {
                get { return mMotorModel.Text; }
                set { mMotorModel.Text = value; }
            }
            public string TargetInfoGroup
            {
                get { return mTargetInfoGroup.Text; }
                set { mTargetInfoGroup.Text = value; }
            }
        }
        #endregion
        #region interface...
        /// <summary>
        /// Lets callers set the heading texts of one side without access to the private labels.
        /// </summary>
        public interface ITargetInfo
        {
            string TargetLabel { get; set; }
            string AmpModel { get; set; }
            string MotorModel { get; set; }
            string TargetInfoGroup { get; set; }
        }
        #endregion
        #region constructor
        /// <summary>
        /// <see cref="ParameterDiffView"/> クラスのインスタンスを初期化する
        /// </summary>
        public ParameterDiffView()
        {
            // Must run first, because the TargetInfo wrappers below capture the label and group
            // box instances it creates.
            InitializeComponent();
            // Left and right wrappers take the same four roles in the same order, so callers can
            // treat both sides alike.
            mLeftTargetInfo = new TargetInfo(dLeftTarget, dLeftAmpModel, dLeftMotorModel, dLeftTargetInfoGroup);
            mRightTargetInfo = new TargetInfo(dRightTarget, dRightAmpModel, dRightMotorModel, dRightTargetInfoGroup);

            // Defaults for the three colour properties; callers may overwrite them at any time
            // because CellFormatting reads them on each paint.
            ChangedValueForeColor = Color.Red;
            ReadOnlyBackColor = Color.LightYellow;
            NonGroupParameterBackColor = Color.Gainsboro;
        }
        #endregion

        #region method member
        /// <summary>
        /// 選択している行の一つ上の行に移動する
        /// </summary>
        /// <param name="loop">末端で最初に折り返す場合はtrue</param>
        public void MovePrev(Boolean loop)
        {
            // Nothing to move to in an empty grid, which also keeps the row indexing below in
            // range.
            if (dLeftDiffParameters.RowCount < 1)
            {
                return;
            }
            // With no current row, moving up starts from the last row in the first column.
            if (dLeftDiffParameters.CurrentRow == null)
            {
                int rowIndex = dLeftDiffParameters.RowCount - 1;
                dLeftDiffParameters.CurrentCell = dLeftDiffParameters[0, rowIndex];
            }
            else
            {
                int rowIndex = dLeftDiffParameters.CurrentRow.Index;
                rowIndex--;
                // Stepping above row 0 either wraps or stays put: with 5 rows at row 0, loop gives
                // row 4 and no loop gives row 0 again.
                if (rowIndex < 0)
                {
                    if (loop)
                    {
                        rowIndex = dLeftDiffParameters.RowCount - 1;
                    }
                    else
                    {
                        rowIndex = 0;
                    }
                }
                // The current column is kept so only the row changes; this assignment fires
                // CurrentCellChanged and so CurrentRowChanged when the row differs.
                dLeftDiffParameters.CurrentCell = dLeftDiffParameters[dLeftDiffParameters.CurrentCell.ColumnIndex, rowIndex];
            }
            return;
        }

        /// <summary>
        /// 選択している行の一つ下の行に移動する
        /// </summary>
        /// <param name="loop">末端で最初に折り返す場合はtrue</param>
        public void MoveNext(Boolean loop)
        {
            // Nothing to move to in an empty grid.
            if (dLeftDiffParameters.RowCount < 1)
            {
                return;
            }
            // With no current row, moving down starts at the first cell.
            if (dLeftDiffParameters.CurrentRow == null)
            {
                dLeftDiffParameters.CurrentCell = dLeftDiffParameters[0, 0];
            }
            else
            {
                int rowIndex = dLeftDiffParameters.CurrentRow.Index;
                rowIndex++;
                // Stepping past the last row either wraps or stays put: with 5 rows at row 4, loop
                // gives row 0 and no loop gives row 4 again.
                if (dLeftDiffParameters.RowCount <= rowIndex)
                {
                    if (loop)
                    {
                        rowIndex = 0;
                    }
                    else
                    {
                        rowIndex = dLeftDiffParameters.RowCount - 1;
                    }
                }
                dLeftDiffParameters.CurrentCell = dLeftDiffParameters[dLeftDiffParameters.CurrentCell.ColumnIndex, rowIndex];
            }
            return;
        }
        #endregion
        #region Control member...
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer there is no data or type collection, so the setup below is skipped
            // there.
            if (this.DesignMode)
            {
                return;
            }
            // An empty typed table is made only to read its column names for binding.
            DSDifferentParameter.TBL_DifferentParameterDataTable dtTable = new DSDifferentParameter.TBL_DifferentParameterDataTable();

            // Automatic columns are off so only the four designer columns appear, each bound by
            // name to one side's display fields; both name columns use the shared CommonName
            // field.
            dLeftDiffParameters.AutoGenerateColumns = false;
            dLeftGridCol_GroupName.DataPropertyName = dtTable.LeftDispGroupNameColumn.ColumnName;
            dLeftGridCol_ID.DataPropertyName = dtTable.LeftDispParamIDColumn.ColumnName;
            dLeftGridCol_Name.DataPropertyName = dtTable.CommonNameColumn.ColumnName;
            dLeftGridCol_SettingValue.DataPropertyName = dtTable.LeftDispNowValueColumn.ColumnName;

            dRightDiffParameters.AutoGenerateColumns = false;
            dRightGridCol_GroupName.DataPropertyName = dtTable.RightDispGroupNameColumn.ColumnName;
            dRightGridCol_ID.DataPropertyName = dtTable.RightDispParamIDColumn.ColumnName;
            dRightGridCol_Name.DataPropertyName = dtTable.CommonNameColumn.ColumnName;
            dRightGridCol_SettingValue.DataPropertyName = dtTable.RightDispNowValueColumn.ColumnName;
            // Programmatic sorting stops the grids from sorting on their own, so each header click
            // goes through bothDiffParameters_ColumnHeaderMouseClick, which also updates the other
            // grid's glyph.
            foreach (DataGridViewColumn col in dLeftDiffParameters.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            foreach (DataGridViewColumn col in dRightDiffParameters.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }


            dLeftDiffParameters.SetForceStyle(ControlStyles.OptimizedDoubleBuffer, true);
            dRightDiffParameters.SetForceStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Scroll and Sorted on either grid copy its top row to the other, keeping the two
            // lists aligned on screen.
            dLeftDiffParameters.Scroll += new ScrollEventHandler(dLeftDiffParameters_Scroll);
            dRightDiffParameters.Scroll += new ScrollEventHandler(dRightDiffParameters_Scroll);
            dLeftDiffParameters.Sorted += new EventHandler(dLeftDiffParameters_Sorted);
            dRightDiffParameters.Sorted += new EventHandler(dRightDiffParameters_Sorted);
            dLeftDiffParameters.CurrentCellChanged += new EventHandler(dLeftDiffParameters_CurrentCellChanged);
            dRightDiffParameters.CurrentCellChanged += new EventHandler(dRightDiffParameters_CurrentCellChanged);

            dLeftDiffParameters.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(bothDiffParameters_ColumnHeaderMouseClick);
            dRightDiffParameters.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(bothDiffParameters_ColumnHeaderMouseClick);
            dLeftDiffParameters.CellFormatting += new DataGridViewCellFormattingEventHandler(bothDiffParameters_CellFormatting);
            dRightDiffParameters.CellFormatting += new DataGridViewCellFormattingEventHandler(bothDiffParameters_CellFormatting);
            dLeftDiffParameters.MouseDown += new MouseEventHandler(bothDiffParameters_MouseDown);
            dRightDiffParameters.MouseDown += new MouseEventHandler(bothDiffParameters_MouseDown);
            // Only the left grid gets custom wheel handling; the right grid keeps the default
            // wheel behaviour.
            dLeftDiffParameters.MouseWheel += new MouseEventHandler(dLeftDiffParameters_MouseWheel);

            // Both grids share one empty menu; it is never shown with content and only serves as
            // the hook whose Opening event decides whether and which real menu to show.
            mInternalEmptyMenu = new ContextMenuStrip();
            dLeftDiffParameters.ContextMenuStrip = mInternalEmptyMenu;
            dRightDiffParameters.ContextMenuStrip = mInternalEmptyMenu;
            mInternalEmptyMenu.Opening += new CancelEventHandler(mInternalEmptyMenu_Opening);

            // Entries whose key is not a string or whose value is not a DataTypeBase are skipped;
            // Hashtable keys are unique, so Add does not meet duplicate keys here.
            mDataTypes = new Dictionary<string, DataTypeBase>();
            System.Collections.Hashtable cols = DataTypeManager.CreateDataTypeCollection();
            foreach (System.Collections.DictionaryEntry kvp in cols)
            {
                String typeName = kvp.Key as String;
                DataTypeBase dtb = kvp.Value as DataTypeBase;
                if (typeName != null && dtb != null)
                {
                    mDataTypes.Add(typeName, dtb);
                }
            }
            return;
        }

        #region both..
        /// <summary>
        /// Only vertical scrolling is mirrored, so each grid may keep its own horizontal offset.
        /// </summary>
        private void dLeftDiffParameters_Scroll(object sender, ScrollEventArgs e)
        {
            // 横スクロールは無視
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                syncScrollPos(dLeftDiffParameters, dRightDiffParameters);
            }
        }

        private void dRightDiffParameters_Scroll(object sender, ScrollEventArgs e)
        {
            // 横スクロールは無視
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                syncScrollPos(dRightDiffParameters, dLeftDiffParameters);
            }
        }

        /// <summary>
        /// A sort reorders the shared view, so the sorted grid pushes its top row to the other
        /// afterwards.
        /// </summary>
        private void dLeftDiffParameters_Sorted(object sender, EventArgs e)
        {
            syncScrollPos(dLeftDiffParameters, dRightDiffParameters);
        }

        private void dRightDiffParameters_Sorted(object sender, EventArgs e)
        {
            syncScrollPos(dRightDiffParameters, dLeftDiffParameters);
        }
        /// <summary>
        /// Row index last reported through CurrentRowChanged, with -1 meaning no current row; it
        /// stops repeat notifications for cell moves within one row.
        /// </summary>
        int mLastSelectedRowIndex = -1;
        /// <summary>
        /// Passing null sender and args is fine because neither is read; DifferentParameters calls
        /// it that way after rebinding.
        /// </summary>
        private void dLeftDiffParameters_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dLeftDiffParameters.CurrentRow == null)
            {
                // On losing the current row after having one, the right grid's current cell is
                // also cleared so neither side shows a selection, then listeners are told.
                if (mLastSelectedRowIndex != -1)
                {
                    mLastSelectedRowIndex = -1;
                    dRightDiffParameters.CurrentCell = null;
                    NotifyCurrentCellChanged(new EventArgs());
                }
            }
            else
            {
                // Only a new row index counts as a change; for example moving from column 0 to
                // column 3 on row 7 raises nothing.
                if (mLastSelectedRowIndex != dLeftDiffParameters.CurrentRow.Index)
                {
                    mLastSelectedRowIndex = dLeftDiffParameters.CurrentRow.Index;
                    NotifyCurrentCellChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// The right grid only reports losing its current row; clearing the left grid in turn runs
        /// the left handler, which resets the index and notifies.
        /// </summary>
        private void dRightDiffParameters_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dRightDiffParameters.CurrentRow == null)
            {
                // Skipped when the left grid has no current row already, so the two handlers do
                // not keep clearing each other.
                if (mLastSelectedRowIndex != -1)
                {
                    dLeftDiffParameters.CurrentCell = null;
                }
            }
        }

        /// <summary>
        /// ヘッダのクリックで列定義と行データをソートする
        /// どちらか片方の列がクリックされた時点で、他方の列をクリックされた列の状態と合わせる
        /// </summary>
        private void bothDiffParameters_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Whichever grid was clicked sorts, and its glyph is copied to the same column index
            // on the other grid; both grids have the same four columns in the same order.
            DataGridView baseControl;
            DataGridView syncControl;
            if (sender == dLeftDiffParameters)
            {
                baseControl = dLeftDiffParameters;
                syncControl = dRightDiffParameters;
            }
            else
            {
                baseControl = dRightDiffParameters;
                syncControl = dLeftDiffParameters;
            }
            DataGridViewColumn col = baseControl.Columns[e.ColumnIndex];
            // Ascending toggles to descending; descending or no glyph yet gives ascending, so a
            // first click always sorts ascending.
            switch (col.HeaderCell.SortGlyphDirection)
            {
                case SortOrder.Ascending:
                    baseControl.Sort
                    (
                        col,
                        ListSortDirection.Descending
                    );
                    col.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    break;
                case SortOrder.Descending:
                default:
                    baseControl.Sort
                    (
                        col,
                        ListSortDirection.Ascending
                    );
                    col.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    break;
            }
            // The other grid's rows already follow the shared view, so only its header glyph needs
            // updating here.
            syncControl.Columns[col.Index].HeaderCell.SortGlyphDirection
                = col.HeaderCell.SortGlyphDirection;
        }


        /// <summary>
        /// データセットの状態によって適切なフォーマットを適用する
        /// このイベントを利用して表示データの書き換えもできるが、描画のみが行われる保証は無いため、
        /// フォーマットの設定以外を行うのは避けた方が良い
        /// </summary>
        private void bothDiffParameters_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells have a negative row or column index and get no special styling.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // 参照する可能性があるのは
            // ・常に下記の通り
            // * 表示対象のセル
            // ・差異検出時は検出した列の対象の行
            // * 表示データを保持している列
            // * 更新フラグ列
            DataGridView grid = sender as DataGridView;
            DataGridViewRow currentRow = grid.Rows[e.RowIndex];
            DataRowView currentRowData = currentRow.DataBoundItem as DataRowView;
            // The typed row behind the grid row supplies the flags and values that decide the
            // styling below.
            DSDifferentParameter.TBL_DifferentParameterRow row = currentRowData.Row as DSDifferentParameter.TBL_DifferentParameterRow;

            // いまどっち見てんの？
            int valueColumnIndex;
            if (grid == dLeftDiffParameters)
            {
                // value...
                valueColumnIndex = dLeftGridCol_SettingValue.Index;

            }
            else
            {
                // value...
                valueColumnIndex = dRightGridCol_SettingValue.Index;
            }
            // Alignment and changed-value colour apply only to the value column of the grid being
            // painted; the background rules below apply to every cell.
            if (e.ColumnIndex == valueColumnIndex)
            {
                // Alignment is set only when the row has a data type: the literal "(Unknown)" is
                // left-aligned, a known type uses its DataGridValueAlign, and an unknown type name
                // falls back to right alignment.
                DataGridViewContentAlignment align;
                // どちらもvalueだけが対象っぽいので
                if (row.IsCommonDataTypeNull() == false)
                {
                    String nowValue
                        = (grid == dLeftDiffParameters)
                            ? row.LeftNowValue
                            : row.RightNowValue;
                    if (nowValue == "(Unknown)")
                    {
                        align = DataGridViewContentAlignment.MiddleLeft;
                    }
                    else
                    {
                        align = DataGridViewContentAlignment.MiddleRight;
                        DataTypeBase dtBase = null;
                        if (mDataTypes.TryGetValue(row.CommonDataType, out dtBase) == false)
                        {
                            dtBase = null;
                        }
                        if (dtBase == null)
                        {
                            align = DataGridViewContentAlignment.MiddleRight;
                        }
                        else
                        {
                            align = dtBase.DataGridValueAlign;
                        }
                    }
                    e.CellStyle.Alignment = align;
                }
                // Each grid checks its own side's update flag, so a value changed on one side only
                // is coloured in that grid alone.
                Boolean diffflg = (grid == dLeftDiffParameters)
                                    ? row.LeftUpdateFlag
                                    : row.RightUpdateFlag;
                if (diffflg)
                {
                    e.CellStyle.ForeColor = ChangedValueForeColor;
                    // 選択中もこの色をつかう
                    e.CellStyle.SelectionForeColor = ChangedValueForeColor;
                }
            }

            // The colour is set on the row's DefaultCellStyle, so the whole row takes it;
            // read-only is tested first and wins when a row is both read-only and outside any
            // group.
            if (row.CommonReadOnly)
            {
                // とりあえず行単位で背景色を設定
                currentRow.DefaultCellStyle.BackColor = ReadOnlyBackColor;
            }
            else if (row.CommonNonGroup)
            {
                // とりあえず行単位で背景色を設定
                currentRow.DefaultCellStyle.BackColor = NonGroupParameterBackColor;
            }

            return;
        }

        /// <summary>
        /// Right-click MouseDown runs before the context menu opens, so the hit test here sets
        /// mContextMenuCanceled in time for mInternalEmptyMenu_Opening to read it.
        /// </summary>
        private void bothDiffParameters_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (grid == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // アイテム位置見てコンテキストを変える
                // reutrnとか使っていいか不安なので、入れ子
                DataGridView.HitTestInfo ht = grid.HitTest(e.X, e.Y);
                // A right-click on a cell selects that cell first so menu commands act on it;
                // clicks on headers or empty space mark the menu to be cancelled.
                if (ht.Type == DataGridViewHitTestType.Cell)
                {
                    mContextMenuCanceled = false;
                    grid[ht.ColumnIndex, ht.RowIndex].Selected = true;
                }
                else
                {
                    mContextMenuCanceled = true;
                }
            }
            return;
        }
        #endregion
        #region left...
        /// <summary>
        /// ContextMenuStripのOpeningイベントで処理を分配するために使用する
        /// </summary>
        private ContextMenuStrip mInternalEmptyMenu;

        /// <summary>
        /// コンテキストメニュー下固導定止
        /// </summary>
        private Boolean mContextMenuCanceled = false;

        /// <summary>
        /// Runs whenever either grid is about to open the shared empty menu and decides what, if
        /// anything, the user sees.
        /// </summary>
        private void mInternalEmptyMenu_Opening(object sender, CancelEventArgs e)
        {
            // 空白部分
            if (mContextMenuCanceled)
            {
                // The flag is cleared after one cancel so the next right-click starts fresh.
                e.Cancel = true;
                mContextMenuCanceled = false;
                return;
            }

            // 右クリックはしたけどメニュー未設定
            if (this.GridContextMenu == null)
            {
                return;
            }
            // Only a DiffViewContextMenuStrip is told its source; any other menu is shown as it
            // is.
            DiffViewContextMenuStrip contextMenu = this.GridContextMenu as DiffViewContextMenuStrip;
            if (contextMenu != null)
            {
                ContextMenuStrip menu = sender as ContextMenuStrip;
                if (menu == null)
                {
                    contextMenu.DisplayContext = DiffViewContextMenuStrip.TargetContext.Unknown;
                }
                else
                {
                    if (menu.SourceControl == dLeftDiffParameters)
                    {
                        contextMenu.DisplayContext = DiffViewContextMenuStrip.TargetContext.Left;
                    }
                    else if (menu.SourceControl == dRightDiffParameters)
                    {
                        contextMenu.DisplayContext = DiffViewContextMenuStrip.TargetContext.Right;
                    }
                    else
                    {
                        contextMenu.DisplayContext = DiffViewContextMenuStrip.TargetContext.Unknown;
                    }
                }
            }
            // The real menu is shown at the Left and Top of the internal empty menu.
            this.GridContextMenu.Show(mInternalEmptyMenu.Left, mInternalEmptyMenu.Top);
        }

        /// <summary>
        /// マウスホイールスクロール量
        /// 余りをスクロールしたかを記録しておくための変数
        /// </summary>
        private int mLeftGridScrolledSum = 0;

        /// <summary>
        /// 左側表示コントロールはControlキーが押されていた場合限定で横スクロールをするハズ
        /// しかし、既定値で縦スクロールしかしないので、そこだけちょっと調整）
        /// </summary>
        private void dLeftDiffParameters_MouseWheel(object sender, MouseEventArgs e)
        {
            // 表示行数はあるかね
            if (dLeftDiffParameters.RowCount < 1)
            {
                return;
            }

            // Controlキーは押されていた。
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                return;
            }


            // Marking the wheel event handled keeps the grid's own wheel scrolling from running as
            // well as the row shift below.
            HandledMouseEventArgs handledArgs = e as HandledMouseEventArgs;
            if (handledArgs != null)
            {
                handledArgs.Handled = true;
            }

            // 余りが切り替えると向きは初期化(??)
            if (Math.Sign(e.Delta) != Math.Sign(mLeftGridScrolledSum))
            {
                // A change of wheel direction drops any leftover amount from the other direction;
                // for example a remainder of 30 followed by a delta of -60 starts again from 0,
                // giving -60.
                mLeftGridScrolledSum = 0;
            }
            mLeftGridScrolledSum += e.Delta;

            // MOUSEWHEEL_SCROLL_DELTA is the standard delta of one wheel notch, and integer
            // division keeps only whole notches: 40 and 40 give 0 lines, then another 40 makes
            // 120, giving 1.
            int lines = mLeftGridScrolledSum / MOUSEWHEEL_SCROLL_DELTA;
            if (lines == 0)
            {
                return;
            }
            // Each notch scrolls the user's system wheel setting in rows, for example 1 notch
            // times 3 gives 3 rows; the remainder below keeps its sign for the next event.
            lines *= SystemInformation.MouseWheelScrollLines;

            // 余りの計算
            mLeftGridScrolledSum %= MOUSEWHEEL_SCROLL_DELTA;

            // A positive delta lowers the top row index, moving the view upward, and the result is
            // clamped to the range 0 to RowCount - 1.
            int rowIndex = dLeftDiffParameters.FirstDisplayedScrollingRowIndex;
            rowIndex -= lines;
            if (rowIndex < 0)
            {
                rowIndex = 0;
            }
            if (dLeftDiffParameters.RowCount <= rowIndex)
            {
                rowIndex = (dLeftDiffParameters.RowCount - 1);
            }
            dLeftDiffParameters.FirstDisplayedScrollingRowIndex = rowIndex;
        }
        #endregion


        /// <summary>
        /// スクロール位置を同期する
        /// </summary>
        private void syncScrollPos(DataGridView baseControl, DataGridView syncControl)
        {
            // Assigning only when the top rows differ means that if the assignment raises the
            // other grid's Scroll event, that handler finds them equal and the two grids stop
            // copying back and forth.
            if (baseControl.FirstDisplayedScrollingRowIndex != syncControl.FirstDisplayedScrollingRowIndex)
            {
                syncControl.FirstDisplayedScrollingRowIndex = baseControl.FirstDisplayedScrollingRowIndex;
                return;
            }
        }

        /// <summary>
        /// Raises CurrentRowChanged with this control as sender, and only when it has subscribers.
        /// </summary>
        private void NotifyCurrentCellChanged(EventArgs evtArg)
        {
            if (CurrentRowChanged != null)
            {
                CurrentRowChanged(this, evtArg);
            }
            return;
        }
        #endregion
    }
}
