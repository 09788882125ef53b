/*
 * A drop-down control that lists each tbl121 row as "symbol:name" text with its TableValue as the
 * value, exposed as ChannelParam.Value through IParameterSettings. ChangeDataTable copies the rows
 * into the designer's local tblParameter and rebinds the combo to a DataView of it. It then calls
 * cmbParameter.Clear and selects the first row. The getter returns Value only when the combo has
 * no error and a non-empty selection. The setter maps "FF" to the first row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    /// <summary>
    /// 負論理パラメータ設定用のDynamicセレクトボックスコントロール
    /// </summary>
    [ToolboxItem(false)]
    public partial class CtrlDigitalSettingSelect : UserControl, IParameterSettings
    {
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
                // A fresh ChannelParam is reset by InitValues on each read, so every early return
                // below yields those defaults.
                ChannelParam param = new ChannelParam();
                param.InitValues();

                param.HasUnknown = this.cmbParameter.IsError;
                if (param.HasUnknown) return param;

                // A null or empty selection leaves Value at its InitValues default instead of
                // storing an empty string.
                if (this.cmbParameter.SelectedValue == null) return param;
                if (this.cmbParameter.SelectedValue.ToString().Length < 1) return param;
                // The val column was created without a DataType, so it is a string column and this
                // cast receives a string.
                param.Value = (string)this.cmbParameter.SelectedValue;

                return param;
            }
            set
            {
                // "FF", the value CtrlDigitalSettingAddress always returns, selects the first row
                // directly. Any other value is looked up against the val column.
                if (value.Value.Equals("FF"))
                {
                    this.cmbParameter.SelectedIndex = 0;
                }
                else
                {
                    this.cmbParameter.SelectedValue = value.Value;
                }
            }
        }

        #endregion

        //==============================================================
        // Method.
        //==============================================================

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tbl121">負論理一覧の入ったデータテーブル</param>
        internal CtrlDigitalSettingSelect(DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121)
        {
            // tblParameter and cmbParameter exist only after InitializeComponent, which
            // ChangeDataTable relies on.
            this.InitializeComponent();

            this.ChangeDataTable(tbl121);
        }

        #endregion コンストラクタ

        #region DataTableのチェンジ＆設定オブジェクト初期化
        /// <summary>
        /// 負論理一覧のデータテーブルを再構築を行う
        /// </summary>
        /// <param name="tbl121">負論理一覧の入ったデータテーブル</param>
        public void ChangeDataTable(DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121)
        {
            this.Init_CmbItem(tbl121);

            this.cmbParameter.Clear();
            // An empty tbl121 (a channel with no axis) leaves nothing selected.
            if (this.cmbParameter.Items.Count > 0)
            {
                this.cmbParameter.SelectedIndex = 0;
            }
        }
        #endregion
        #region cmbParameterの初期化

        /// <summary>
        /// cmbParameterの初期化を行う
        /// </summary>
        /// <param name="tbl121">負論理一覧</param>
        private void Init_CmbItem(DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121)
        {
            // The local table is emptied first so repeated calls replace the rows instead of
            // appending to them. Each tbl121 row then becomes one entry in the same order; for
            // example, symbol "A" and name "X" display as "A:X".
            this.tblParameter.Rows.Clear();
            foreach (var row in tbl121)
            {
                DataRow drAdd = this.tblParameter.NewRow();
                drAdd[colVal] = row.TableValue;
                drAdd[colText] = string.Concat(row.TableSymbol, ":", row.TableValueNameString);

                this.tblParameter.Rows.Add(drAdd);
            }

            DataView dv = new DataView(this.tblParameter);

            // Unbinding before the member names change, and binding the fresh DataView last, makes
            // the combo show the text column and return the val column.
            this.cmbParameter.DataSource = null;
            this.cmbParameter.DisplayMember = colText.ColumnName;
            this.cmbParameter.ValueMember = colVal.ColumnName;
            this.cmbParameter.DataSource = dv;

            return;
        }
        #endregion cmbParameterの初期化
    }

}
