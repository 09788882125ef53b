/*
 * A user control that edits one number either as a decimal value in numData or as hexadecimal text
 * in hexData, switched from its right-click menu. The two views are kept in step by
 * ConvertHexaToDecimal and ConvertDecimalToHexa. Hex text is parsed by the NumericClassBase built
 * for the current DataType and divided by 10^DecimalPlaces, while a decimal value is multiplied by
 * 10^DecimalPlaces before it is written as hex. Both conversions check the result against MinValue
 * and MaxValue and set IsError, which in hex mode swaps hexData for the "(Unknown)" box
 * txtHexUnknown. Limits come from DataType and DecimalPlaces, and the DecimalPlaces setter does
 * not rescale them, so set DecimalPlaces before DataType.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;
using Welverix.Framework.Controls.Windows;
using System.ComponentModel;

namespace CalvaVik.SetupSystem.SS10000.UIParts
{
    public partial class ExtDecimalHexaInput_PointData : UserControl
    {
        #region デリゲート定義

        /// <summary>
        /// Upボタンクリック後に発生するイベントに渡される情報
        /// </summary>
        /// <param name="sender">お荷物</param>
        /// <param name="args"></param>
        public delegate void ExtUpDownEventHandler(Object sender, ExtUpDownEventArgs args);
        #endregion デリゲート定義


        #region イベント定義

        /// <summary>
        /// 任意桁数エディット値が変更されたときに発生する
        /// </summary>
        public event EventHandler DisplayChanged;

        /// <summary>
        /// 任意桁数エディット値が変更されたときに発生する
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// アップダウン ボタンが押された後に発生します。
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [Description("アップダウン ボタンが押された後に発生します。")]
        public event ExtUpDownEventHandler UpDownClick;
        #endregion イベント定義


        /// <summary>
        /// 表示タイプ
        /// </summary>
        public enum DecimalHexaType
        {
            /// <summary>
            /// Each member's number is the radix it shows in; the code here only compares members
            /// and does not use these numbers.
            /// </summary>
            Decimal = 10, // 10進表示
            Hexa = 16     // 16進表示
        }


        #region メンバ定義

        /// <summary>
        /// 現在の表示タイプ
        /// </summary>
        DecimalHexaType dispType = DecimalHexaType.Decimal;

        /// <summary>
        /// 16進✞の型
        /// </summary>
        DataType dataType = DataType.Int;

        /// <summary>
        /// エラー表示状態
        /// </summary>
        bool isError = false;


        #endregion メンバ定義

        #region イベント

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExtDecimalHexaInput_PointData()
        {
            // The constructor does not call SetDataType, so until DataType is assigned the hex
            // limits stay at "0" and "F" and numData keeps the limits it got in
            // InitializeComponent.
            InitializeComponent();

            // txtHexUnknown takes hexData's place in hex mode while IsError is true, and copying
            // hexData's colours, font, border and alignment makes it look like that box. The copy
            // happens once: later Font or ForeColor changes reach hexData but not txtHexUnknown,
            // and only ReadOnly updates its BackColor.
            this.txtHexUnknown.Text = "(Unknown)";
            this.txtHexUnknown.BackColor = this.hexData.BackColor;
            this.txtHexUnknown.ForeColor = this.hexData.ForeColor;
            this.txtHexUnknown.Font = this.hexData.Font;
            this.txtHexUnknown.BorderStyle = this.hexData.BorderStyle;
            this.txtHexUnknown.TextAlign = this.hexData.TextAlign;
        }

        /// <summary>
        /// 右クリックメニューが表示されるときに発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuRightClick_Opening(object sender, CancelEventArgs e)
        {
            // エラー時は右クリックメニュー無しにしちゃう
            if (this.IsError)
            {
                // Cancelling Opening keeps the menu closed, so the display type cannot be switched
                // from the menu while the value is in error.
                e.Cancel = true;
                return;
            }

            // Only the item for the other display is shown, which lets tsmDispChange_Click flip
            // the type without checking which item was clicked.
            if (this.dispType == DecimalHexaType.Hexa)
            {
                this.tsmDecimal.Visible = true;
                this.tsmHex.Visible = false;
            }
            else
            {
                this.tsmDecimal.Visible = false;
                this.tsmHex.Visible = true;
            }

        }

        /// <summary>
        /// ｳ  x ハ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmDispChange_Click(object sender, EventArgs e)
        {
            // Shared by tsmDecimal and tsmHex. Going through the DisplayType setter also converts
            // the value and raises DisplayChanged.
            if (this.dispType == DecimalHexaType.Hexa)
            {
                this.DisplayType = DecimalHexaType.Decimal;
            }
            else
            {
                this.DisplayType = DecimalHexaType.Hexa;
            }
        }

        #endregion イベント

        #region プロパティ

        /// <summary>
        /// 表示タイプ
        /// </summary>
        public DecimalHexaType DisplayType
        {
            get
            {
                return this.dispType;
            }
            // Switching runs in a fixed order: show the incoming control, store the new type,
            // recompute visibility, convert the value into the shown control, then raise
            // DisplayChanged. The first branch tests the old dispType, not value, so leaving
            // Decimal shows the hex panel. The setter does not compare value with the current
            // type, so assigning the same type still reconverts and raises the event.
            set
            {
                //----------------------------------------------------
                // FwingコントロールはdispTypeから変更されたときはSaveデータ
                // （データ用コントロール）の値が優先されて表示される為、
                // 見た目  コントロール
                // FwingコントロールはdispType = valueの前に
                // Visible = trueをセットして切替えの備える
                //----------------------------------------------------

                if (this.dispType == DecimalHexaType.Decimal)
                {
                    //---------------------
                    // 10 2
                    //---------------------
                    this.pnlHexText.Visible = true;
                    // Focused is true only when the user control itself holds focus, not a child.
                    // In that case focus moves to the hex box before numData is hidden.
                    if (this.Focused)
                        this.hexData.Focus();
                }
                else
                {
                    //---------------------
                    // 16 2
                    //---------------------
                    this.numData.Visible = true;
                    // Same step for the move back to decimal: numData is shown and takes focus
                    // before the hex side is hidden below.
                    if (this.Focused)
                        this.numData.Focus();
                }

                // From here on dispType holds the new type, and the visibility flags and the
                // conversion below follow it.
                this.dispType = value;

                //---------------------
                // idFXfĉ\ȏꍇ̂ݕ\
                //---------------------
                this.pnlHexText.Visible = ((this.dispType != DecimalHexaType.Decimal) && !this.isError);
                // Example: switching to Hexa while isError is true hides pnlHexText and shows
                // txtHexUnknown. In Decimal mode numData is shown whatever isError is.
                this.numData.Visible = (this.dispType == DecimalHexaType.Decimal);
                this.txtHexUnknown.Visible = ((this.dispType != DecimalHexaType.Decimal) && this.isError);

                //---------------------
                // 16oݒɕϊ
                //---------------------
                if (this.dispType == DecimalHexaType.Decimal)
                {
                    // Entering Decimal parses the current hex text into numData, and entering Hexa
                    // writes numData's value as hex. A value outside MinValue..MaxValue sets
                    // IsError and leaves the target control unchanged.
                    this.ConvertHexaToDecimal(this.TextX);
                }
                else
                {
                    this.ConvertDecimalToHexa(this.Value);
                }


                // Raised after the conversion, so handlers already see the converted Text.
                if (this.DisplayChanged != null)
                {
                    this.DisplayChanged(this, new EventArgs());
                }

            }
        }

        /// <summary>
        /// ̌^
        /// </summary>
        public DataType DataType
        {
            get
            {
                return dataType;
            }
            set
            {
                // SetDataType rebuilds the hex box settings and both decimal limits, replacing any
                // MaxValue, MinValue, MaxValueHex or MinValueHex set earlier.
                dataType = value;
                SetDataType();
            }
        }

        /// <summary>
        /// _Ō
        /// </summary>
        public int DecimalPlaces
        {
            get
            {
                return this.numData.DecimalPlaces;
            }
            set
            {
                // ͈͊Ȍꍇ͎_C
                if ((value > 17) || (value < -1))
                    return;

                // Values above 17 or below -1 are dropped above with no change. Increment becomes
                // one unit of the last decimal place: 2 gives 1/100 = 0.01, 0 gives 1. Maximum and
                // Minimum are not rescaled here.
                this.numData.DecimalPlaces = value;
                this.numData.Increment = (decimal)(1 / Math.Pow(10, value));
            }
        }

        /// <summary>
        /// 2l
        /// </summary>
        public string TextX
        {
            get
            {
                return this.hexData.Text;
            }
            set
            {
                // 16nɏڃfR[hł鎖mFB
                if (this.ConvertHexaToDecimal(value) == false)
                    return;

                // The conversion above has already checked value, written the result to numData
                // and set IsError, and a failing value returns before the hex text changes. An
                // empty value is accepted because the conversion treats it as 0, but the box then
                // shows MinValueHex.
                if (value.Length > 0)
                {
                    this.hexData.Text = value;
                }
                else
                {
                    this.hexData.Text = this.MinValueHex;
                }
                // This conversion takes value as passed, not hexData.Text, so for an empty string
                // numData is set to 0 while the hex box shows MinValueHex.
                this.ConvertHexaToDecimal(value);
            }
        }

        /// <summary>
        /// 10l
        /// </summary>
        public decimal Value
        {
            get
            {
                return numData.Value;
            }
            set
            {
                // 10nɏڃfR[hł鎖mFB
                if (this.ConvertDecimalToHexa(value) == false)
                    return;

                // Reached only when ConvertDecimalToHexa accepted value and already wrote its hex
                // form. An out-of-range value sets IsError and leaves numData as it was.
                numData.Value = value;
            }
        }


        #region ForeBack֌W

        /// <summary>
        /// ݎ̕\Œl@(Welverix)Text
        /// </summary>
        public override string Text 
        {
            // Returns the representation that is showing: numData.Value as a decimal string in
            // Decimal mode, the raw hex text otherwise. In Hexa mode with an error this is still
            // hexData.Text, not "(Unknown)".
            get
            {
                // \6OLŒł邽colDataW؂error時
                if (this.dispType == DecimalHexaType.Decimal)
                {
                    return this.numData.Value.ToString();
                }
                else
                {
                    return this.hexData.Text;
                }
            }
        }

        /// <summary>
        /// ͂wi
        /// </summary>
        public Color InputBackColor
        {
            // The getter reads hexData only, and the setter gives hexData, lblHexa and numData the
            // same colour.
            get { return this.hexData.BackColor; }
            set
            {
                this.hexData.BackColor = value;
                this.lblHexa.BackColor = value;
                this.numData.BackColor = value;
            }
        }

        /// <summary>
        /// tHg
        /// </summary>
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                this.hexData.Font = value;
                this.lblHexa.Font = value;
                this.pnlHexText.Font = value;
            }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                // txtHexUnknown is not set here and keeps the colour copied in the constructor.
                base.ForeColor = value;
                this.hexData.ForeColor = value;
                this.lblHexa.ForeColor = value;
                this.pnlHexText.ForeColor = value;
                this.numData.ForeColor = value;
            }
        }

        public bool ReadOnly
        {
            get { return this.hexData.ReadOnly; }
            set
            {
                this.hexData.ReadOnly = value;
                this.hexData.TabStop = !value;
                this.numData.ReadOnly = value;
                this.numData.TabStop = !value;
                //----------------------------
                //  txtHexUnknownɕ\K
                //----------------------------
                this.txtHexUnknown.TabStop = !value;
                // Read-only switches the background between SystemColors.Control and Window and
                // copies it to hexData, lblHexa and txtHexUnknown; numData's back colour is not
                // set here. Clearing TabStop on the input boxes makes tabbing skip a read-only
                // control.
                if (value)
                {
                    this.BackColor = SystemColors.Control;
                }
                else
                {
                    this.BackColor = SystemColors.Window;
                }
                this.hexData.BackColor = this.BackColor;
                this.lblHexa.BackColor = this.BackColor;
                this.txtHexUnknown.BackColor = this.BackColor;
            }
        }

        public bool AllowsReadOnlyUpDown
        {
            get { return this.numData.AllowsReadOnlyUpDown; }
            set { this.numData.AllowsReadOnlyUpDown = value; }
        }


        /// <summary>
        /// LXgɂāA̒u
        /// </summary>
        public HorizontalAlignment TextAlign
        {
            get
            {
                return this.hexData.TextAlign;
            }
            set
            {
                // Aligns only the hex box; NumberAlign aligns numData.
                this.hexData.TextAlign = value;
            }
        }


        #endregion ForeBack֌W



        /// <summary>
        /// 16ő傤̒l
        /// </summary>
        public string MaxValueHex
        {
            get
            {
                return this.hexData.ExtMaximum;
            }
            set
            {
                //----------------------------
                // ExtMaximum vZB܂olő̖l16olɕϊĕʒm
                // ̂ŌXlĂ
                //----------------------------
                this.hexData.ExtMaximum = value;

                // A hex limit is brought to numData's scale: the parsed integer is divided by
                // 10^DecimalPlaces and rounded to DecimalPlaces digits, midpoints away from zero.
                // Example: if ParseFromHexa yields 1000 and DecimalPlaces is 2, numData.Maximum
                // becomes 10.00. A later DataType assignment replaces this limit.
                NumericClassBase nc = NumericClassBase.CreateNumericClass(this.dataType);
                this.numData.Maximum = Math.Round( 
                        decimal.Divide(nc.ParseFromHexa(value), (decimal)Math.Pow(10, this.DecimalPlaces))
                        , this.DecimalPlaces, MidpointRounding.AwayFromZero );

            }
        }


        /// <summary>
        /// 16ōŏ̒l
        /// </summary>
        public string MinValueHex
        {
            get
            {
                return this.hexData.ExtMinimum;
            }
            set
            {
                this.hexData.ExtMinimum = value;

                // Same scaling as MaxValueHex, applied to the lower limit.
                NumericClassBase nc = NumericClassBase.CreateNumericClass(this.dataType);
                this.numData.Minimum = Math.Round(
                        decimal.Divide(nc.ParseFromHexa(value), (decimal)Math.Pow(10, this.DecimalPlaces))
                        , this.DecimalPlaces, MidpointRounding.AwayFromZero);

            }
        }

        /// <summary>
        /// 16LϗLݒ
        /// </summary>
        public bool HexaZeroPadding
        {
            get
            {
                return this.hexData.ExtAutoZeroPadding;
            }
            set
            {
                this.hexData.ExtAutoZeroPadding = value;
            }
        }

        /// <summary>
        /// ųحߗpͰ
        /// </summary>
        public decimal Increment
        {
            get
            {
                return this.numData.Increment;
            }
            set
            {
                // Replaces the step that DecimalPlaces set, and a later DecimalPlaces assignment
                // overwrites it again.
                this.numData.Increment = value;
            }
        }

        /// <summary>
        /// 1000ڗ؎̌
        /// </summary>
        public bool ThousandsSeparator
        {
            get
            {
                return this.numData.ThousandsSeparator;
            }
            set
            {
                this.numData.ThousandsSeparator = value;
            }
        }


        /// <summary>
        /// Ex͐lؒ
        /// </summary>
        public HorizontalAlignment NumberAlign
        {
            get
            {
                return this.numData.TextAlign;
            }
            set
            {
                this.numData.TextAlign = value;
            }
        }

        /// <summary>
        /// 10ő傤̒l
        /// </summary>
        public decimal MaxValue
        {
            get
            {
                return numData.Maximum;
            }
            set
            {
                numData.Maximum = value;

                NumericClassBase nc = NumericClassBase.CreateNumericClass(this.dataType);
                // The reverse of MaxValueHex: the limit read back from numData is multiplied by
                // 10^DecimalPlaces before hex formatting. Example: MaxValue 10.00 with
                // DecimalPlaces 2 passes 1000 to ToHexa.
                this.hexData.ExtMaximum = (nc.ToHexa(numData.Maximum * (decimal)Math.Pow(10, this.DecimalPlaces)));
            }
        }

        /// <summary>
        /// 10ōŏ̒l
        /// </summary>
        public decimal MinValue
        {
            get
            {
                return numData.Minimum;
            }
            set
            {
                numData.Minimum = value;

                NumericClassBase nc = NumericClassBase.CreateNumericClass(this.dataType);
                // Uses numData.Minimum as read back, not value, so the hex limit matches whatever
                // numData stored.
                this.hexData.ExtMinimum = ( nc.ToHexa(numData.Minimum * (decimal)Math.Pow(10, this.DecimalPlaces)));
            }
        }

        #endregion プロパティ

        #region 内部メソッド

        /// <summary>
        /// Passes the type's byte size, signedness and full hex range to hexData, then sets
        /// MaxValue before MinValue. Each of those setters writes numData's limit and rewrites the
        /// matching hex limit. Example: with DecimalPlaces 1 the type's MaxValue is divided by 10
        /// for numData, then multiplied by 10 again for the hex limit.
        /// </summary>
        private void SetDataType()
        {
            NumericClassBase nc = NumericClassBase.CreateNumericClass(this.dataType);

            this.hexData.SetProperty(
                this.GetByteLength(nc.ByteSize),
                nc.IsSigh,
                nc.ToHexa(nc.MinValue),
                nc.ToHexa(nc.MaxValue),
                "0"
                );

            this.MaxValue = nc.MaxValue / (decimal)Math.Pow(10, this.DecimalPlaces);
            this.MinValue = nc.MinValue / (decimal)Math.Pow(10, this.DecimalPlaces);
        }

        /// <param name="b"></param>
        /// <returns></returns>
        private ByteLength GetByteLength(byte b)
        {
            // Sizes 1, 2, 4 and 8 map to the matching ByteLength; any other size falls back to
            // Four.
            switch (b)
            {
                case 1:
                    return ByteLength.One;
                case 2:
                    return ByteLength.Two;
                case 4:
                    return ByteLength.Four;
                case 8:
                    return ByteLength.Eight;
                default:
                    return ByteLength.Four;
            }
        }


        /// <summary>
        /// 16i16i10jϊܗ\̃`FbN
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool ConvertHexaToDecimal(string value)
        {
            // Returns false and sets IsError when value fails to parse for the current dataType or
            // its scaled result lies outside MinValue..MaxValue, and numData then stays as it was.
            // An empty string skips parsing and counts as 0.
            NumericClassBase nc = NumericClassBase.CreateNumericClass(this.dataType);
            var d = new decimal(0);

            //-----------------------
            // 16i->10jɕϊB
            // 9ő̌ĂƁAUInt64̏ŕϊĂd
            // _܂Ƃ߂ĕϊs
            //-----------------------
            if (value.Length > 0)
            {
                try
                {
                    d = nc.ParseFromHexa(value);
                }
                catch
                {
                    this.IsError = true;
                    return false;
                }

            }

            // Hex text holds the value as a whole count of the last decimal place, so it is
            // divided back down. Example: if ParseFromHexa yields 1234 and DecimalPlaces is 2, d
            // becomes 12.34.
            d = decimal.Divide(d,(decimal)Math.Pow(10, this.DecimalPlaces));


            //-----------------------
            // 10iϊj͈͊ȌꍇZ[t
            //-----------------------
            if (d < this.MinValue || d > this.MaxValue)
            {

                this.IsError = true;
                return false;
            }
            else
            {
                // A successful conversion clears any earlier error before numData is updated.
                this.IsError = false;
            }

            //f[ݒ
            this.numData.Value = d;

            // numData.Value was just assigned. If that raises numData's ValueChanged,
            // numData_ValueChanged runs Data_Validated again and raises this control's
            // ValueChanged before true is returned.
            return true;
        }


        /// <summary>
        /// 10i16jϊ\̃`FbN
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool ConvertDecimalToHexa(decimal value)
        {
            // The range is checked on the unscaled decimal before any hex is written, so an
            // out-of-range value only sets IsError and leaves hexData's text unchanged.
            if (value < this.MinValue || value > this.MaxValue)
            {
                this.IsError = true;
                return false;
            }
            else
            {
                this.IsError = false;
            }

            NumericClassBase nc = NumericClassBase.CreateNumericClass(this.dataType);

            // Scaling up gives the integer the hex box holds. Example: 12.34 with DecimalPlaces 2
            // becomes 1234, which ToHexa then formats.
            decimal d = decimal.Multiply(value,(decimal)Math.Pow(10, this.DecimalPlaces));

            this.hexData.Text = nc.ToHexa(d);

            return true;

        }


        protected override void OnResize(EventArgs e)
        {
            // After the base handling the height is pinned to numData's, so the control keeps the
            // numeric box's height and only its width follows a resize.
            base.OnResize(e);
            //-------------------
            // ̊gkɉĂ鍂̕ύX
            //-------------------
            this.Height = this.numData.Height;
        }



        /// <summary>
        /// σC\jOő͈̓`FbŀB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Data_Validated(object sender, EventArgs e)
        {
            //-----------------------
            // _\̏ꍇ
            //-----------------------
            if (this.dispType == DecimalHexaType.Decimal)
            {
                // Runs when either input box is validated and on every numData value change. In
                // Decimal mode numData is the source and the hex text follows; in Hexa mode the
                // typed hex is the source and numData follows. Both directions set IsError again.
                this.ConvertDecimalToHexa(this.Value);
            }
            else
            {
                this.ConvertHexaToDecimal(this.TextX);
            }
        }

        #endregion 内部


        #region 内部デリゲートの定義

        /// <summary>
        /// Upボタンが押された後発生するハンドラ
        /// </summary>
        /// <param name="args"></param>
        protected virtual void OnUpDownClick(ExtUpDownEventArgs args)
        {
            // Raised with this control as sender rather than numData.
            if (this.UpDownClick != null)
            {
                this.UpDownClick(this, args);
            }

        }
        #endregion 内部デリゲートの定義

        /// <summary>
        /// エラー状態
        /// </summary>
        public bool IsError
        {
            get
            {
                return this.isError;
            }
            set
            {
                // Returns early when the state is unchanged, so focus and visibility change only
                // on a real change.
                if (this.isError == value)
                    return;

                this.isError = value;

                if (this.dispType == DecimalHexaType.Decimal)
                {
                    //------------------
                    // 10進数
                    //------------------
                    this.numData.IsError = this.isError;
                    // In Decimal mode numData shows the error itself. hexData is made visible
                    // again but stays out of sight inside the hidden pnlHexText.
                    if (this.Focused)
                        this.numData.Focus();
                    this.txtHexUnknown.Visible = false;
                    this.hexData.Visible = true;
                }
                else
                {
                    //------------------
                    // 16進数
                    //------------------
                    if (this.isError)
                    {
                        // In Hexa mode "(Unknown)" replaces hexData while in error. Only hexData
                        // and txtHexUnknown are toggled; pnlHexText and lblHexa keep the
                        // visibility that DisplayType last gave them.
                        this.txtHexUnknown.Visible = true;
                        if (this.Focused)
                            this.txtHexUnknown.Focus();
                        this.hexData.Visible = false;
                    }
                    else
                    {
                        this.hexData.Visible = true;
                        if (this.Focused)
                            this.hexData.Focus();
                        this.txtHexUnknown.Visible = false;
                    }
                }
            }
        }

        private void numData_UpDownClick(object sender, ExtUpDownEventArgs args)
        {
            // Forwards the click as UpDownClick, then clears IsError, which brings back the normal
            // input box.
            this.OnUpDownClick(args);
            this.IsError = false;
        }

        private void ExtDecimalHexaInput_Enter(object sender, EventArgs e)
        {
            // Entering an editable control clears the error display so the input box is shown
            // again. The next validation sets IsError again if the value is still out of range,
            // and a read-only control keeps its state.
            if (this.ReadOnly == false)
            {
                this.IsError = false;
            }
        }

        /// <summary>
        /// 任意桁数有データ(ExtUnKnnwnNumberBox_PointData)値変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numData_ValueChanged(object sender, EventArgs e)
        {
            // The other view and IsError are updated before ValueChanged is raised, so handlers
            // see both in step.
            this.Data_Validated(sender, e);

            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 16進データEnter時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hexData_Enter(object sender, EventArgs e)
        {
            if (this.ReadOnly == false)
            {
                // Selecting everything on entry lets typed hex replace the whole value; this is
                // skipped when read-only.
                this.hexData.SelectAll();
            }
        }
    }
}
