/*
 * A read-only display of one parameter: its name, the symbol in parentheses, the value in a
 * non-editable text box, and the unit in square brackets. An instance is filled by ControlInit
 * with a title and an address row, then by Value. The copy constructor and Clone both build a new
 * control by replaying Dock, TextAlign, ControlInit and Value from the source.
 */
using System;
using System.Windows.Forms;
namespace CalvaVik.SetupSystem.SS06300.UIParts
{
    /// <summary>
    /// パラメータ表示・印刷ユーザーコントロール
    /// </summary>
    public partial class CtrlParameterDispPrint : UserControl,ICloneable
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtrlParameterDispPrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtrlParameterDispPrint(CtrlParameterDisp ctrl)
        {
            // Takes title, row, value and alignment from a CtrlParameterDisp, so the copy shows
            // the same content.
            InitializeComponent();
            this.Dock = ctrl.Dock;
            this.TextAlign = ctrl.TextAlign;
            this.ControlInit(ctrl.Title, ctrl.Rec500);
            this.Value = ctrl.Value;
        }

        private string unit = String.Empty;

        private string symbol = String.Empty;

        private SetupSystem.SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressRow rec500;

        /// <summary>
        /// 初期化を行う
        /// </summary>
        public void ControlInit( string title, SetupSystem.SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressRow rec)
        {
            this.rec500 = rec;
            // With a null row only the title changes; the symbol and unit labels show the fields
            // as they stand, which are empty on a fresh instance.
            if ( this.rec500 != null)
            {
                // An empty Symbol leaves the field unchanged; a non-empty one such as "X" becomes
                // "(X)". Unit follows the same rule with square brackets.
                if (rec.Symbol.Length > 0)
                {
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
        }


        /// <summary>
        /// 表示する数値内容の配置
        /// </summary>
        public HorizontalAlignment TextAlign 
        { 
            get{return this.txtSetValue.TextAlign;} 
            set{this.txtSetValue.TextAlign = value;}
        }

        /// <summary>
        /// SetupApplicationAddressのデータレコード
        /// </summary>
        public SetupSystem.SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressRow Rec500
        {
            get { return this.rec500; }
        }

        /// <summary>
        /// ラベル表示された文字列(ParameterName)
        /// </summary>
        public string Title
        {
            get { return this.lblParameterName.Text; }
        }

        /// <summary>
        /// ラベル表示されたSymbol文字列
        /// </summary>
        public string Symbol
        {
            get
            {
                return this.symbol;
            }
        }

        
        /// <summary>
        /// ラベル表示されたUnit文字列
        /// </summary>
        public string Unit
        {
            get
            {
                return this.unit;
            }
        }

        private object val;
        /// <summary>
        /// 表示する数値
        /// </summary>
        public object Value
        {
            get { return this.val; }
            set
            {
                // A null value shows empty text; anything else shows its ToString output, so
                // formatting depends on the stored object's type.
                this.val = value;
                if ( this.val != null )
                {
                    this.txtSetValue.Text = this.val.ToString();
                }
                else
                {
                    this.txtSetValue.Text = String.Empty;
                }
            }
        }

        #region ICloneable メンバ

        /// <summary>
        /// クローンする。
        /// </summary>
        public object Clone()
        {
            // Built with the default constructor and then filled the same way as the copy
            // constructor; n.Value receives the same object, not a copy.
            CtrlParameterDispPrint n = new CtrlParameterDispPrint();
            n.Dock = this.Dock;
            n.TextAlign = this.TextAlign;
            n.ControlInit(this.Title, this.rec500 );
            n.Value = this.Value;
            return n;
        }

        #endregion
    }
}
