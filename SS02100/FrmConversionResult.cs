/*
 * Shows a parameter conversion result as a colour-coded grid with checkbox filters, and on save
 * writes the converted parameters to a file, optionally with a text log beside it. The caller
 * passes the destination parameter set and file details through setConversionInfo, and the result
 * rows through Result, before the form loads; OnLoad then builds the first filtered view. Every
 * checkbox change rebuilds the grid through updateDisplayConversionResult, which keeps rows
 * matching at least one checked filter. The save button asks for a path, writes through
 * ParameterFileManager, then writes the log when IsLogSave is set. A successful save closes the
 * form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Linq;
using System.Threading;

using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00000;
using TBL_ConversionResultDataTable = CalvaVik.SetupSystem.SS00200.DSConversion.TBL_ConversionResultDataTable;
using TBL_ConversionResultRow = CalvaVik.SetupSystem.SS00200.DSConversion.TBL_ConversionResultRow;

namespace CalvaVik.SetupSystem.SS02100
{
    public partial class FrmConversionResult : FrmSS00101
    {
        /// <summary>
        /// Prefix placed before each legend description so it reads after its coloured title label.
        /// </summary>
        private const string SPLIT_MARK = ": ";

        /// <summary>
        /// Square brackets wrapped around each section name by makeSectionHeader, so a section line
        /// in the log looks like "[AmpInfo]".
        /// </summary>
        private const string SectionHeaderHead = "[";
        private const string SectionHeaderTail = "]";

        #region 変換ファイル情報
        /// <summary>
        /// Keys for the first log section, written by saveLogFileConvertInfo.
        /// </summary>
        private const string Section_ConvertInfo = "ConvertInfo";
        private const string Key_ConvertInfo_Date = "Date";
        private const string Key_ConvertInfo_AppVer = "SetupVer";
        private const string Key_ConvertInfo_DBVer = "DBVer";
        private const string Key_ConvertInfo_MotVer = "MotorParameterVer";
        #endregion

        #region 変換先ファイル情報
        /// <summary>
        /// Keys for the destination section. AmpID and AmpType share their text with the source
        /// keys below; only the section header tells them apart in the log.
        /// </summary>
        private const string Section_AmpInfo = "AmpInfo";
        private const string Key_AmpInfo_AmpId = "AmpID";
        private const string Key_AmpInfo_AmpType = "AmpType";
        private const string Key_AmpInfo_MotType = "MotorType";
        #endregion

        #region 変換元ファイル情報
        /// <summary>
        /// Keys for the source section, written by saveLogFileSrcAmpInfo from the SrcAmp* fields of
        /// fileInfo.
        /// </summary>
        private const string Section_SrcAmpInfo = "OriginalAmpInfo";
        private const string Key_SrcAmpInfo_AmpId = "AmpID";
        private const string Key_SrcAmpInfo_AmpType = "AmpType";
        #endregion

        #region 変換結果

        /// <summary>
        /// Header of the last log section, which holds one CSV line per result row.
        /// </summary>
        private const string Section_ConvertResult = "ConvertResult";

        #endregion

        /// <summary>
        /// Full unfiltered result. The grid only ever shows filtered copies of it, and the log
        /// writes all of it.
        /// </summary>
        private TBL_ConversionResultDataTable result;
		/// <summary>
		/// Destination parameter set handed to ParameterFileManager.Save; it is also used to count
		/// the progress steps for the save.
		/// </summary>
		private DSParameter ds;

        /// <summary>
        /// 変換非対応項目フォント色（デフォルトと異なる値を保持）
        /// </summary>
        private Color FontColorNotDefault = Color.FromArgb(0, 65, 255);

        /// <summary>
        /// 変更パラメータフォント色
        /// </summary>
        private Color FontColorChanged = Color.FromArgb(53, 161, 107);
        
        /// <summary>
        /// 機能設定パラメータフォント色（範囲外パラメータ）
        /// </summary>
        private Color FontColorOutOfRange = Color.FromArgb(255, 40, 0);

        /// <summary>
        /// 機能設定パラメータ背景色（機種間相違パラメータ）
        /// </summary>
        private Color BackColorHasDiff = Color.FromArgb(250, 245, 0);

        /// <summary>
        /// 機能設定パラメータ背景色（パラメータなしパラメータ）
        /// </summary>
        private Color BackColorParamNone = Color.FromArgb(200, 200, 203);


        /// <summary>
        /// 変換情報セット
        /// </summary>
        /// <param name="dsDst"></param>
        /// <param name="info"></param>
		public void setConversionInfo(DSParameter dsDst, ConvertFileInfo info)
		{
            // Both labels take the caller's strings exactly as given.
            lblSrcAmpType.Text = info.SrcAmpType;
            lblDstAmpType.Text = info.AmpType;

            ds = dsDst;
            // Keeps the caller's object itself, since ConvertFileInfo is a class, so the Date set
            // on the next line also changes the caller's instance.
            fileInfo = info;
            // The save time written to the parameter file and to the log is the moment this method
            // is called, not the moment of saving.
            fileInfo.Date = DateTime.Now;
		}

        /// <summary>
        /// Only the count of its names is used, in updateChkFilterAllCheckStatus; it has to stay
        /// equal to the six entries added to filterCheckGroup, or the all-filter box can never
        /// reach Checked.
        /// </summary>
        private enum FilterKind
        {
            NotDefault,
            OutOfRange,
            Changed,
            DiffSeries,
            Added,
            Other,
        }

        /// <summary>
        /// Maps each row predicate to the checkbox that turns it on. Each lambda is a distinct
        /// delegate instance, so no key repeats.
        /// </summary>
        private Dictionary<Func<TBL_ConversionResultRow, bool>, CheckBox> filterCheckGroup = new Dictionary<Func<TBL_ConversionResultRow, bool>, CheckBox>();

        /// <summary>
        /// Replaced by the caller's object in setConversionInfo; SetFileInfo and the log writers
        /// read from it.
        /// </summary>
        private ConvertFileInfo fileInfo = new ConvertFileInfo();

        /// <summary>
        /// 保存するファイルの情報
        /// </summary>
        public class ConvertFileInfo
        {
            /// <summary>
            /// Plain data carrier; each property is copied one-to-one onto ParameterFileManager in
            /// SetFileInfo, apart from the source fields, which only go into the log.
            /// </summary>
            public string Name { get; set; }
            public DateTime Date { get; set; }
            public string AmpID { get; set; }
            public string AmpType { get; set; }
            /// <summary>
            /// 変換元AmpID
            /// </summary>
            public string SrcAmpID { get; set; }
            /// <summary>
            /// 変換元AmpType
            /// </summary>
            public string SrcAmpType { get; set; }
            /// <summary>
            /// Passed to ParameterFileManager.Save as its last argument.
            /// </summary>
            public string AmpNo { get; set; }
            public string MotorType { get; set; }
            public string SoftVersion { get; set; }
            public string ModuleVersion { get; set; }
            public string SetupVersion { get; set; }
            public string DatabaseVersion { get; set; }
            /// <summary>
            /// Decimal point settings are bytes, copied unchanged to the file manager.
            /// </summary>
            public byte VariableDecimal1Point { get; set; }
            public string VariableDecimal1Unit { get; set; }
            public byte VariableDecimal2Point { get; set; }
            public string VariableDecimal2Unit { get; set; }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmConversionResult()
        {
            // Designer setup must run first, because InitializeConversionResult overrides several
            // of its settings, such as the legend colours and AutoSizeColumnsMode.
            InitializeComponent();
            InitializeConversionResult();
        }

        /// <summary>
        /// 起動時
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Result must already be set at this point, because the first filtered view is built
            // from it here.
            this.updateDisplayConversionResult();
        }

        /// <summary>
        /// 変換結果
        /// </summary>
        public TBL_ConversionResultDataTable Result
        {
            // Write-only; the form reads the table but never hands it back.
            set { result = value; }
        }

        /// <summary>
        /// 変換ログを保存するかどうか
        /// </summary>
        public bool IsLogSave
        {
            // Defaults to false, in which case conversionFileSave writes no log and counts no log
            // steps.
            get;
            set;
        }

        #region 軸非依存
        /// <summary>
        /// Hidden from the editor; reading it yields null and setting it throws, so this form
        /// cannot be bound to an axis.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AxisManager Axis
        {
            get { return null; }
            set { throw new SetupApplicationException("このウィンドウは軸とバインドせずに利用します"); }
        }
        #endregion

        /// <summary>
        /// 基本設定初期化
        /// </summary>
        private void InitializeConversionResult()
        {
            // The designer writes the same colours, but these fields are applied here, so the
            // fields are what decide the legend and the Value cell colours.
            this.lblLegendBlueTitle.ForeColor = FontColorNotDefault;
            this.lblLegendBlue.Text = SPLIT_MARK + Properties.Resources.ResultDescriptionNotDefault;
            this.lblLegendRedTitle.ForeColor = FontColorOutOfRange;
            this.lblLegendRed.Text = SPLIT_MARK + Properties.Resources.ResultDescriptionOutOfRange;
            this.lblLegendGreenTitle.ForeColor = FontColorChanged;
            this.lblLegendGreen.Text = SPLIT_MARK + Properties.Resources.ResultDescriptionChanged;
            this.lblLegendBkYellowTitle.BackColor = BackColorHasDiff;
            this.lblLegendBkYellow.Text = SPLIT_MARK + Properties.Resources.ResultDescriptionDiffBetweenSeries;
            this.lblLegendBkLGrayTitle.BackColor = BackColorParamNone;
            this.lblLegendBkLGray.Text = SPLIT_MARK + Properties.Resources.ResultDescriptionAdded;

            // Every filter starts checked, matching the Checked state set on chkFilterAll below,
            // so all rows are shown at first.
            this.chkFilterNotDefault.Text = Properties.Resources.ResultDescriptionNotDefault;
            this.chkFilterNotDefault.Checked = true;
            this.chkFilterOutOfRange.Text = Properties.Resources.ResultDescriptionOutOfRange;
            this.chkFilterOutOfRange.Checked = true;
            this.chkFilterChanged.Text = Properties.Resources.ResultDescriptionChanged;
            this.chkFilterChanged.Checked = true;
            this.chkFilterDiffBetweenSeries.Text = Properties.Resources.ResultDescriptionDiffBetweenSeries;
            this.chkFilterDiffBetweenSeries.Checked = true;
            this.chkFilterAdded.Text = Properties.Resources.ResultDescriptionAdded;
            this.chkFilterAdded.Checked = true;
            this.chkFilterOther.Text = Properties.Resources.ResultDescriptionOther;
            this.chkFilterOther.Checked = true;

            // The last two predicates test CharacteristicType for 2 and 0, the same values
            // dgvCellFormatting uses for the yellow and the grey backgrounds.
            this.filterCheckGroup.Add(x => x.IsNotDefault, this.chkFilterNotDefault);
            this.filterCheckGroup.Add(x => x.IsOutOfRange, this.chkFilterOutOfRange);
            this.filterCheckGroup.Add(x => x.IsChanged, this.chkFilterChanged);
            this.filterCheckGroup.Add(x => x.CharacteristicType==2, this.chkFilterDiffBetweenSeries);
            this.filterCheckGroup.Add(x => x.CharacteristicType==0, this.chkFilterAdded);
            this.filterCheckGroup.Add(x => x.IsOther, this.chkFilterOther);

            this.chkFilterAll.Text = Properties.Resources.ResultFilterAll;
            // AutoCheck is off, so a click does not change the state by itself; chkFilterAll_Click
            // toggles it instead, and this keeps the user from choosing Indeterminate.
            this.chkFilterAll.ThreeState = true;
            this.chkFilterAll.AutoCheck = false;
            this.chkFilterAll.CheckState =  CheckState.Checked;

            // Handlers are attached only after the initial Checked values are set, so setup
            // triggers no filtering before Result is available.
            this.addCheckBoxEventCheckedChanged();

            this.dgvConversionResult.CellFormatting += this.dgvCellFormatting;
            this.dgvConversionResult.CellPainting += this.dgvCellPainting;

            this.dSaveBtn.Click += this.dSaveBtn_Click;

            // With automatic columns off, the DataTable bound later fills only the designer
            // columns, matched by their DataPropertyName.
            dgvConversionResult.AutoGenerateColumns = false;
            dgvConversionResult.AllowUserToAddRows = false;
            dgvConversionResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvConversionResult.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvConversionResult.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Turning off the AllCells autosize set in the designer lets the fixed widths below
            // take effect.
            dgvConversionResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            // 列幅調整
            dgvConversionResult.Columns[GroupName.Name].Width = 180;
            dgvConversionResult.Columns[IDDisplayString.Name].Width = 25;
            dgvConversionResult.Columns[Symbol.Name].Width = 100;
            dgvConversionResult.Columns[ParameterName.Name].Width = 200;
            dgvConversionResult.Columns[SrcValue.Name].Width = 120;
            dgvConversionResult.Columns[Value.Name].Width = 120;
            dgvConversionResult.Columns[StandardValue.Name].Width = 120;
            dgvConversionResult.Columns[Supplement.Name].Width = 290;
        }

        /// <summary>
        /// チェックボックスの状態が変更したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void filterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Handlers are detached while chkFilterAll is updated. Otherwise its CheckStateChanged
            // handler would run and push its new state onto every child box, undoing the user's
            // single change.
            try
            {
                this.delCheckBoxEventCheckedChanged();
                this.updateChkFilterAllCheckStatus();
            }
            finally
            {
                this.addCheckBoxEventCheckedChanged();
            }

            // Runs after the handlers are reattached, so rebuilding the grid is the last step.
            this.updateDisplayConversionResult();
       }

        /// <summary>
        /// すべてのフィルターチェックボックスクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFilterAll_Click(object sender, EventArgs e)
        {
            // Checked becomes Unchecked, while Unchecked or Indeterminate becomes Checked. The new
            // state raises CheckStateChanged, which copies it onto the six filters.
            this.chkFilterAll.CheckState = this.chkFilterAll.CheckState == CheckState.Checked 
                                            ? CheckState.Unchecked : CheckState.Checked;
        }

        /// <summary>
        /// すべてのフィルターのチェック状態変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFilterAll_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Detaching stops each child's CheckedChanged from recomputing the all-filter
                // state, and from rebuilding the grid, six times during the loop.
                this.delCheckBoxEventCheckedChanged();

                // After a click only Checked or Unchecked can arrive here, because Indeterminate
                // is set solely while the handlers are detached.
                bool sts = ((CheckBox)sender).Checked;
                this.chgCheckedCheckBoxAll(sts);
            }
            finally
            {
                this.addCheckBoxEventCheckedChanged();
            }

            this.updateDisplayConversionResult();
        }

        private void dSaveBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // A null path means the dialog was cancelled; the form stays open and nothing is
                // written.
                var path = showFileDialog();
                if (path == null)
                {
                    return;
                }

                // On false the user has already seen a message inside conversionFileSave, and the
                // form stays open so they can retry.
                if (!conversionFileSave(path))
                {
                    return;
                }
            }
            catch (Exception err)
            {

                // Only exceptions escaping conversionFileSave land here, such as one from the
                // dialog or the progress form; the form then stays open.
                LogManager.WriteErrorLog(err);
                MessageManager.Show("MSG_02100_E001", Text);
                return;
            }

            // 保存に成功したらOKで終了
            DialogResult = DialogResult.OK;
        }

		/// <summary>
		/// Runs for every cell drawn, so it only reads the current row and the one above it.
		/// </summary>
		private void dgvCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// 機能設定グループは2行目以降同じグループ名は非表示
			if (e.RowIndex > 0)
			{
				// Blanking the value only in the display, with FormattingApplied set, keeps the
				// bound data unchanged; together with dgvCellPainting this makes one group name
				// look like a merged block.
				if (e.ColumnIndex == dgvConversionResult.Columns[this.GroupName.Name].Index)
				{
					if (this.IsTheSameCellValue(e.ColumnIndex, e.RowIndex))
					{
						e.Value = "";
						e.FormattingApplied = true;
					}
				}
			}

			// 設定値列総合的に文字色、背景色を決める
			if (e.ColumnIndex == dgvConversionResult.Columns[this.Value.Name].Index)
			{
				// The flag and type cells read below must hold bool and byte values; a DBNull in
				// any of them makes these casts throw.
				int i = e.RowIndex;
				DataGridViewRow dgvRow = ((DataGridView)sender).Rows[i];
				Color textColor = Color.Black;
				Color backColor = Color.White;

				// Text colour precedence: changed, then out of range, then not default. A row that
				// is both changed and out of range shows the changed colour only.
				if ((bool)dgvRow.Cells[this.IsChanged.Name].Value)
				{
					textColor = this.FontColorChanged;
				}
				else if ((bool)dgvRow.Cells[this.IsOutOfRange.Name].Value)
				{
					textColor = this.FontColorOutOfRange;
				}
				else if ((bool)dgvRow.Cells[this.IsNotDefault.Name].Value)
				{
					textColor = this.FontColorNotDefault;
				}

				// The background is chosen independently of the text colour, so for example a
				// changed row of type 2 shows the changed colour on the yellow background.
				byte kind = (byte)dgvRow.Cells[this.CharacteristicType.Name].Value;
				if (kind == 2)
				{
					// 機種間相違
					backColor = this.BackColorHasDiff;
				}
				else if (kind == 0)
				{
					// 追加
					backColor = this.BackColorParamNone;
				}

				// Colours are set only on the Value column; other cells keep the default style.
				e.CellStyle.ForeColor = textColor;
				e.CellStyle.BackColor = backColor;
			}
        }

        private void dgvCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Negative column index means the row header cell, which is left as drawn.
            if (e.ColumnIndex < 0)
            {
                return;
            }

            // Negative row index means the column header row; its bottom line is dropped because
            // row 0 draws its own top line.
            if (e.RowIndex < 0)
            {
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                return;
            }

            // Row 0 has no row above to compare with, so it always gets the grid's top border.
            if (e.RowIndex == 0)
            {
                e.AdvancedBorderStyle.Top = this.dgvConversionResult.AdvancedCellBorderStyle.Top;
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                return;
            }

            // A group name cell equal to the one above gets no top line, so repeated group names
            // join into one block under the first.
            if (e.ColumnIndex == this.dgvConversionResult.Columns[this.GroupName.Name].Index
                && this.IsTheSameCellValue(e.ColumnIndex, e.RowIndex))
            {
                e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            }
            else
            {
                e.AdvancedBorderStyle.Top = this.dgvConversionResult.AdvancedCellBorderStyle.Top;
            }

            // 最終行を除き下の枠線引かない
            if (e.RowIndex != this.dgvConversionResult.RowCount - 1)
            {
                // Each row draws only its top line, so lines between rows come from the row below;
                // the last row keeps its bottom line to close the grid.
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            }
        }

        /// <summary>
        /// フィルタチェック状態イベント接続
        /// </summary>
        private void addCheckBoxEventCheckedChanged()
        {
            // Must be paired with delCheckBoxEventCheckedChanged; calling this twice without a
            // removal in between would attach each handler twice and run every update twice.
            foreach (var cel in this.filterCheckGroup)
            {
                cel.Value.CheckedChanged += this.filterCheckBox_CheckedChanged;
            }

            this.chkFilterAll.CheckStateChanged += this.chkFilterAll_CheckStateChanged;
            this.chkFilterAll.Click += this.chkFilterAll_Click;
        }
        /// <summary>
        /// フィルタチェック状態イベント切り離し
        /// </summary>
        private void delCheckBoxEventCheckedChanged()
        {
            foreach (var cel in this.filterCheckGroup)
            {
                cel.Value.CheckedChanged -= this.filterCheckBox_CheckedChanged;
            }
            // Removes exactly the handlers added above, so the two methods must keep the same
            // list.
            this.chkFilterAll.Click -= this.chkFilterAll_Click;
            this.chkFilterAll.CheckStateChanged -= this.chkFilterAll_CheckStateChanged;
        }

        /// <summary>
        /// すべてのフィルタチェックボックスを指定したチェック状態に
        /// </summary>
        /// <param name="sts"></param>
        private void chgCheckedCheckBoxAll(bool sts)
        {
            foreach (var cel in this.filterCheckGroup)
            {
                // Setting Checked to its current value raises no event, and callers detach the
                // handlers beforehand anyway.
                cel.Value.Checked = sts;
            }
        }

        /// <summary>
        /// フィルタすべてのチェックボックスのチェック状態更新
        /// </summary>
        private void updateChkFilterAllCheckStatus()
        {
            // 全部をチェック状態にする
            // 全部がチェック状態だったら全部チェック解除にする
            // 一部でもチェック状態ならすべてフィルターのチェック状態を不確定にする
            var checkStatus = CheckState.Unchecked;

            // チェック入っている個数
            var count = this.filterCheckGroup.Where(x => x.Value.Checked).Count();

            // Example: three of the six filters checked gives Indeterminate; all six gives
            // Checked; none gives Unchecked.
            if (count == 0)
            {
                checkStatus = CheckState.Unchecked;
            }
            else if (count == Enum.GetNames(typeof(FilterKind)).Length)
            {
                checkStatus = CheckState.Checked;
            }
            else
            {
                checkStatus = CheckState.Indeterminate;
            }

            this.chkFilterAll.CheckState = checkStatus;
        }

        private void updateDisplayConversionResult()
        {
            // Read on every rebuild, so the view follows the current operation level.
            bool isEngineer = ApplicationSettingsManager.Instance.OperationLevel.Engineer;

            // フィルタ条件
            var conditions = this.filterCheckGroup.Where(x => x.Value.Checked).Select(x => x.Key);

            // The query is deferred: the filter and the ordering by GroupID then ID run when the
            // query is counted and again when it is copied below.
            var source = this.result
                .AsEnumerable()
                .OrderBy(x => x.GroupID)
                .ThenBy(x => x.ID)
                .Where(x =>
                {
                    // Rows with GroupID 255 are never shown below engineer level, whatever filters
                    // are checked.
                    if (!isEngineer && x.GroupID == 255)
                    {
                        return false;
                    }

                    bool retFilter = false;

                    // A row passes if any checked predicate matches. With no box checked it fails,
                    // so the grid ends up empty.
                    foreach (var filter in conditions)
                    {
                        retFilter |= filter(x);
                    }

                    return retFilter;
                });

            // CopyToDataTable throws on an empty sequence, so an empty result unbinds the grid
            // instead of binding an empty table.
            this.dgvConversionResult.DataSource =  source.Count() > 0
                                                            ? source.CopyToDataTable()
                                                            : null;
        }

        /// <summary>
        /// 保存ファイルのパスを取得する
        /// </summary>
        /// <returns>ダイアログの戻り値がCancelのときはnull</returns>
        private string showFileDialog()
        {
            using (var dialog = new SaveFileDialog())
            {
                // Warns before overwriting an existing file, but not before creating a new one.
                dialog.CreatePrompt = false;
                dialog.OverwritePrompt = true;
                dialog.ShowHelp = false;
                dialog.ValidateNames = true;
                dialog.CheckFileExists = false;
                dialog.AddExtension = true;
                dialog.CheckPathExists = true;
                // The same entry of SystemConstant.FILE_EXT is used here and in the filter below,
                // so the default extension and the file filter always agree.
                dialog.DefaultExt = SystemConstant.FILE_EXT[3];
                dialog.DereferenceLinks = false;
                dialog.FilterIndex = 0;
                dialog.RestoreDirectory = false;
                dialog.ShowHelp = false;
                dialog.Title = "";
                // Builds a single filter entry of the form "name(*.ext)|*.ext".
                StringBuilder fileType = new StringBuilder();
                fileType.Append(SystemConstant.FILE_NAME[3]);
                fileType.Append("(*.");
                fileType.Append(SystemConstant.FILE_EXT[3]);
                fileType.Append(")|*.");
                fileType.Append(SystemConstant.FILE_EXT[3]);
                dialog.Filter = fileType.ToString();

                // Any result other than Cancel returns the chosen name.
                if (dialog.ShowDialog() == DialogResult.Cancel)
                {
                    return null;
                }

                return dialog.FileName;
            }
        }

        /// <summary>
        /// 変換結果を保存する
        /// </summary>
        /// <param name="path">保存ファイルのパス</param>
        /// <returns>false: the file could not be opened or saved</returns>
        private bool conversionFileSave(string path)
        {
			using (FrmProcessBar bar = new FrmProcessBar())
			{
                bar.Text = this.Text;
				// Counts the rows of TBL_ParameterInfo whose AreaKbn is 1; Save receives this
				// count to advance the bar.
				int dataCnt = ds.TBL_ParameterInfo.Select(ds.TBL_ParameterInfo.AreaKbnColumn.ColumnName + " =1").Length;
				// Log steps are one per result row plus four; saveLogFile advances three for the
				// header sections and one per row. For 50 data rows and 10 result rows with
				// logging on, MaxValue is 50 + 14 = 64.
				int logCnt = this.IsLogSave == false ? 0 : result.AsEnumerable().Count() + 4;
				bar.MaxValue = dataCnt + logCnt;

				// Option Parameter Save
				ParameterFileManager mng = new ParameterFileManager();
				// File details have to be copied before Open, so that Save finds them already set
				// on the manager.
				SetFileInfo(mng);
				try
				{
					// When Open fails nothing else is attempted and Close is not called.
					mng.Open(path, false);
				}
				catch (Exception e)
				{
					LogManager.WriteErrorLog(e);
					MessageManager.Show("MSG_W031", this.Text);
					return false;
				}

				try
				{
					try
					{
						// A failing Save still reaches the finally block, so the file is closed
						// before false is returned.
						mng.Save(bar, dataCnt, ds,this.fileInfo.AmpNo);
					}
					catch (Exception e)
					{
						LogManager.WriteErrorLog(e);
						MessageManager.Show("MSG_W031", this.Text);
						return false;
					}
				}
				finally
				{
					mng.Close();
				}

				// 変換ログの保存
				if (this.IsLogSave)
				{
					try
					{
						// Log errors only show their message and do not change the result; the
						// parameter file is already saved, so the method still returns true and
						// the form closes with OK.
						saveLogFile(bar, path);
					}
					catch (Exception er)
					{
						MessageManager.Show(er.Message, this.Text);
					}
				}

				// Fills the bar in case the counted steps were more than the ones actually taken.
				bar.Value = bar.MaxValue;
			}
			return true;
        }

        /// <summary>
        /// 変換ファイル情報をアンプ管理情報並に設定する
        /// </summary>
        /// <param name="mng"></param>
        private void SetFileInfo(ParameterFileManager mng)
        {
            // Copies every ConvertFileInfo property except SrcAmpID, SrcAmpType and AmpNo; AmpNo
            // goes to Save directly.
            mng.Name = fileInfo.Name;
            mng.Date = fileInfo.Date;
            mng.AmpID = fileInfo.AmpID;
            mng.AmpType = fileInfo.AmpType;
            mng.MotorType = fileInfo.MotorType;
            mng.SoftVersion = fileInfo.SoftVersion;
            mng.ModuleVersion = fileInfo.ModuleVersion;
            mng.SetupVersion = fileInfo.SetupVersion;
            mng.DatabaseVersion = fileInfo.DatabaseVersion;
            mng.VariableDecimal1Point = fileInfo.VariableDecimal1Point;
            mng.VariableDecimal1Unit = fileInfo.VariableDecimal1Unit;
            mng.VariableDecimal2Point = fileInfo.VariableDecimal2Point;
            mng.VariableDecimal2Unit = fileInfo.VariableDecimal2Unit;
        }

        /// <summary>
        ///同じ値か
        /// </summary>
        /// <param name="column">列</param>
        /// <param name="row">注目行</param>
        /// <returns>注目行と1つ上の値が同じであれば</returns>
        private bool IsTheSameCellValue(int column, int row)
        {
            // The caller must pass a row above 0, because row - 1 is read here.
            DataGridViewCell cell1 = this.dgvConversionResult[column, row];
            DataGridViewCell cell2 = this.dgvConversionResult[column, row - 1];
            // Null on either side counts as different, so the name stays visible and keeps its
            // border.
            if ((cell1.Value == null) || (cell2.Value == null))
            {
                return false;
            }

            // Compares the string forms of the values, so equal values of different types still
            // count as the same.
            if (cell1.Value.ToString() != cell2.Value.ToString())
            {
                return false;
            }

            return true;
        }

        #region ログファイル関係

        private void saveLogFile(FrmProcessBar bar, string path)
        {
            // Saved before the log file is opened, so the finally block can restore it; if opening
            // fails, the culture has not yet been changed.
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            StreamWriter fw = logFileOpen(path);
            try
            {
                // 保存時は言語を英語に変更
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                saveLogFileConvertInfo(fw);
                bar.Value += 1;

                saveLogFileAmpInfo(fw);
                bar.Value += 1;

                saveLogFileSrcAmpInfo(fw);
                bar.Value += 1;

                // The order of the four writers fixes the order of the sections in the log.
                saveLogFileConvertResult(fw, bar);
            }
            finally
            {
                // スレッドの言語を元に戻す
                Thread.CurrentThread.CurrentCulture = currentCulture;
                // Closing in finally also runs when a writer throws, so the file handle is never
                // left open.
                fw.Close();
            }
        }

        /// <summary>
        /// ログファイル初期化
        /// </summary>
        /// <returns>ログファイルストリーム</returns>
        private StreamWriter logFileOpen(string path)
        {
            // The log goes next to the saved file under the same base name, so a file named
            // "A.ext" gets "A.log" in the same directory.
            string logPath = Path.GetDirectoryName(path);
            string logFile = Path.GetFileNameWithoutExtension(path) + ".log";
            string logFilePath = Path.Combine(logPath, logFile);

            StreamWriter fw = null;
            try
            {
                // The log is written in UTF-16 and overwrites any existing log of the same name.
                fw = new StreamWriter(logFilePath, false, Encoding.Unicode);
            }
            catch
            {
                // Any failure to create the file is reported only through this message key; the
                // original exception is not kept.
                throw new SetupApplicationException("MSG_02100_E005");
            }

            return fw;
        }

        /// <summary>
        /// セクションのヘッダを返す
        /// </summary>
        /// <param name="sectionName"></param>
        /// <returns></returns>
        private string makeSectionHeader(string sectionName)
        {
            // For example, "ConvertInfo" becomes "[ConvertInfo]".
            return SectionHeaderHead + sectionName + SectionHeaderTail;
        }


        /// <summary>
        /// 変換ファイル情報
        /// </summary>
        /// <param name="fw"></param>
        /// <remarks>
        /// セクション名[ConvertInfo]
        /// Date: 変換日
        /// SetupVer: 設定ソフトバージョン
        /// DBVer：データベースバージョン
        /// MotorParameterVer:モータパラメータ一覧バージョン
        /// </remarks>
        private void saveLogFileConvertInfo(StreamWriter fw)
        {
            var str = string.Empty;
            ApplicationSettingsManager appSettings = ApplicationSettingsManager.Instance;
            fw.WriteLine(makeSectionHeader(Section_ConvertInfo));

            // The date is formatted under the invariant culture set by saveLogFile, so the log
            // format does not depend on the user's locale.
            str = CsvUtils.CreateCsvLine(true, Key_ConvertInfo_Date, fileInfo.Date.ToString());
            fw.WriteLine(str);

            str = CsvUtils.CreateCsvLine(true, Key_ConvertInfo_AppVer, appSettings.ApplicationVersion);
            fw.WriteLine(str);

            str = CsvUtils.CreateCsvLine(true, Key_ConvertInfo_DBVer, appSettings.DatabaseVersion);
            fw.WriteLine(str);

            str = CsvUtils.CreateCsvLine(true, Key_ConvertInfo_MotVer, appSettings.MotorVersion);
            fw.WriteLine(str);

            // A blank line closes each section; the other section writers end the same way.
            fw.WriteLine();
        }

        /// <summary>
        /// 変換先ファイル情報
        /// </summary>
        /// <param name="fw"></param>
        /// <remarks>
        /// セクション名[AmpInfo]
        /// AmpID: アンプＩＤ
        /// AmpType:アンプタイプ
        /// MotorType:モータタイプ
        /// </remarks>
        private void saveLogFileAmpInfo(StreamWriter fw)
        {
            var str = string.Empty;

            fw.WriteLine(makeSectionHeader(Section_AmpInfo));
            str = CsvUtils.CreateCsvLine(true, Key_AmpInfo_AmpId, fileInfo.AmpID);
            fw.WriteLine(str);

            str = CsvUtils.CreateCsvLine(true, Key_AmpInfo_AmpType, fileInfo.AmpType);
            fw.WriteLine(str);

            str = CsvUtils.CreateCsvLine(true, Key_AmpInfo_MotType, fileInfo.MotorType);
            fw.WriteLine(str);

            fw.WriteLine();
        }

        /// <summary>
        /// 変換元アンプ情報
        /// </summary>
        /// <param name="fw"></param>
        /// <remarks>
        /// セクション名[OriginalAmpInfo]
        /// AmpID: アンプＩＤ
        /// AmpType:アンプタイプ
        /// </remarks>
        private void saveLogFileSrcAmpInfo(StreamWriter fw)
        {
            var str = string.Empty;

            fw.WriteLine(makeSectionHeader(Section_SrcAmpInfo));
            str = CsvUtils.CreateCsvLine(true, Key_SrcAmpInfo_AmpId, fileInfo.SrcAmpID);
            fw.WriteLine(str);

            str = CsvUtils.CreateCsvLine(true, Key_SrcAmpInfo_AmpType, fileInfo.SrcAmpType);
            fw.WriteLine(str);

            fw.WriteLine();
        }

        /// <summary>
        /// 変換結果
        /// </summary>
        /// <param name="fw"></param>
        /// <remarks>
        /// セクション名[ConvertResult]
        /// グループ名(装置状態設定／拡張機能)
        /// ID  グループ内連番
        /// パラメータ名称
        /// 変更前の値
        /// 変更後の値
        /// アンプ設定値
        /// </remarks>
        private void saveLogFileConvertResult(StreamWriter fw, FrmProcessBar bar)
        {
            string str = string.Empty;

            fw.WriteLine(makeSectionHeader(Section_ConvertResult));

            // Column header texts come from the grid, so the log's heading line uses the same
            // localized captions as the screen.
            str = CsvUtils.CreateCsvLine(false,
                      dgvConversionResult.Columns[this.GroupName.Name].HeaderText,
                      dgvConversionResult.Columns[this.IDDisplayString.Name].HeaderText,
                      dgvConversionResult.Columns[this.Symbol.Name].HeaderText,
                      this.dgvConversionResult.Columns[this.ParameterName.Name].HeaderText,
                      dgvConversionResult.Columns[this.SrcValue.Name].HeaderText,
                      dgvConversionResult.Columns[this.Value.Name].HeaderText,
                      dgvConversionResult.Columns[this.StandardValue.Name].HeaderText,
                      dgvConversionResult.Columns[this.Supplement.Name].HeaderText);

            fw.WriteLine(str);
            // All result rows are written, in the same order as the grid but ignoring the filter
            // checkboxes and the GroupID 255 rule.
            var source = this.result
                .AsEnumerable()
                .OrderBy(x => x.GroupID)
                .ThenBy(x => x.ID);

            foreach (var row in source)
            {
                // Each field goes through CommonUtil.NullEmpty before being joined into the line.
                str = CsvUtils.CreateCsvLine(false,
                          CommonUtil.NullEmpty(row.GroupName),
                          CommonUtil.NullEmpty(row.IDDisplayString),
                          CommonUtil.NullEmpty(row.Symbol),
                          CommonUtil.NullEmpty(row.ParameterName),
                          CommonUtil.NullEmpty(row.SrcValue),
                          CommonUtil.NullEmpty(row.Value),
                          CommonUtil.NullEmpty(row.StandardValue),
                          CommonUtil.NullEmpty(row.Supplement));

                fw.WriteLine(str);

                // One progress step per row, matching the per-row part of the step count in
                // conversionFileSave.
                bar.Value += 1;
            }
        }

        #endregion
    }
}
