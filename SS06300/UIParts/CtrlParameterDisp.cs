/*
 * A read-only display of one parameter: its name, its address symbol in parentheses, its unit in
 * brackets and its current value as text. ControlInit fills the labels from a parameter table row,
 * and Value sets the text box. Clone rebuilds a copy through the same two steps.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS06300.UIParts
{
    /// <summary>
    /// パラメータ表示用パーツ
    /// </summary>
    public partial class CtrlParameterDisp : UserControl, ICloneable
    {
        /// <summary>
        /// パラメータテーブル行
        /// </summary>
        DSAmpInfo.TBL_500_SetupApplicationAddressRow rec500;

        /// <summary>
        /// パラメータ値
        /// </summary>
        object val;

        /// <summary>
        /// パラメータ単位
        /// </summary>
        string unit = string.Empty;

        /// <summary>
        /// アドレス記号
        /// </summary>
        string symbol = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtrlParameterDisp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        /// <param name="title">機能名</param>
        /// <param name="rec">パラメータテーブル行設定値</param>
        public void ControlInit(string title, DSAmpInfo.TBL_500_SetupApplicationAddressRow rec)
        {
            rec500 = rec;
            // With a null row or an empty Symbol or Unit, the earlier field text stays, which is
            // empty on a new control. Symbol "A1" and Unit "mm" become "(A1)" and "[mm]".
            if (rec500 != null)
            {
                if (rec.Symbol.Length > 0)
                {
                    symbol = string.Format("({0})", rec.Symbol);
                }
                if (rec.Unit.Length > 0)
                {
                    unit = string.Format("[{0}]", rec.Unit);
                }
            }

            // The labels are written even when the row is null, so the title always shows.
            lblParameterName.Text = title;
            lblSymbol.Text = symbol;
            lblUnit.Text = unit;
        }

        /// <summary>
        /// テキストボックスのテキスト配置プロパティ
        /// </summary>
        public HorizontalAlignment TextAlign
        {
            get { return txtSetValue.TextAlign; }
            set { txtSetValue.TextAlign = value; }
        }

        /// <summary>
        /// パラメータテーブル行プロパティ
        /// </summary>
        public DSAmpInfo.TBL_500_SetupApplicationAddressRow Rec500
        {
            get { return rec500; }
        }

        /// <summary>
        /// 機能名プロパティ
        /// </summary>
        public string Title
        {
            get { return lblParameterName.Text; }
        }

        /// <summary>
        /// アドレス記号プロパティ
        /// </summary>
        public string Symbol
        {
            get { return symbol; }
        }

        /// <summary>
        /// パラメータ単位プロパティ
        /// </summary>
        public string Unit
        {
            get { return unit; }
        }

        /// <summary>
        /// パラメータ値プロパティ
        /// </summary>
        public object Value
        { 
            get { return val; }
            set 
            {
                val = value;
                // Null shows as empty text, and any other value shows its ToString result. The
                // getter returns the object itself.
                if (val != null)
                {
                    txtSetValue.Text = val.ToString();
                }
                else
                {
                    txtSetValue.Text = string.Empty;
                }
            }
        }


        #region ICloneable メンバ
        /// <summary>
        /// クローン
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            CtrlParameterDisp ret = new CtrlParameterDisp();
            ret.Dock = this.Dock;
            ret.TextAlign = this.TextAlign;
            // Passes the same row reference and the title label text. The copy rebuilds symbol and
            // unit from the row rather than copying the formatted strings.
            ret.ControlInit(Title, rec500);
            // The value object is shared, not copied.
            ret.Value = this.Value;

            return ret;
        }

        #endregion
    }
}
