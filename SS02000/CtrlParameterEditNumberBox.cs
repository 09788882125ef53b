/*
 * Edits a plain numeric parameter in one up-down box, whose range, decimal places and step come
 * from the edit row when the control loads. Load fills the box from the default input value. If
 * conversion fails it falls back to the row's standard value, and then to the minimum. SetValue
 * turns the box value back into bytes of the row's data length and commits their hex with a
 * formatted display string. Load and SetValue each choose signed handling with the same data type
 * switch, so both lists must change together.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;


namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// パラメータ処理エディタコントロール
    /// 
    /// 数値割付、数値、時間、速度、加速度、「汎用整数」型他
    /// 数値入力をサポートしてくれます。
    /// </summary>
    public partial class CtrlParameterEditNumberBox : CtrlParameterEditBase
    {
        private string strVariUnit = null;
        private byte   bVariPoint;

        /// <summary>
        /// 外部から入力された単位
        /// </summary>
        public string VariableUnit
        {
            set
            {
                this.strVariUnit = value;
            }
        }

        /// <summary>
        /// 外部から入力された小数点位置
        /// </summary>
        public byte VariablePoint
        {
            set
            {
                this.bVariPoint = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtrlParameterEditNumberBox()
        {
            InitializeComponent();
        }

        private void CtrlParameterEditNumberBox_Load(object sender, EventArgs e)
        {
            // 値域表示
            this.lblRange.Text = string.Format(RANGE_FORMAT, this.rowEdit.LimitLowerDisplayString,this.rowEdit.LimitUpperDisplayString);
            // The limits are parsed from the display strings, so they are already in display
            // units, with decimals included.
            this.numInput.Minimum = decimal.Parse(this.rowEdit.LimitLowerDisplayString);
            this.numInput.Maximum = decimal.Parse(this.rowEdit.LimitUpperDisplayString);

            // 単位の表示
            this.lblUnit.Text = this.rowEdit.Unit;

            // When PointUnderLen is null, the box shows whole numbers.
            this.numInput.DecimalPlaces = rowEdit.IsPointUnderLenNull() ? 0 : rowEdit.PointUnderLen;
            // With 2 decimal places, the step is 1 / 10^2 = 0.01, so one click changes the last
            // shown digit.
            this.numInput.Increment = (decimal)(1d / Math.Pow(10d, this.numInput.DecimalPlaces));

            bool isSign = false;
            // Codes 01, 03, 80 and 81 are treated as signed, while 02, 04 and every other code are
            // treated as unsigned.
            switch (rowEdit.DataTypeCode)
            {
                case "01":
                case "03":
                case "80":
                case "81":
                    isSign = true;
                    break;
                case "02":
                case "04":
                default:
                    isSign = false;
                    break;
            }

            try
            {
                // Both a conversion error and a value outside Minimum and Maximum throw here, and
                // either one drops into the fallbacks below.
                this.numInput.Value = ConvertUtil.ToNumber(this.DefaultInputValue, (byte)this.numInput.DecimalPlaces, isSign);

            }
            catch
            {
                // 変換エラー
                try
                {
                    this.numInput.Value = Convert.ToDecimal(this.rowEdit.StandardValueDisplayString);
                }
                catch
                {
                    // This last fallback is the minimum, because it is always within the box's
                    // range.
                    numInput.Value = numInput.Minimum;
                }
            }
        }

        /// <summary>
        /// バイナリに反映する
        /// </summary>
        public override void SetValue()
        {
            // 格納変数件数
            byte dataLen = Convert.ToByte(this.rowEdit.DataLen);


            // 小数点下桁数
            byte pointUnderLength = (byte)(rowEdit.IsPointUnderLenNull() ? 0 : rowEdit.PointUnderLen);

            // This must match the switch in the Load handler, or the value would be read and
            // written with different signedness.
            bool isSign = false;
            switch (rowEdit.DataTypeCode)
            {
                case "01":
                case "03":
                case "80":
                case "81":
                    isSign = true;
                    break;
                case "02":
                case "04":
                default:
                    isSign = false;
                    break;
            }

            // 文字列フォーマット指定子
            string strFormat = "";
            // With 3 decimal places the format is "0.000", so 1.5 is shown as "1.500"; with 0, the
            // empty format gives the default decimal text.
            if( pointUnderLength > 0 )
            {
                strFormat = "0."+(new string( '0' , pointUnderLength ));
            }

             // The value is packed into dataLen bytes using the same sign and decimal count that
             // were used to read it.
             this.CommitValue(
                ConvertUtil.ToHex( ConvertUtil.ToBytes( this.numInput.Value , dataLen , isSign , pointUnderLength ) ) ,
                 this.numInput.Value.ToString( strFormat ) );
       }

        private void numInput_Validating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps the focus in the box until a number is entered, so an empty text
            // never reaches SetValue.
            if (numInput.Text.Length <= 0)
            {
                e.Cancel = true;
            }

        }
        
    }
}
