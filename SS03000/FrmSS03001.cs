using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00100;

namespace CalvaVik.SetupSystem.SS03000
{
    /// <summary>
    /// モニタパラメータ選択画面：モニタ項目ごとの表示/非表示（Visible）を選ばせ、OK で MonitorParameter の行に書き戻す。
    /// 表示制約（FrmSS03000.MonitorDisplayEnabledColumnName 列が false）の項目は一覧に出さない。
    /// </summary>
    public class FrmSS03001 : FrmSS00101
    {
        private readonly CheckedListBox dParamList = new CheckedListBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FrmSS03001()
        {
            Text = "Monitor parameter selection";
            ClientSize = new Size(600, 420);
            StartPosition = FormStartPosition.CenterParent;
            dParamList.CheckOnClick = true;
            dParamList.SetBounds(8, 48, 584, 324);
            dParamList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnOK.Text = "OK";
            btnOK.SetBounds(436, 384, 75, 26);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(517, 384, 75, 26);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            // 基底の pnlBase（Fill、上端にアンプ・モータ型式：幅 600）の上に置く
            pnlBase.Controls.Add(dParamList);
            pnlBase.Controls.Add(btnOK);
            pnlBase.Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>モニタ項目（表示/非表示を書き戻す表）</summary>
        public DSParameter.TBL_ParameterInfoDataTable MonitorParameter { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (DSParameter.TBL_ParameterInfoRow row in MonitorParameter.Rows)
            {
                if (!IsSelectable(row))
                {
                    continue;
                }
                string name = row.IsSymbolNull() ? row.Name : row.Symbol + "  " + row.Name;
                dParamList.Items.Add(new Item { Row = row, Text = name }, IsVisible(row));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dParamList.Items.Count; i++)
            {
                DSParameter.TBL_ParameterInfoRow row = ((Item)dParamList.Items[i]).Row;
                row[MonitorParameter.VisibleColumn] = dParamList.GetItemChecked(i)
                    ? (byte)MonitorInfo.VISIBLE.VISIBLE : (byte)MonitorInfo.VISIBLE.INVISIBLE;
            }
        }

        /// <summary>表示制約の列が無いか true なら選べる</summary>
        internal static bool IsSelectable(DataRow row)
        {
            DataColumn col = row.Table.Columns[FrmSS03000.MonitorDisplayEnabledColumnName];
            return col == null || !(row[col] is bool) || (bool)row[col];
        }

        internal static bool IsVisible(DSParameter.TBL_ParameterInfoRow row)
        {
            object v = row[((DSParameter.TBL_ParameterInfoDataTable)row.Table).VisibleColumn];
            return v != DBNull.Value && Convert.ToInt32(v) == (int)MonitorInfo.VISIBLE.VISIBLE;
        }

        private class Item
        {
            public DSParameter.TBL_ParameterInfoRow Row;
            public string Text;
            public override string ToString() { return Text; }
        }
    }
}
