/*
 * Displays one parameter as a read-only row: a title label, a symbol label placed under it, a unit
 * label and a value text box. ControlInit must be called first; it turns the table record into the
 * bracketed symbol and unit texts and sets the control's height. The Value property then fills the
 * text box, and Clone rebuilds a copy by repeating that same sequence.
 */
namespace CalvaVik.SetupSystem.SS06300.Ctrl
{
    using System;
    using System.Windows.Forms;
    using static CalvaVik.SetupSystem.SS00080.DSAmpInfo;

    /// <summary>
    /// Class for parameter display for Motor and Amplifier Parameter.
    /// </summary>
    public partial class CtrlParameterDisp : UserControl, ICloneable
    {
        #region 変数

        public Label lblParameterName;
        public TextBox txtSetValue;
        public Label lblUnit;
        public Label lblSymbol;

        /// <summary>
        /// These hold the display forms, already wrapped in brackets, not the raw record text; they
        /// stay empty when the record has no symbol or unit.
        /// </summary>
        private string unit = string.Empty;
        private string symbol = string.Empty;

        /// <summary>
        /// A null record means that no symbol or unit is shown.
        /// </summary>
        private TBL_500_SetupApplicationAddressRow rec500 = null;
        private object val = null;

        #endregion 変数

        public CtrlParameterDisp()
        {
            InitializeComponent();
        }

        #region メソッド

        /// <summary>
        /// 初期化汎用メソッド
        /// </summary>
        /// <param name="title">パラメータタイトル</param>
        /// <param name="rec">500番テーブルレコードデータ</param>
        public void ControlInit(string title, TBL_500_SetupApplicationAddressRow rec)
        {
            this.rec500 = rec;
            if (this.rec500 == null)
            {
                this.symbol = string.Empty;
                this.unit = string.Empty;
            }
            else
            {
                // An empty Symbol or Unit leaves the field unchanged, so on a newly created
                // control it remains empty.
                if (rec.Symbol.Length > 0)
                {
                    // For example, a symbol "X" becomes "(X)" and a unit "rpm" becomes "[rpm]".
                    this.symbol = string.Format("({0})", rec.Symbol);
                }
                if (rec.Unit.Length > 0)
                {
                    this.unit = string.Format("[{0}]", rec.Unit);
                }
            }

            this.lblParameterName.Text = title;
            this.lblSymbol.Text = this.symbol;
            this.lblUnit.Text = this.unit;

            // A title that grew wider than 204 pixels is held in a fixed box of 204 by 24 pixels,
            // with AutoSize turned off so the label keeps that size.
            if (this.lblParameterName.Width > 204)
            {
                this.lblParameterName.AutoSize = false;
                this.lblParameterName.Width = 204;
                this.lblParameterName.Height = 24;
            }

            // The symbol sits directly under the title, so limiting the title's height also moves
            // the symbol up.
            this.lblSymbol.Top = this.lblParameterName.Top + this.lblParameterName.Height;

            // The control ends at the bottom of the symbol label.
            this.Height = this.lblSymbol.Top + this.lblSymbol.Height;
        }

        #endregion メソッド

        #region プロパティ

        /// <summary>
        /// Right Left テキスト並び
        /// </summary>
        public System.Windows.Forms.HorizontalAlignment TextAlign
        {
            get
            {
                return this.txtSetValue.TextAlign;
            }

            set
            {
                this.txtSetValue.TextAlign = value;
            }
        }

        /// <summary>
        /// 500番テーブルレコードデータ
        /// </summary>
        public TBL_500_SetupApplicationAddressRow Rec500
        {
            get
            {
                return this.rec500;
            }
        }

        /// <summary>
        /// パラメータのタイトル
        /// </summary>
        public string Title
        {
            get
            {
                return this.lblParameterName.Text;
            }
        }

        /// <summary>
        /// パラメータの略称
        /// </summary>
        public string Symbol
        {
            get
            {
                return this.symbol;
            }
        }

        /// <summary>
        /// パラメータの単位
        /// </summary>
        public string Unit
        {
            get
            {
                return this.unit;
            }
        }

        /// <summary>
        /// パラメータの設定値
        /// </summary>
        public object Value
        {
            get
            {
                return this.val;
            }

            set
            {
                this.val = value;

                // A null value clears the text box; any other value is shown through its ToString.
                if (this.val != null)
                {
                    this.txtSetValue.Text = this.val.ToString();
                }
                else
                {
                    this.txtSetValue.Text = string.Empty;
                }
            }
        }

        #endregion プロパティ

        /// <summary>
        /// コントロールを複製する
        /// </summary>
        /// <returns>クローンのコントロール</returns>
        public Object Clone()
        {
            CtrlParameterDisp clone = new CtrlParameterDisp();

            // The symbol, unit and height are computed again by ControlInit from the same title
            // and record rather than copied, and the clone gets the same value object.
            clone.Dock = this.Dock;
            clone.TextAlign = this.TextAlign;

            clone.ControlInit(this.Title, this.rec500);
            clone.Value = this.Value;

            return clone;
        }
    }
}
