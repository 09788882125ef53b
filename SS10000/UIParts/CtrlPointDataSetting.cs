/*
 * Presents a point-data tab: a collapsible parameter group above a read-only grid of point values,
 * all read from and written to the PointData manager assigned from outside. setDispPointData must
 * run once PointData is set; it builds the parameter editors and grid columns, takes the current
 * values as the change baseline, and calls UpdateDisplayData. UpdateDisplayData first pushes the
 * decimal-point and unit settings into the position column's display info, then formats the
 * parameters and each visible row from the hex strings in PointData. Changes enter PointData
 * through the group's Decide operation, the modify dialog and row paste, each followed by a
 * display refresh; copy and paste availability is reported through EventCopyPasteEnbaleChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS10000.Data;
using CalvaVik.SetupSystem.SS10000.PointDataSetting;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;

namespace CalvaVik.SetupSystem.SS10000.UIParts
{
    /// <summary>
    /// ポイントデータ設定タブ：パラメータ設定（回転方向・小数点位置・単位・分割数）と、
    /// ポイントデータ一覧（行のダブルクリックで FrmPointDataModify による編集、行単位のコピー・貼り付け）。
    /// </summary>
    public class CtrlPointDataSetting : UserControl
    {
        #region イベント引数

        /// <summary>コピー・貼り付けの有効状態</summary>
        public class CopyPasteEnableChangedEventArgs : EventArgs
        {
            public CopyPasteEnableChangedEventArgs(bool copyEnable, bool pasteEnable)
            {
                CopyEnable = copyEnable;
                PasteEnable = pasteEnable;
            }
            public bool CopyEnable { get; private set; }
            public bool PasteEnable { get; private set; }
        }

        /// <summary>パラメータ表示の切り替え（表示するか、画面の増減量）</summary>
        public class ParamDispChangedEventArgs : EventArgs
        {
            /// <summary>
            /// addSize receives the parameter group's height at the moment of the toggle.
            /// </summary>
            public ParamDispChangedEventArgs(bool visible, int addSize)
            {
                paramVisible = visible;
                screenAddSize = addSize;
            }
            public bool paramVisible { get; private set; }
            public int screenAddSize { get; private set; }
        }

        #endregion

        /// <summary>一覧に表示する列（アプリケーションコード, TBL_PointDataValue の列名）</summary>
        private static readonly KeyValuePair<string, string>[] PointColumns = new[] {
            new KeyValuePair<string, string>("100", "Speed"), new KeyValuePair<string, string>("110", "Position"),
            new KeyValuePair<string, string>("120", "MoveMode") }
            .Concat(Enumerable.Range(0, 13).Select(i => new KeyValuePair<string, string>((140 + i).ToString(), "Option" + i))).ToArray();

        /// <summary>
        /// PointColumns above pairs codes 100, 110 and 120 with Speed, Position and MoveMode, and
        /// codes 140 to 152 with Option0 to Option12, so Option5 appears under code 145. These
        /// constants select the decimal-point and unit settings and the position column that
        /// applyParameterSettings links together.
        /// </summary>
        private const string CodeDecimalPoint = "001";
        private const string CodeUnit = "002";
        private const string CodePosition = "110";

        private readonly CheckBox chkParamVisible = new CheckBox();
        private readonly ParameterEditGroup_PointData grpParameter = new ParameterEditGroup_PointData();
        private readonly DataGridView dgvPointData = new DataGridView();
        /// <summary>
        /// Each entry is a row's full ItemArray, including No, in ascending grid order; the list is
        /// replaced on each copy and kept across selection changes.
        /// </summary>
        private readonly List<object[]> copiedRows = new List<object[]>();

        public event EventHandler<CopyPasteEnableChangedEventArgs> EventCopyPasteEnbaleChanged;
        public event EventHandler<ParamDispChangedEventArgs> ParamDsipChanged;
        public event EventHandler EventAmpStatusChanged;

        /// <summary>
        /// setDispPointData and UpdateDisplayData do nothing while this is null.
        /// </summary>
        public PointDataManager PointData;
        public AxisManager Axis;

        /// <summary>アンプと接続中か（オンライン起動）</summary>
        public bool ConnectOnLine { get; set; }

        /// <summary>表示・編集しているポイントデータ</summary>
        public DSPointData.TBL_PointDataValueDataTable DisplayData
        {
            get { return PointData == null ? null : PointData.PointDataValue; }
        }

        public CtrlPointDataSetting()
        {
            // Controls are added in reverse of screen order because the last-added docked control
            // is laid out first, which puts the check box on top, the group below it, and the grid
            // filling the rest.
            chkParamVisible.Name = "chkParamVisible";
            grpParameter.Name = "grpParameter";
            dgvPointData.Name = "dgvPointData";
            chkParamVisible.Text = "Parameter settings";
            chkParamVisible.AutoSize = true;
            chkParamVisible.Dock = DockStyle.Top;
            chkParamVisible.Checked = true;
            grpParameter.Dock = DockStyle.Top;
            grpParameter.ShowOperate = true;
            grpParameter.LinkEnabled = false;
            dgvPointData.Dock = DockStyle.Fill;
            dgvPointData.ReadOnly = true;
            dgvPointData.AllowUserToAddRows = false;
            dgvPointData.AllowUserToDeleteRows = false;
            dgvPointData.RowHeadersVisible = false;
            dgvPointData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Controls.Add(dgvPointData);
            Controls.Add(grpParameter);
            Controls.Add(chkParamVisible);

            chkParamVisible.CheckedChanged += chkParamVisible_CheckedChanged;
            grpParameter.EditOperateMethodEnd += grpParameter_EditOperateMethodEnd;
            dgvPointData.CellDoubleClick += dgvPointData_CellDoubleClick;
            // Every selection change re-reports copy and paste availability, so the host's menu
            // follows the grid.
            dgvPointData.SelectionChanged += (s, a) => raiseCopyPasteEnableChanged();
        }

        #region 公開メソッド

        /// <summary>パラメータ設定とポイントデータ一覧を作り、表示する</summary>
        public void setDispPointData()
        {
            if (PointData == null) return;

            grpParameter.EditParams = PointData.ParameterSettingInfo.Values.ToArray();
            // 表データの項目（位置の単位）は選択肢をアンプ記述の表から取る（FrmPointDataModify と同じ）
            foreach (var info in grpParameter.EditParams)
            {
                // Only table-type editors get a list source; MasterCode is parsed as a short and
                // throws if it is not a number.
                var tableEdit = grpParameter[info] as SS00100.Control.TableParameterEdit;
                if (tableEdit == null) continue;
                var tblItem = PointData.tblItemMngr.GetContextTableItems(short.Parse(info.Row.MasterCode), null);
                tableEdit.ValueSourceDisplayMember = tblItem.NameColumn.ColumnName;
                tableEdit.ValueSourceValueMember = tblItem.ValueColumn.ColumnName;
                tableEdit.ValueSource = tblItem;
            }
            // 設定項目がすべて見える高さにする（枠と編集ボタンの分は今の高さのまま）
            grpParameter.Height += grpParameter.EditParams.Length * grpParameter.ItemHeight
                - grpParameter.Controls.Find("dEditPanel", true)[0].Height;

            // Columns are rebuilt on every call, with No always first; a PointColumns entry is
            // added, in PointColumns order, only when PointDataInfo has its code, and it is headed
            // by that parameter's name.
            dgvPointData.Columns.Clear();
            dgvPointData.Columns.Add("No", Properties.Resources.DgvHeaderNumTitle);
            foreach (var col in PointColumns.Where(c => PointData.PointDataInfo.ContainsKey(c.Key)))
            {
                var info = PointData.PointDataInfo[col.Key];
                dgvPointData.Columns.Add(col.Value, info.ParameterName);
            }
            // The row count is capped at MaxPointDataDisplayCount, so points past the cap stay in
            // PointData but cannot be shown, opened, copied or pasted here.
            dgvPointData.RowCount = Math.Min(PointDataManager.MaxPointDataDisplayCount, PointData.PointDataValue.Count);
            // 読み込んだ値を変更の有無の基準にする（保存・書込みの確認は、これより後の変更だけを見る）
            PointData.PointDataValue.AcceptChanges();
            UpdateDisplayData();
        }

        /// <summary>パラメータ設定値と一覧の表示をポイントデータから更新する</summary>
        public void UpdateDisplayData()
        {
            if (PointData == null) return;

            // Runs before any value is formatted so that Position uses the current decimal point
            // and unit.
            applyParameterSettings();
            foreach (var info in grpParameter.EditParams)
            {
                // A reverse lookup finds the code whose info object belongs to this editor, so
                // each editor's info must still be a value in ParameterSettingInfo.
                var code = PointData.ParameterSettingInfo.First(p => p.Value == info).Key;
                PointDataUtil.SetEditControlValue(grpParameter[info],
                    AxisUtils.ParseParameterHexValue(PointData.ParameterSettingValue[code], info));
            }

            // Grid rows map by index to PointDataValue rows, so the value table must hold at least
            // RowCount rows.
            for (int i = 0; i < dgvPointData.RowCount; i++)
            {
                var row = PointData.PointDataValue[i];
                var cells = dgvPointData.Rows[i].Cells;
                cells["No"].Value = row.No;
                foreach (var col in PointColumns.Where(c => dgvPointData.Columns.Contains(c.Value)))
                {
                    // An unset cell is DBNull, which becomes an empty string here before
                    // conversion.
                    var hex = row[col.Value].ToString();
                    // MoveMode is shown as hex text; the other columns are converted through their
                    // PointDataInfo, which is where the position's decimal point and unit take
                    // effect.
                    cells[col.Value].Value = col.Value == "MoveMode"
                        ? PointDataUtil.HexToHexExpress(hex)
                        : PointDataUtil.PointDataValueToDisplayPointData(hex, PointData.PointDataInfo[col.Key]);
                }
            }
        }

        /// <summary>選択行のポイントデータを覚える</summary>
        public void CopyPointData()
        {
            // The previous copy is discarded even when nothing is selected, which then leaves
            // paste disabled.
            copiedRows.Clear();
            foreach (var index in selectedIndexes())
            {
                copiedRows.Add(PointData.PointDataValue[index].ItemArray);
            }
            raiseCopyPasteEnableChanged();
        }

        /// <summary>覚えた行を、選択した先頭行から順に貼り付ける（点番は変えない）</summary>
        public void PastePointData()
        {
            // With no selection FirstOrDefault gives 0, so pasting would start at the first row.
            var first = selectedIndexes().FirstOrDefault();
            var noIndex = PointData.PointDataValue.Columns["No"].Ordinal;
            // Stops at the last grid row; e.g. three copied rows pasted at row RowCount-2 write
            // only two.
            for (int i = 0; i < copiedRows.Count && first + i < dgvPointData.RowCount; i++)
            {
                var row = PointData.PointDataValue[first + i];
                for (int c = 0; c < copiedRows[i].Length; c++)
                {
                    // No is skipped so each target keeps its point number, and only values that
                    // differ are assigned.
                    if (c != noIndex && !Equals(row[c], copiedRows[i][c])) row[c] = copiedRows[i][c];
                }
            }
            UpdateDisplayData();
        }

        public bool getCopyMenuEnabled()
        {
            // The grid is disabled after a read error, which turns off both copy and paste.
            return dgvPointData.Enabled && dgvPointData.SelectedRows.Count > 0;
        }

        public bool getPasteMenuEnabled()
        {
            return getCopyMenuEnabled() && copiedRows.Count > 0;
        }

        /// <summary>読み込みに失敗したとき、編集できないようにする</summary>
        public void DisabledItemsForReadError()
        {
            grpParameter.Enabled = false;
            dgvPointData.Enabled = false;
            raiseCopyPasteEnableChanged();
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 小数点位置と単位のパラメータ設定を、位置決め目標位置の表示情報に反映する
        /// </summary>
        private void applyParameterSettings()
        {
            // Does nothing unless the position column and both the decimal-point and unit settings
            // exist.
            if (!PointData.PointDataInfo.ContainsKey(CodePosition)
                || !PointData.ParameterSettingInfo.ContainsKey(CodeDecimalPoint)
                || !PointData.ParameterSettingInfo.ContainsKey(CodeUnit))
            {
                return;
            }
            var row = PointData.PointDataInfo[CodePosition].Row;
            // Settings are hex strings; e.g. decimal point "02" is stored as "02" through X2, and
            // unit "01" picks the second entry of the unit's table items.
            var decimalPoint = Convert.ToByte(PointData.ParameterSettingValue[CodeDecimalPoint], 16);
            var unitInfo = PointData.ParameterSettingInfo[CodeUnit];
            var unitItems = PointData.tblItemMngr.GetContextTableItems(short.Parse(unitInfo.Row.MasterCode));
            var unitIndex = Convert.ToByte(PointData.ParameterSettingValue[CodeUnit], 16);
            row.PointUnderLen = decimalPoint.ToString("X2");
            // A unit index past the end of the table leaves the previous unit in place.
            if (unitIndex < unitItems.Count)
            {
                row.Unit = unitItems[unitIndex].Name;
            }
            // The changed row is written back so later conversions of position values use it.
            PointData.SetPointDataInfo(CodePosition, row);
        }

        private IEnumerable<int> selectedIndexes()
        {
            // ToList fixes the indexes in ascending order, so copy and paste follow grid order
            // regardless of the order in which rows were selected.
            return dgvPointData.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToList();
        }

        private void raiseCopyPasteEnableChanged()
        {
            if (EventCopyPasteEnbaleChanged != null)
            {
                EventCopyPasteEnbaleChanged(this, new CopyPasteEnableChangedEventArgs(getCopyMenuEnabled(), getPasteMenuEnabled()));
            }
        }

        private void chkParamVisible_CheckedChanged(object sender, EventArgs e)
        {
            grpParameter.Visible = chkParamVisible.Checked;
            if (ParamDsipChanged != null)
            {
                // The group height is reported whether the group is being shown or hidden.
                ParamDsipChanged(this, new ParamDispChangedEventArgs(chkParamVisible.Checked, grpParameter.Height));
            }
        }

        /// <summary>確定したパラメータ設定をポイントデータに入れ、表示を更新する</summary>
        private void grpParameter_EditOperateMethodEnd(object sender, ParameterEditGroup_PointData.EditOperateMethodEndArgs e)
        {
            // Only Decide commits; other operations leave PointData unchanged.
            if (e.Operate != ParameterEditGroup_PointData.Operation.Dicide) return;

            foreach (var param in PointData.ParameterSettingInfo)
            {
                var value = PointDataUtil.GetEditControlValue(grpParameter[param.Value]);
                // Editors that give no value are skipped, keeping the stored hex string.
                if (value.HasValue)
                {
                    PointData.ParameterSettingValue[param.Key] = AxisUtils.ParameterToHexString(value.Value, param.Value);
                }
            }
            // The refresh runs after every setting is written, so the position column picks up a
            // new decimal point or unit.
            UpdateDisplayData();
            if (EventAmpStatusChanged != null)
            {
                EventAmpStatusChanged(this, EventArgs.Empty);
            }
        }

        private void dgvPointData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the header row (index -1) are ignored.
            if (e.RowIndex < 0 || PointData == null) return;

            using (var frm = new FrmPointDataModify())
            {
                frm.PointData = PointData;
                // The grid row index is passed as the point index, which matches because grid rows
                // map to PointDataValue rows by index.
                frm.PointDataNum = e.RowIndex;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    UpdateDisplayData();
                }
            }
        }

        #endregion
    }
}
