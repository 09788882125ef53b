/*
 * A user control for entering a hex address and picking a bit entry from the tbl121 rows, exposed
 * to callers as a ChannelParam through IParameterSettings.Parameter. The constructor and
 * ChangeDataTable rebind the bit drop-down, reset both inputs and keep the AxisManager. The Search
 * button needs that AxisManager. It keeps one FrmAddressSearch in the manager's AxisObject under
 * "TraceRamMap" and copies the picked address back into the text box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01030;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    [ToolboxItem(false)]
    public partial class CtrlDigitalSettingAddress : UserControl, IParameterSettings
    {
        //==============================================================
        // Field.
        //==============================================================

        private AxisManager _axis;

        //==============================================================
        // Property.
        //==============================================================

        #region IParameterSettings メンバ

        bool IParameterSettings.IsPossible8Byte
        {
            // This control has no 8-byte option, so the assigned value is ignored.
            set
            {
                //ここでは無効
            }
        }


        ChannelParam IParameterSettings.Parameter
        {
            get
            {
                // Each read builds a fresh ChannelParam reset by InitValues. The early return
                // below gives those reset values with only HasUnknown set.
                ChannelParam param = new ChannelParam();
                param.InitValues();

                param.HasUnknown = this.cmbBit.IsError;
                if (param.HasUnknown) return param;
                // Address entries always carry Value "FF". This is the same value that
                // CtrlDigitalSettingSelect's setter turns into a choice of its first row.
                param.Value = "FF";

                param.Address = this.txtAddress.Text.Trim();
                // SelectedValue comes from the TableValue column set as ValueMember in
                // Init_CmbItemBit. With nothing selected, the cast gives null.
                param.DataType = (string)this.cmbBit.SelectedValue;

                return param;
            }
            set
            {
                this.txtAddress.Text = value.Address;
                this.cmbBit.SelectedValue = value.DataType;
            }
        }

        #endregion

        //==============================================================
        // Method.
        //==============================================================

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tbl121">負論理一覧の入ったデータテーブル</param>
        /// <param name="axis">AxisManagerクラス</param>
        internal CtrlDigitalSettingAddress(DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121, AxisManager axis)
        {
            // InitializeComponent must come first so that cmbBit and txtAddress exist before
            // ChangeDataTable binds and resets them.
            this.InitializeComponent();

            this.ChangeDataTable(tbl121, axis);
        }

        /// <summary>
        /// 負論理一覧のデータテーブルを再構築を行う
        /// </summary>
        /// <param name="tbl121">負論理一覧の入ったデータテーブル</param>
        /// <param name="axis">AxisManagerクラス</param>
        public void ChangeDataTable(DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121, AxisManager axis)
        {
            // The combo is rebound before InitInputValues so index 0 refers to the new table;
            // an empty tbl121 (a channel with no axis) leaves nothing selected.
            this.Init_CmbItemBit(tbl121);
            this.InitInputValues();
            // The axis is stored for btnSearch_Click, which reads AxisObject from it. A control
            // built with a null axis cannot run Search.
            this._axis = axis;
        }

        #region SearchButton処理
        /// <summary>
        /// Searchボタンをクリックした際の処理
        /// </summary>
        /// <param name="sender">o</param>
        /// <param name="e">EventArgs</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            FrmAddressSearch frmSearch = null;
            // Reusing the form stored under "TraceRamMap" keeps one search form, and whatever
            // state it holds, for every click made against the same AxisManager.
            if (this._axis.AxisObject.ContainsKey("TraceRamMap"))
            {
                frmSearch = (FrmAddressSearch)this._axis.AxisObject["TraceRamMap"];
            }
            else
            {
                frmSearch = new FrmAddressSearch();
                this._axis.AxisObject["TraceRamMap"] = frmSearch;
            }

            //フォームの位置変更
            frmSearch.StartPosition = FormStartPosition.CenterParent;

            // Cancel leaves the address and bit unchanged.
            if (frmSearch.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // The dialog can also close without Cancel and without a chosen address; the inputs
            // stay unchanged in that case too.
            if (!frmSearch.IsSelectedAddress)
            {
                return;
            }

            this.txtAddress.Text = frmSearch.Addr;
            // A newly picked address always resets the bit choice to the first table row.
            this.cmbBit.SelectedIndex = 0;

            return;
        }
        #endregion

        #region CmbBitの初期化

        /// <summary>
        /// CmbBitの初期化を行う
        /// </summary>
        /// <param name="tbl121">負論理一覧</param>
        private void Init_CmbItemBit(DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121)
        {
            DataView dv = new DataView(tbl121);

            // The binding is dropped before DisplayMember and ValueMember change, so the members
            // are switched while nothing is bound. The new DataView is then attached, showing the
            // value-name text and returning TableValue.
            this.cmbBit.DataSource = null;
            this.cmbBit.DisplayMember = tbl121.TableValueNameStringColumn.ColumnName;
            this.cmbBit.ValueMember = tbl121.TableValueColumn.ColumnName;
            this.cmbBit.DataSource = dv;

        }
        #endregion CmbBitの初期化

        /// <summary>
        /// 各入力コントロールの初期化を行う
        /// </summary>
        private void InitInputValues()
        {
            this.txtAddress.Text = string.Empty;
            // With an empty table there is no index 0 to select, so the combo is left with no
            // selection.
            if (this.cmbBit.Items.Count > 0)
            {
                this.cmbBit.SelectedIndex = 0;
            }
        }

    }

}
