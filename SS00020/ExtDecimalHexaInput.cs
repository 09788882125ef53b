/*
 * Lets the user enter one number either as a scaled decimal in a numeric box (numData) or as
 * hexadecimal text (hexData), keeping both in step and switching between them through DisplayType
 * or a right-click menu. The hex text holds the unscaled value, and the decimal is that value
 * divided by 10^DecimalPlaces. NumericClassBase, chosen by DataType, does the hex parsing and
 * formatting and supplies the type's range. ConvertHexaToDecimal and ConvertDecimalToHexa check
 * values against numData's Minimum and Maximum and set IsError, which in hex mode swaps the hex
 * box for an "(Unknown)" text box. Value changes in numData, Validated on either part, and the
 * TextX, Value and DisplayType setters all go through these two methods. Set DataType and
 * DecimalPlaces before the range properties, since each range setter reads both.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Welverix.Framework.Controls.Windows;



#endregion

namespace CalvaVik
{
    namespace SetupSystem
    {
        namespace SS00020
        {
            /// <summary>
            /// 10進数値と16進数値を入れ替えることができるコントロール
            /// </summary>
            public class ExtDecimalHexaInput : UserControl
            {
                #region Enum

                /// <summary>
                /// 入力画面で表示する値の型を指定するオプションを表す
                /// </summary>
                public enum DecimalHexaType
                {
                    /// <summary>10進数 </summary>
                    Decimal = 10,
                    /// <summary>16進数 </summary>
                    Hexa = 16,
                }

                #endregion

                #region Delegates

                /// <summary>
                /// アップダウン ボタンが押された後に発生します。
                /// </summary>
                /// <param name="sender">イベントの発生元</param>
                /// <param name="args">イベント引数</param>
                public delegate void ExtUpDownEventHandler(object sender, ExtUpDownEventArgs args);

                #endregion

                #region Constructors / Destructor

                /// <summary>
                /// SetupSystem.ExtDecimalHexaInput クラスのインスタンスを初期化
                /// </summary>
                public ExtDecimalHexaInput()
                {
                    InitializeComponent();

                    // txtHexUnknown takes hexData's place in hex mode while IsError is true, so it
                    // copies the hex box's colours, font, border and alignment to match it.
                    txtHexUnknown.Text = "(Unknown)";
                    txtHexUnknown.BackColor = hexData.BackColor;
                    txtHexUnknown.ForeColor = hexData.ForeColor;
                    txtHexUnknown.Font = hexData.Font;
                    txtHexUnknown.BorderStyle = hexData.BorderStyle;
                    txtHexUnknown.TextAlign = hexData.TextAlign;
                }

                #endregion

                #region Event

                /// <summary>
                /// <see cref="DisplayType"/> プロパティの値が変更されたときに発生
                /// </summary>
                public event EventHandler DisplayChanged;

                /// <summary>
                /// <see cref="TextX"/> プロパティ または <see cref="Value"/> プロパティの値が変更されたときに発生
                /// </summary>
                public event EventHandler ValueChanged;

                /// <summary>
                /// Backing delegate for UpDownClick, raised only through OnUpDownClick, which
                /// numData_UpDownClick calls.
                /// </summary>
                private ExtUpDownEventHandler eventUpDownClick;

                /// <summary>
                /// アップダウン ボタンが押された後に発生します。
                /// </summary>
                [Description("アップダウン ボタンが押された後に発生します。")]
                [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
                public event ExtUpDownEventHandler UpDownClick
                {
                    add
                    {
                        eventUpDownClick += value;
                    }
                    remove
                    {
                        eventUpDownClick -= value;
                    }
                }

                private void menuRightClick_Opening(object sender, CancelEventArgs e)
                {
                    // While the value is in error the menu is not shown at all, so the display
                    // cannot be switched until the error is cleared, for example by entering the
                    // control, by an up-down click or by a valid value.
                    if (IsError)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Only the item that switches to the other format is shown: in hex mode the
                    // Decimal item, otherwise the Hex item.
                    if (dispType == DecimalHexaType.Hexa)
                    {
                        tsmDecimal.Visible = true;
                        tsmHex.Visible = false;
                    }
                    else
                    {
                        tsmDecimal.Visible = false;
                        tsmHex.Visible = true;
                    }
                }

                private void tsmDispChange_Click(object sender, EventArgs e)
                {
                    // Both menu items share this handler, so it flips to whichever format is not
                    // currently shown.
                    if (dispType == DecimalHexaType.Hexa)
                        DisplayType = DecimalHexaType.Decimal;
                    else
                        DisplayType = DecimalHexaType.Hexa;
                }

                #endregion

                #region New Properties

                /// <summary>
                /// Starts as Decimal, so numData is the active part until DisplayType is set.
                /// </summary>
                private DecimalHexaType dispType = DecimalHexaType.Decimal;

                /// <summary>
                /// 入力画面で表示する値の型を取得または設定
                /// </summary>
                public DecimalHexaType DisplayType
                {
                    get
                    {
                        return dispType;
                    }
                    set
                    {
                        // This block looks at the old type before value is stored. Coming from
                        // Decimal it shows the hex panel and focuses hexData; otherwise it shows
                        // numData and focuses it. Focus moves in both cases only if this control
                        // itself has focus. Visibility is then recomputed from the new type below,
                        // so setting the same type again ends with the same layout.
                        if (dispType == DecimalHexaType.Decimal)
                        {
                            pnlHexText.Visible = true;
                            if (Focused)
                                hexData.Focus();
                        }
                        else
                        {
                            numData.Visible = true;
                            if (Focused)
                                numData.Focus();
                        }
                        dispType = value;
                        // Final layout: in hex mode the panel is shown only without an error and
                        // txtHexUnknown only with one; in decimal mode only numData is visible.
                        pnlHexText.Visible = (dispType != DecimalHexaType.Decimal) && !isError;
                        numData.Visible = dispType == DecimalHexaType.Decimal;
                        txtHexUnknown.Visible = (dispType != DecimalHexaType.Decimal) && isError;
                        // The newly shown part is refreshed from the other one: switching to
                        // decimal parses the hex text into numData, and switching to hex formats
                        // numData's value into the text. Either conversion may set IsError if the
                        // value is out of range.
                        if (dispType == DecimalHexaType.Decimal)
                            //16進数→10進数
                            ConvertHexaToDecimal(TextX);
                        else
                            //10進数→16進数
                            ConvertDecimalToHexa(Value);
                        // Raised on every assignment, even for an unchanged type or a failed
                        // conversion.
                        if (DisplayChanged != null)
                            DisplayChanged(this, new EventArgs());
                    }
                }

                /// <summary>
                /// Defaults to Int, but SetDataType runs only when DataType is assigned, so until
                /// then hexData keeps its designer settings (one byte, range 0 to F) and numData
                /// keeps its own limits.
                /// </summary>
                private DataType dataType = DataType.Int;

                /// <summary>
                /// 入力画面でデータさせる値の型を取得または設定
                /// </summary>
                public DataType DataType
                {
                    get
                    {
                        return dataType;
                    }
                    set
                    {
                        // SetDataType resets the hex limits and both decimal limits to the full
                        // range of the new type, overwriting any earlier MaxValue, MinValue,
                        // MaxValueHex or MinValueHex.
                        dataType = value;
                        SetDataType();
                    }
                }

                /// <summary>
                /// 小数位桁数を取得または設定
                /// </summary>
                public int DecimalPlaces
                {
                    get
                    {
                        return numData.DecimalPlaces;
                    }
                    set
                    {
                        // Values above 17 or below -1 are ignored without error.
                        if (value > 17 || value < -1)
                            return;
                        numData.DecimalPlaces = value;
                        // The step becomes one unit of the last decimal place, e.g. 2 places gives
                        // 1/10^2 = 0.01. Existing limits and values are not rescaled here; the new
                        // places take effect only when a range property or DataType is set
                        // afterwards.
                        numData.Increment = (decimal)(1.0 / Math.Pow(10, value));
                    }
                }

                /// <summary>
                /// 16進数部分を取得または設定
                /// </summary>
                public string TextX
                {
                    get
                    {
                        return hexData.Text;
                    }
                    set
                    {
                        // The text is checked first. If it fails to parse or is out of range,
                        // IsError is set and the hex box keeps its old text. A null value throws
                        // at value.Length inside ConvertHexaToDecimal.
                        if (!ConvertHexaToDecimal(value))
                            return;
                        // An empty string is converted as 0, while the box itself is filled with
                        // MinValueHex.
                        if (value.Length <= 0)
                            hexData.Text = MinValueHex;
                        else
                            hexData.Text = value;
                        // The first conversion ran while hexData.Text still held the old text, so
                        // any numData_ValueChanged handling it set off in hex mode converted the
                        // old text. Repeating it now leaves numData matching the new text.
                        ConvertHexaToDecimal(value);
                    }
                }

                /// <summary>
                /// 10進数部分を取得または設定
                /// </summary>
                public decimal Value
                {
                    get
                    {
                        return numData.Value;
                    }
                    set
                    {
                        // An out-of-range value sets IsError and leaves both parts unchanged.
                        // Otherwise the hex text is written first, then numData, whose
                        // ValueChanged handling syncs again and raises this control's
                        // ValueChanged.
                        if (!ConvertDecimalToHexa(value))
                            return;
                        numData.Value = value;
                    }
                }

                /// <summary>
                /// このコントロールに関連付けられているテキストを取得
                /// </summary>
                public override string Text
                {
                    get
                    {
                        // Returns whichever part is shown: the decimal value formatted with the
                        // current culture, or the hex text as typed.
                        return dispType == DecimalHexaType.Decimal ? numData.Value.ToString() : hexData.Text;
                    }
                }

                /// <summary>
                /// <see cref="TextX"/> プロパティの UITestoBox の背景色を取得または設定
                /// </summary>
                public Color InputBackColor
                {
                    get
                    {
                        return hexData.BackColor;
                    }
                    set
                    {
                        // The getter reads only hexData, but the setter colours the label and
                        // numData as well.
                        hexData.BackColor = value;
                        lblHexa.BackColor = value;
                        numData.BackColor = value;
                    }
                }

                /// <summary>
                /// フォントを取得または設定
                /// </summary>
                public override Font Font
                {
                    get
                    {
                        return base.Font;
                    }
                    set
                    {
                        // The font is applied to the hex box, label and panel; numData is not set
                        // here.
                        base.Font = value;
                        hexData.Font = value;
                        lblHexa.Font = value;
                        pnlHexText.Font = value;
                    }
                }

                /// <summary>
                /// 前景色を取得または設定
                /// </summary>
                public override Color ForeColor
                {
                    get
                    {
                        return base.ForeColor;
                    }
                    set
                    {
                        base.ForeColor = value;
                        hexData.ForeColor = value;
                        lblHexa.ForeColor = value;
                        pnlHexText.ForeColor = value;
                        numData.ForeColor = value;
                    }
                }

                /// <summary>
                /// 読み取り専用かどうかを示す値を取得または設定
                /// </summary>
                public bool ReadOnly
                {
                    get
                    {
                        return hexData.ReadOnly;
                    }
                    set
                    {
                        hexData.ReadOnly = value;
                        hexData.TabStop = !value;
                        numData.ReadOnly = value;
                        numData.TabStop = !value;
                        txtHexUnknown.TabStop = !value;
                        // A read-only control takes the system Control colour and an editable one
                        // the Window colour. That colour goes to the hex box, label and
                        // placeholder, replacing any earlier InputBackColor on the hex box and
                        // label; numData's background is not changed here.
                        if (value)
                            BackColor = SystemColors.Control;
                        else
                            BackColor = SystemColors.Window;
                        hexData.BackColor = BackColor;
                        lblHexa.BackColor = BackColor;
                        txtHexUnknown.BackColor = BackColor;
                    }
                }

                /// <summary>
                /// コンポーネントを読み取り専用でコントロールを使用可能かどうかを示す値を取得または設定
                /// </summary>
                public bool AllowsReadOnlyUpDown
                {
                    get
                    {
                        return numData.AllowsReadOnlyUpDown;
                    }
                    set
                    {
                        numData.AllowsReadOnlyUpDown = value;
                    }
                }

                /// <summary>
                /// 16進数部分の背景色を取得または設定
                /// </summary>
                public Color HexLabelBackColor
                {
                    get
                    {
                        return lblHexa.BackColor;
                    }
                    set
                    {
                        lblHexa.BackColor = value;
                    }
                }

                /// <summary>
                /// テキストの配置が左、中央揃え、右のいずれであるかを取得または設定
                /// </summary>
                public HorizontalAlignment TextAlign
                {
                    get
                    {
                        return hexData.TextAlign;
                    }
                    set
                    {
                        hexData.TextAlign = value;
                    }
                }

                /// <summary>
                /// 16進数部分に入力できる最大値を取得または設定
                /// </summary>
                public string MaxValueHex
                {
                    get
                    {
                        return hexData.ExtMaximum;
                    }
                    set
                    {
                        // Uses the current DataType and DecimalPlaces: the parsed value is scaled
                        // down, e.g. a parsed 5000 with 2 places makes numData.Maximum 50.00. Only
                        // numData's limit is derived here; the hex limit is the text as given.
                        hexData.ExtMaximum = value;
                        NumericClassBase dataSize = NumericClassBase.CreateNumericClass(dataType);
                        numData.Maximum = Math.Round(dataSize.ParseFromHexa(value) / (decimal)Math.Pow(10, DecimalPlaces),
                            DecimalPlaces, MidpointRounding.AwayFromZero);
                    }
                }

                /// <summary>
                /// 16進数部分に入力できる最小値を取得または設定
                /// </summary>
                public string MinValueHex
                {
                    get
                    {
                        return hexData.ExtMinimum;
                    }
                    set
                    {
                        // Lower-bound counterpart of MaxValueHex, with the same dependence on
                        // DataType and DecimalPlaces.
                        hexData.ExtMinimum = value;
                        NumericClassBase dataSize = NumericClassBase.CreateNumericClass(dataType);
                        numData.Minimum = Math.Round(dataSize.ParseFromHexa(value) / (decimal)Math.Pow(10, DecimalPlaces),
                            DecimalPlaces, MidpointRounding.AwayFromZero);
                    }
                }

                /// <summary>
                /// 16進数部分を0埋めで表示するかどうかを取得または設定
                /// </summary>
                public bool HexaZeroPadding
                {
                    get
                    {
                        return hexData.ExtAutoZeroPadding;
                    }
                    set
                    {
                        hexData.ExtAutoZeroPadding = value;
                    }
                }

                /// <summary>
                /// 16進数部分の表示するかどうかを取得または設定
                /// </summary>
                public bool HexLabelVisible
                {
                    get
                    {
                        return lblHexa.Visible;
                    }
                    set
                    {
                        lblHexa.Visible = value;
                    }
                }

                /// <summary>
                /// Increment の値の取得または設定
                /// </summary>
                public decimal Increment
                {
                    get
                    {
                        return numData.Increment;
                    }
                    set
                    {
                        numData.Increment = value;
                    }
                }

                /// <summary>
                /// ThousandsSeparator の値の取得または設定
                /// </summary>
                public bool ThousandsSeparator
                {
                    get
                    {
                        return numData.ThousandsSeparator;
                    }
                    set
                    {
                        numData.ThousandsSeparator = value;
                    }
                }

                /// <summary>
                /// 数値部分テキストの配置が左、中央揃え、右のいずれであるかを取得または設定
                /// </summary>
                public HorizontalAlignment NumberAlign
                {
                    get
                    {
                        return numData.TextAlign;
                    }
                    set
                    {
                        numData.TextAlign = value;
                    }
                }

                /// <summary>
                /// 10進数部分に入力できる最大値を取得または設定
                /// </summary>
                public decimal MaxValue
                {
                    get
                    {
                        return numData.Maximum;
                    }
                    set
                    {
                        // numData.Maximum is read back after the assignment, so the hex limit
                        // reflects what numData actually kept. It is scaled up before formatting,
                        // e.g. 12.34 with 2 places passes 1234 to ToHexa.
                        numData.Maximum = value;
                        NumericClassBase dataSize = NumericClassBase.CreateNumericClass(dataType);
                        hexData.ExtMaximum = dataSize.ToHexa(numData.Maximum * (decimal)Math.Pow(10, DecimalPlaces));
                    }
                }

                /// <summary>
                /// 10進数部分に入力できる最小値を取得または設定
                /// </summary>
                public decimal MinValue
                {
                    get
                    {
                        return numData.Minimum;
                    }
                    set
                    {
                        // Lower-bound counterpart of MaxValue: the hex minimum is formatted from
                        // numData.Minimum times 10^DecimalPlaces.
                        numData.Minimum = value;
                        NumericClassBase dataSize = NumericClassBase.CreateNumericClass(dataType);
                        hexData.ExtMinimum = dataSize.ToHexa(numData.Minimum * (decimal)Math.Pow(10, DecimalPlaces));
                    }
                }

                #endregion

                #region New Protected Methods

                /// <summary>
                /// 使用されている全てのリソースをクリーンアップ
                /// </summary>
                /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
                protected override void Dispose(bool disposing)
                {
                    // components is created by the designer code, and disposing it also releases
                    // the context menu that was registered with it.
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                    base.Dispose(disposing);
                }

                #endregion

                #region New Private Methods

                private void SetDataType()
                {
                    // The numeric class for the current DataType supplies the byte size, the
                    // IsSigh flag and the type's full range; that range is formatted as hex for
                    // hexData and scaled down for numData.
                    var numcls = NumericClassBase.CreateNumericClass(dataType);
                    hexData.SetProperty(GetByteLength(numcls.ByteSize), numcls.IsSigh,
                        numcls.ToHexa(numcls.MinValue), numcls.ToHexa(numcls.MaxValue), "0");
                    // The range is assigned through MaxValue and MinValue so each also rewrites
                    // the matching hex limit, with the maximum set before the minimum. E.g. an
                    // upper bound of 1000 with 1 decimal place gives MaxValue 100.0.
                    MaxValue = numcls.MaxValue / (decimal)Math.Pow(10, DecimalPlaces);
                    MinValue = numcls.MinValue / (decimal)Math.Pow(10, DecimalPlaces);
                }

                [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId =
                "b")]
                private ByteLength GetByteLength(byte b)
                {
                    // Byte sizes of 1, 2, 4 and 8 map to their ByteLength; any other size falls
                    // back to Four.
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
                    }
                    return ByteLength.Four;
                }

                #endregion

                #region New Private Methods
                /// <summary>
                /// Parses hex text and, if it fits the range, writes the scaled result into
                /// numData. On failure it returns false and sets IsError, leaving numData
                /// untouched.
                /// </summary>
                private bool ConvertHexaToDecimal(string value)
                {
                    NumericClassBase dataSize = NumericClassBase.CreateNumericClass(dataType);
                    decimal tmp = 0;
                    // An empty string skips parsing and counts as 0.
                    if (value.Length > 0)
                    {
                        try
                        {
                            tmp = dataSize.ParseFromHexa(value);
                        }
                        catch
                        {
                            // Any exception from ParseFromHexa is treated as invalid input instead
                            // of being passed on.
                            IsError = true;
                            return false;
                        }
                    }
                    // Scales the value down, e.g. 1234 with 2 decimal places becomes 12.34.
                    tmp /= (decimal)Math.Pow(10, DecimalPlaces);
                    // The range check uses numData's own Minimum and Maximum, which the range
                    // setters derive from the hex limits and vice versa.
                    if (tmp < MinValue || tmp > MaxValue)
                    {
                        IsError = true;
                        return false;
                    }
                    else
                    {
                        IsError = false;
                        // This assignment can raise numData.ValueChanged, which re-enters
                        // Data_Validated and raises this control's ValueChanged.
                        numData.Value = tmp;
                        return true;
                    }
                }

                /// <summary>
                /// Checks a decimal against numData's limits and, if it is inside them, writes the
                /// matching hex text. numData itself is not changed, so callers set its value
                /// separately when needed.
                /// </summary>
                private bool ConvertDecimalToHexa(decimal value)
                {
                    if (value < MinValue || value > MaxValue)
                    {
                        IsError = true;
                        return false;
                    }
                    IsError = false;
                    NumericClassBase dataSize = NumericClassBase.CreateNumericClass(dataType);
                    // Scaled up before formatting, e.g. 12.34 with 2 places is formatted from
                    // 1234.
                    decimal tmp = value * (decimal)Math.Pow(10, DecimalPlaces);
                    hexData.Text = dataSize.ToHexa(tmp);
                    return true;
                }

                protected override void OnResize(EventArgs e)
                {
                    base.OnResize(e);
                    // Height always follows the numeric box, so the control cannot be stretched
                    // vertically; width is left as set.
                    Height = numData.Height;
                }

                private void Data_Validated(object sender, EventArgs e)
                {
                    // Handles Validated from both parts and numData's value changes. In decimal
                    // mode numData is the source and the hex text is rewritten; in hex mode the
                    // hex text is the source and numData is updated.
                    if (dispType == DecimalHexaType.Decimal)
                        ConvertDecimalToHexa(Value);
                    else
                        ConvertHexaToDecimal(TextX);
                }

                protected virtual void OnUpDownClick(ExtUpDownEventArgs args)
                {
                    // Raises UpDownClick with this control as sender and numData's arguments
                    // unchanged.
                    if (eventUpDownClick != null)
                        eventUpDownClick(this, args);
                }
                private bool isError;
                /// <summary>
                /// True after a failed conversion and false after a successful one; also cleared on
                /// entering the control or on an up-down click.
                /// </summary>
                public bool IsError
                {
                    get
                    {
                        return isError;
                    }
                    set
                    {
                        // An unchanged value returns early, so visibility and focus change only
                        // when the flag actually changes.
                        if (isError == value)
                            return;
                        isError = value;

                        // Only in decimal mode is the flag passed to numData; hexData is made
                        // visible and the placeholder hidden, though the hex panel itself stays
                        // hidden in this mode.
                        if (dispType == DecimalHexaType.Decimal)
                        {
                            //10進数
                            numData.IsError = isError;
                            if (Focused)
                                numData.Focus();
                            txtHexUnknown.Visible = false;
                            hexData.Visible = true;
                        }
                        else
                        {
                            //16進数
                            if (isError)
                            {
                                // In hex mode an error replaces hexData with the "(Unknown)"
                                // placeholder, and numData's own error flag is left as it was.
                                txtHexUnknown.Visible = true;
                                if (Focused)
                                    txtHexUnknown.Focus();
                                hexData.Visible = false;
                            }
                            else
                            {
                                hexData.Visible = true;
                                if (Focused)
                                    hexData.Focus();
                                txtHexUnknown.Visible = false;
                            }
                        }
                    }
                }

                private void numData_UpDownClick(object sender, ExtUpDownEventArgs args)
                {
                    // The event is forwarded before the error flag is cleared, so handlers still
                    // see IsError as it was.
                    OnUpDownClick(args);
                    IsError = false;
                }

                private void ExtDecimalHexaInput_Enter(object sender, EventArgs e)
                {
                    // Entering an editable control clears any error; a read-only control keeps its
                    // error display.
                    if (ReadOnly)
                        return;
                    IsError = false;
                }

                //10進数部分のイベント(16進部の文字列も変更する)
                private void numData_ValueChanged(object sender, EventArgs e)
                {
                    // Every change in numData rewrites the hex text, or re-reads it in hex mode,
                    // before ValueChanged is raised, so handlers see both parts in step.
                    Data_Validated(sender, e);
                    if (ValueChanged != null)
                        ValueChanged(this, new EventArgs());
                }

                private void hexData_Enter(object sender, EventArgs e)
                {
                    // The whole hex text is selected on entry so typing replaces it, except when
                    // read-only.
                    if (ReadOnly)
                        return;
                    hexData.SelectAll();
                }

                #endregion

                #region Private Varialvles
                private IContainer components;
                /// <summary>
                /// Holds hexData and lblHexa and is shown or hidden as a unit by DisplayType.
                /// </summary>
                private Panel pnlHexText;
                private ExtHexTextBox hexData;
                /// <summary>
                /// Shared by the control, hexData and numData; its Opening handler blocks it during
                /// errors.
                /// </summary>
                private ContextMenuStrip menuRightClick;
                private ToolStripMenuItem tsmDecimal;
                private Label lblHexa;
                /// <summary>
                /// The decimal part, and the source of ValueChanged and UpDownClick.
                /// </summary>
                private ExtUnknownNumberBox numData;
                /// <summary>
                /// Placeholder showing "(Unknown)" in hex mode while IsError is true.
                /// </summary>
                private TextBox txtHexUnknown;
                private ToolStripMenuItem tsmHex;
                #endregion

                #region Windows Form Designer generated code

                /// <summary>
                /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
                /// コード エディタで変更しないでください。
                /// </summary>
                private void InitializeComponent()
                {
                    this.components = new System.ComponentModel.Container();
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtDecimalHexaInput));
                    this.menuRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
                    this.tsmDecimal = new System.Windows.Forms.ToolStripMenuItem();
                    this.tsmHex = new System.Windows.Forms.ToolStripMenuItem();
                    this.pnlHexText = new System.Windows.Forms.Panel();
                    this.hexData = new Welverix.Framework.Controls.Windows.ExtHexTextBox();
                    this.lblHexa = new System.Windows.Forms.Label();
                    this.txtHexUnknown = new System.Windows.Forms.TextBox();
                    this.numData = new CalvaVik.SetupSystem.SS00020.ExtUnknownNumberBox();
                    this.menuRightClick.SuspendLayout();
                    this.pnlHexText.SuspendLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.hexData)).BeginInit();
                    ((System.ComponentModel.ISupportInitialize)(this.numData)).BeginInit();
                    this.SuspendLayout();
                    // 
                    // menuRightClick
                    // 
                    this.menuRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDecimal,
            this.tsmHex});
                    this.menuRightClick.Name = "menuRightClick";
                    resources.ApplyResources(this.menuRightClick, "menuRightClick");
                    this.menuRightClick.Opening += new System.ComponentModel.CancelEventHandler(this.menuRightClick_Opening);
                    // 
                    // tsmDecimal
                    // 
                    this.tsmDecimal.Name = "tsmDecimal";
                    resources.ApplyResources(this.tsmDecimal, "tsmDecimal");
                    this.tsmDecimal.Click += new System.EventHandler(this.tsmDispChange_Click);
                    // 
                    // tsmHex
                    // 
                    this.tsmHex.Name = "tsmHex";
                    resources.ApplyResources(this.tsmHex, "tsmHex");
                    this.tsmHex.Click += new System.EventHandler(this.tsmDispChange_Click);
                    // 
                    // pnlHexText
                    // 
                    this.pnlHexText.Controls.Add(this.hexData);
                    this.pnlHexText.Controls.Add(this.lblHexa);
                    resources.ApplyResources(this.pnlHexText, "pnlHexText");
                    this.pnlHexText.ForeColor = System.Drawing.SystemColors.ControlText;
                    this.pnlHexText.Name = "pnlHexText";
                    // 
                    // hexData
                    // 
                    this.hexData.BackColor = System.Drawing.SystemColors.Control;
                    this.hexData.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
                    this.hexData.ContextMenuStrip = this.menuRightClick;
                    resources.ApplyResources(this.hexData, "hexData");
                    this.hexData.ExtAutoZeroPadding = true;
                    this.hexData.ExtByteLength = Welverix.Framework.Controls.Windows.ByteLength.One;
                    this.hexData.ExtIsCheck = false;
                    this.hexData.ExtIsCheckEmpty = false;
                    this.hexData.ExtIsHexTextRange = false;
                    this.hexData.ExtIsSign = false;
                    this.hexData.ExtMaximum = "F";
                    this.hexData.ExtMinimum = "0";
                    this.hexData.ExtRefFromHexText = null;
                    this.hexData.ExtSaveObject = null;
                    this.hexData.ExtTitleLabel = null;
                    this.hexData.Name = "hexData";
                    this.hexData.ShowDefault = false;
                    this.hexData.Validated += new System.EventHandler(this.Data_Validated);
                    this.hexData.Enter += new System.EventHandler(this.hexData_Enter);
                    // 
                    // lblHexa
                    // 
                    this.lblHexa.BackColor = System.Drawing.SystemColors.Control;
                    resources.ApplyResources(this.lblHexa, "lblHexa");
                    this.lblHexa.Name = "lblHexa";
                    // 
                    // txtHexUnknown
                    // 
                    this.txtHexUnknown.BackColor = System.Drawing.SystemColors.Control;
                    resources.ApplyResources(this.txtHexUnknown, "txtHexUnknown");
                    this.txtHexUnknown.Name = "txtHexUnknown";
                    // 
                    // numData
                    // 
                    this.numData.AllowsReadOnlyUpDown = false;
                    this.numData.BackColor = System.Drawing.SystemColors.Control;
                    this.numData.ContextMenuStrip = this.menuRightClick;
                    resources.ApplyResources(this.numData, "numData");
                    this.numData.IsError = false;
                    this.numData.Name = "numData";
                    this.numData.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
                    this.numData.ValueChanged += new System.EventHandler(this.numData_ValueChanged);
                    this.numData.UpDownClick += this.numData_UpDownClick;
                    this.numData.Validated += new System.EventHandler(this.Data_Validated);
                    // 
                    // ExtDecimalHexaInput
                    // 
                    resources.ApplyResources(this, "$this");
                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                    this.BackColor = System.Drawing.SystemColors.Control;
                    this.ContextMenuStrip = this.menuRightClick;
                    this.Controls.Add(this.txtHexUnknown);
                    this.Controls.Add(this.numData);
                    this.Controls.Add(this.pnlHexText);
                    this.ForeColor = System.Drawing.SystemColors.ControlText;
                    this.Name = "ExtDecimalHexaInput";
                    this.Enter += new System.EventHandler(this.ExtDecimalHexaInput_Enter);
                    this.menuRightClick.ResumeLayout(false);
                    this.pnlHexText.ResumeLayout(false);
                    this.pnlHexText.PerformLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.hexData)).EndInit();
                    ((System.ComponentModel.ISupportInitialize)(this.numData)).EndInit();
                    this.ResumeLayout(false);
                    this.PerformLayout();

                }
                #endregion

            }
        }
    }
}
