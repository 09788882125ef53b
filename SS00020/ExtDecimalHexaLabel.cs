/*
 * Shows a number in a Label as decimal text or as hex text ending in "h", and the user switches
 * between the two from a right-click menu or code sets DisplayType. Value rounds the number to the
 * fraction digit count and passes it through ConvertUtil.ToHex with the data type's byte size and
 * sign. TextX appends "h" and hands the text to ConvertDisplayString. That method parses it back,
 * scales it by the fraction digits, checks the Min/Max range and writes Text in the current mode.
 * The digit count is UnderLen, or, when that is -1, the count SaveUnderLen remembers on the first
 * successful parse; parse failures and out-of-range values turn IsError on, which shows
 * "(Unknown)" and keeps the previous text for restoring.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// 主に単位付のラベルなどに使用する「符号付き表示切替」コントロール
    /// </summary>
    public class ExtDecimalHexaLabel : Label
    {
        /// <summary>
        /// Raised after every actual change of DisplayType, once the text has been redrawn in the
        /// new mode.
        /// </summary>
        public event EventHandler DisplayChanged; // 表示が変更された同時に表示の桁数がチェンジした場合のみ通知する

        /// <summary>
        /// 表示切替えタイプ
        /// </summary>
        public enum DecimalHexaType : int
        {
            /// <summary>
            /// 10進表示
            /// </summary>
            Decimal = 10,
            /// <summary>
            /// 16進表示
            /// </summary>
            Hexa = 16
        }

        DecimalHexaType dispType = DecimalHexaType.Decimal;

        /// <summary>
        /// Selects the NumericClassBase used to parse and format, and the byte size and sign that
        /// Value passes to ConvertUtil.ToHex.
        /// </summary>
        DataType dataType = SetupSystem.SS00020.DataType.Int;

        /// <summary>
        /// Fraction digit count set through UnderLen; -1 means none is fixed, and the count
        /// remembered in iSaveUnderLen is used instead.
        /// </summary>
        int iUnderLen = -1;
        string strContextMessage = "{0}進表示";

        /// <summary>
        /// Fraction digit count remembered by SaveUnderLen on the first successful parse; it is -1
        /// until then and is not recalculated afterwards.
        /// </summary>
        int iSaveUnderLen = -1;

        public ExtDecimalHexaLabel()
        {
            InitializeComponent();

            AutoSize = false;

            ContextMenuStrip = menuRightClick;
            
            menuRightClick.Opening += new System.ComponentModel.CancelEventHandler(menuRightClick_Opening);
        }

        /// <summary>
        /// Cancels the menu while the label shows an error, so the mode cannot be switched then;
        /// otherwise only the item for the other mode is visible.
        /// </summary>
        void menuRightClick_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (IsError)
			{
                e.Cancel = true;
                return;
            }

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
        /// <summary>
        /// Both menu items share this handler; since only the item for the other mode is visible,
        /// toggling the current mode gives the one chosen.
        /// </summary>
        void tsmDispChange_Click(object sender, EventArgs e)
		{
            if (dispType == DecimalHexaType.Hexa)
			{
                DisplayType = DecimalHexaType.Decimal;
            }
			else
			{
                DisplayType = DecimalHexaType.Hexa;
            }
        }

        /// <summary>
        /// 現在の表示状態
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(false)]
        public DecimalHexaType DisplayType
		{
            get
            {
                return dispType;
            }
            set
            {
                if (dispType == value)
                    return;

                dispType = value;

                // Text is still in the old mode here; ConvertDisplayString tells the two forms
                // apart by the trailing "h" and redraws the value in the new mode.
                ConvertDisplayString(Text);
                if (DisplayChanged != null)
                    DisplayChanged(this, new EventArgs());
            }
        }


        /// <summary>
        /// 表示する数値を設定する
        /// </summary>
        public decimal Value
        {
            set
            {
                // Defaults to one unsigned byte, which stays in effect when DataType matches none
                // of the cases below.
                byte size = 1;
                bool signed = false;

                switch(DataType)
				{
                    case DataType.SByte:
                        signed = true;
                        break;
                    case DataType.UShort:
                        size = 2;
                        break;
                    case DataType.Short:
                        size = 2;
                        signed = true;
                        break;
                    case DataType.UInt:
                        size = 4;
                        break;
                    case DataType.Int:
                        size = 4;
                        signed = true;
                        break;
                    case DataType.ULong:
                        size = 8;
                        break;
                    case DataType.Long:
                        size = 8;
                        signed = true;
                        break;
				}

                // With UnderLen at -1 the digit count is the one the hex text is read back with
                // (the remembered count, else 0), because Math.Round rejects -1.
                int len = UnderLen >= 0 ? UnderLen : Math.Max(iSaveUnderLen, 0);
                // With UnderLen 2, a value of 12.345 becomes 12.34, since Math.Round on decimal
                // rounds midpoints to the even digit.
                decimal dec = Math.Round(value, len);
                try
                {
                    // The result goes through TextX, which adds the "h" and runs the parse and
                    // range check.
                    TextX = ConvertUtil.ToHex(dec, size, signed, (byte)len);
                }
                catch (Exception)
                {
                    // Any exception from the conversion shows "(Over)" directly, and IsError is
                    // left as it was.
                    Text = "(Over)";
                }
            }
        }



        /// <summary>
        /// 16進数値(byte)
        /// </summary>
        public string TextX
        {
            get
            {
                return Text;
            }
            set
            {
                // Empty text or a lone "h" clears the label and any error state without parsing.
                if (value.Equals("h") || value.Length <= 0)
                { // 空文字：入力なし/"h"：不足
                    IsError = false;
                    Text = string.Empty;
                    return;
                }
				else if (value == "(Unknown)")
				{
                    // The error text itself turns the error state on and is not parsed.
                    IsError = true;
                    return;
                }

                ConvertDisplayString(value + "h");
            }
        }

        /// <summary>
        /// 数値データ型の取得・設定を行う
        /// </summary>
        /// <remarks>ここで設定されたデータ型を基に入力のチェックを行う</remarks>
        public DataType DataType { get => dataType; set => dataType = value; }

        /// <summary>
        /// 表示する小数部の桁数を取得または設定する
        /// </summary>
        public int UnderLen
        {
            get
            {
                return iUnderLen;
            }
            set
            {
                // Values outside -1 to 17 are ignored, and the previous count stays.
                if (value > 17 || value < -1)
                {// 桁数で許容されるstring.Lengthの値より大きい場合や アンダーフローを考慮
                    return;
                }
                iUnderLen = value;
            }
        }

        public string ContextMessage 
        { 
            get => strContextMessage; 
            set => strContextMessage = value; 
        }

        private decimal decMaxValue = 0;
        private decimal decMinValue = 0;

        /// <summary>
        /// ConvertDisplayString checks the range only when MinValue and MaxValue differ; with both
        /// at their default of 0, any value passes.
        /// </summary>
        public decimal MaxValue { get => decMaxValue; set => decMaxValue = value; }
        public decimal MinValue { get => decMinValue; set => decMinValue = value; }

        void ConvertDisplayString(string value)
        {
            // Blank or whitespace-only text clears the label and the error state.
            if (value.Trim().Length < 1)
            {
                IsError = false;

                Text = "";
                return;
            }

            NumericClassBase num = NumericClassBase.CreateNumericClass(this.DataType);

            decimal dec = new decimal();

            int len = 0;

            try
            {
                if(IsHexaData(value))
                {
                    // The trailing "h" is removed before the digits are parsed.
                    dec = num.ParseFromHexa(value.Substring(0, value.Length - 1));

                    if (iUnderLen >= 0)
                        len = iUnderLen;
                    else if (iSaveUnderLen >= 0)
                        len = iSaveUnderLen;

                    // Scales the parsed integer down by the fraction digits: a parsed 1234 with
                    // len 2 becomes 12.34.
                    dec = decimal.Divide(dec, (decimal)Math.Pow(10, len));
                }
                else
                {
                    dec = num.Parse(value, 0);
                }
            }
            catch
            {
                // On any parse failure the error state is turned on, and the text stored by
                // IsError is kept for later restoring.
                IsError = true;
                return;
            }

            // Runs before the range check, so even an out-of-range value fixes the remembered
            // digit count.
            SaveUnderLen(dec);

            if (MinValue != MaxValue)
            {
                if (dec < MinValue || dec > MaxValue)
                {
                    this.IsError = true;
                    return;
                }
            }

            // The error state is cleared before Text is written, because clearing it restores the
            // saved text, which would otherwise overwrite the new text.
            IsError = false;
            if (dispType == DecimalHexaType.Decimal)
            {
                // The format has len zeros after the point, so with len 2 the value 12.3 shows as
                // "12.30".
                Text = dec.ToString("0." + new string('0', len));
            }
            else
            {
                // Scales back up by the remembered digit count, so 12.34 with 2 digits is
                // formatted from 1234, and then "h" is appended.
                Text = num.ToHexa(decimal.Multiply(dec, (decimal)Math.Pow(10, iSaveUnderLen))) + "h";
            }
        }

        /// <summary>
        /// Keeps the first count it gets: UnderLen when it is set, else the number of digits after
        /// "." in the parsed value, such as 2 for "12.50" and 0 for "12".
        /// </summary>
        private void SaveUnderLen(decimal dec)
        {
            if (iSaveUnderLen > -1)
                return;

            if (iUnderLen >= 0)
            {
                iSaveUnderLen = iUnderLen;
                return;
            }

            string strDec = dec.ToString().Trim();
            int index = strDec.IndexOf(".");      // IndexOf属性から少数部の桁数を用意に求めることが出来る

            if (index < 0)
            {
                iSaveUnderLen = 0;
                return;
            }

            iSaveUnderLen = strDec.Trim().Length - (index + 1);
        }

        private bool IsHexaData(string str)
        {
            return str.EndsWith("h");
        }
        /// <summary>
        /// Enter中に入力エラーが起きているか
        /// </summary>
        public bool IsError
        {
            get => isError;
            // Acts only on a real change: turning on stores the current Text and shows
            // "(Unknown)", and turning off puts the stored text back.
            set
            {
                if (isError == value)
                    return;

                isError = value;
                if (IsError)
                {
                    saveValue = Text;
                    Text = "(Unknown)";      // 入力値が正しくない
                }
                else
                {
					Text = saveValue;
                    saveValue = null;
                }
            }
        }

        bool isError = false;

        string saveValue;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip menuRightClick;
        private System.Windows.Forms.ToolStripMenuItem tsmDecimal;
        private System.Windows.Forms.ToolStripMenuItem tsmHex;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDecimal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHex = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuRightClick
            // 
            this.menuRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDecimal,
            this.tsmHex});
            this.menuRightClick.Name = "menuRightClick";
            this.menuRightClick.Size = new System.Drawing.Size(176, 48);
            // 
            // tsmDecimal
            // 
            this.tsmDecimal.Name = "tsmDecimal";
            this.tsmDecimal.Size = new System.Drawing.Size(175, 22);
            this.tsmDecimal.Text = "Decimal Format";
            this.tsmDecimal.Click += new System.EventHandler(this.tsmDispChange_Click);
            // 
            // tsmHex
            // 
            this.tsmHex.Name = "tsmHex";
            this.tsmHex.Size = new System.Drawing.Size(175, 22);
            this.tsmHex.Text = "Hexadecimal Format";
            this.tsmHex.Click += new System.EventHandler(this.tsmDispChange_Click);

            this.menuRightClick.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
