/*
 * Edits one setup parameter value described by a TBL_500 setup-address row. Setting DataRow fills
 * the name, range and unit labels and configures the numeric input's type, decimal places and
 * limits by parsing the row's string fields; RowAmp must be set first, since the name lookup reads
 * it. Value reads and writes the input as hexadecimal text. A second group of properties sets
 * name, unit, type, limits and decimal places directly without a row. isSettingProgram marks
 * code-driven changes so that ReadOnlyValueChanged fires only for other changes made while the
 * input is read-only.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;


namespace CalvaVik.SetupSystem.SS04200
{
    public partial class CtrlMoveCondition : UserControl
    {
        #region private field
        private DSAmpInfo.TBL_010_AmpRow _rowamp;
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow _row;
        /// <summary>
        /// Only stored and returned here.
        /// </summary>
        private bool isAmpError = false;
        /// <summary>
        /// True while a setter here writes to the input; numValue_ValueChanged checks it.
        /// </summary>
        private bool isSettingProgram = false;
        #endregion

        public CtrlMoveCondition()
        {
            InitializeComponent();
        }

        #region public interface

        /// <summary>
        /// 機種情報
        /// </summary>
        public DSAmpInfo.TBL_010_AmpRow RowAmp
        {
            get { return _rowamp; }
            set { _rowamp = value; }
        }


        /// <summary>
        /// セットアップ・テーブル内容値
        /// </summary>
        public DSAmpInfo.TBL_500_SetupApplicationAddressRow DataRow
        {
            get { return _row; }
            // A null row only replaces the field and leaves the labels and limits as they were. A
            // non-null row runs SetLabel then SetEditControl, and parse errors from its fields
            // propagate to the caller.
            set
            {
                _row = value;
                if (_row != null)
                {
                    SetLabel();
                    SetEditControl();
                }
            }
        }


        /// <summary>
        /// 編集値 
        /// </summary>
        public string Value
        {
            get { return numValue.TextX; }

            // If the input rejects the text, the row's StandardValue is converted to hex for the
            // input's current data type and written instead, which requires a row. The finally
            // block clears isSettingProgram on both paths.
            set
            {
                try
                {
                    isSettingProgram = true;
                    numValue.TextX = value;
                }
                catch (Exception)
                {
                    NumericClassBase n = NumericClassBase.CreateNumericClass(numValue.DataType);
                    numValue.TextX = n.ToHexa(Decimal.Parse(_row.StandardValue));
                }
                finally
                {
                    isSettingProgram = false;
                }
            }
        }


        /// <summary>
        /// 書き込みアドレス
        /// </summary>
        public string Address
        {
            // Uppercase hex without a prefix, e.g. address 4096 gives "1000"; empty without a row.
            get { return _row != null ? _row.Address.ToString("X") : string.Empty; }
        }


        /// <summary>
        /// データマッフの長さ（単位：ワード）
        /// </summary>
        public byte DataLen
        {
            // Parsed from the row's string field each time; 0 without a row.
            get { return _row != null ? Byte.Parse(_row.DataLen) : (byte)0; }
        }


        /// <summary>
        /// 編集可/不可を制御する
        /// </summary>
        public bool ReadOnly
        {
            get { return numValue.ReadOnly; }
            set { numValue.ReadOnly = value; }
        }


        /// <summary>
        /// 値を読み込み済み（アンプから読み直さない）
        /// </summary>
        public bool NoNeedToRead { get; set; }


        /// <summary>
        /// エラーチェック
        /// </summary>
        public bool IsError
        {
            get { return numValue.IsError; }
        }


        /// <summary>
        /// ドライバ異常
        /// </summary>
        public bool IsAmpError
        {
            get { return isAmpError; }
            set { isAmpError = value; }
        }


        /// <summary>
        /// コントロールの表示を初期化する
        /// </summary>
        public void SetMinValue()
        {
            // Writes directly to the input, so isSettingProgram stays false and a read-only
            // control raises ReadOnlyValueChanged.
            numValue.Value = numValue.MinValue;
        }


        /// <summary>
        /// The name stays empty when the lookup finds no row. The range uses the row's raw limit
        /// strings, e.g. "(-100 - 100)", and the unit is wrapped in brackets, e.g. "[mm]".
        /// </summary>
        private void SetLabel()
        {
            lblName.Text = String.Empty;
            DS901DataName ds = new DS901DataName();
            ds.LoadTBL_901_DataName(3, _rowamp.PatternCode,
                                    _rowamp.AmpMainID, _row.ParameterCode,
                                    ApplicationSettingsManager.Instance.DbLanguageCode);
            if (ds.TBL_901_DataName.Rows.Count > 0)
                lblName.Text = (string)ds.TBL_901_DataName.Rows[0][ds.TBL_901_DataName.NameStringColumn];
            lblRange.Text = "(" + this._row.LimitLower + " - " + this._row.LimitUpper + ")";
            lblUnit.Text = "[" + _row.Unit + "]";
        }

        private void SetEditControl()
        {
            bool signed = true;

            // Only data type code "02" is unsigned; every other code is signed.
            if (_row.DataTypeCode.Equals("02")) signed = false;

            // E.g. DataLen "2" with code "02" gives GetDataType(2, false).
            numValue.DataType = DataTypeUtil.GetDataType(Byte.Parse(_row.DataLen), signed);

            numValue.DecimalPlaces = Int32.Parse(_row.PointUnderLen);
            numValue.MinValue = Decimal.Parse(_row.LimitLower);
            numValue.MaxValue = Decimal.Parse(_row.LimitUpper);
        }

        #endregion

        /// <summary>
        /// Without a row the label is left unchanged. In decimal display the range shows the row's
        /// limit strings. In hex display each limit is converted by ConvertUtil.ToHex using the
        /// row's length, sign and decimal places, the same sign rule as SetEditControl.
        /// </summary>
        private void numValue_DisplayChanged(object sender, EventArgs e)
        {
            if (_row == null) return;

            if (numValue.DisplayType == ExtDecimalHexaInput.DecimalHexaType.Decimal)
            {
                lblRange.Text = "(" + this._row.LimitLower + " - " + this._row.LimitUpper + ")";
            }
            else
            {
                bool signed = true;

                if (_row.DataTypeCode.Equals("02")) signed = false;

                lblRange.Text = "(" + ConvertUtil.ToHex(Decimal.Parse(this._row.LimitLower), Byte.Parse(this._row.DataLen), signed, Byte.Parse(this._row.PointUnderLen))
                                    + " - " + ConvertUtil.ToHex(Decimal.Parse(this._row.LimitUpper), Byte.Parse(this._row.DataLen), signed, Byte.Parse(this._row.PointUnderLen)) + ")";
            }
        }

        #region 追加 2016/10/20


        /// <summary>
        /// パラメータ名表示文字列
        /// </summary>
        public string ParameterName
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }


        /// <summary>
        /// 単位表示文字列
        /// </summary>
        public string Unit
        {
            // Strips the first and last character, e.g. "[mm]" gives "mm"; text shorter than 3
            // characters gives an empty string.
            get
            {
                return lblUnit.Text.Length < 3 ? String.Empty : lblUnit.Text.Substring(1, lblUnit.Text.Length - 2);
            }
            set
            {
                // An empty unit shows no brackets; a null value throws on Length.
                if (value.Length < 1)
                    lblUnit.Text = String.Empty;
                else
                    lblUnit.Text = "[" + value + "]";
            }
        }


        /// <summary>
        /// データ型
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
        public DataType ParameterDataType
        {
            get { return numValue.DataType; }
            // Saves the current limits and writes them back after the type change, maximum first.
            set
            {
                decimal x = numValue.MaxValue;
                decimal n = numValue.MinValue;
                numValue.DataType = value;

                numValue.MaxValue = x;
                numValue.MinValue = n;
            }
        }


        /// <summary>
        /// 最小値
        /// </summary>
        public decimal MinValue
        {
            get { return numValue.MinValue; }
            set
            {
                try
                {
                    // The range label is rebuilt from the input's current limits, not from the
                    // row, and is always decimal.
                    isSettingProgram = true;
                    numValue.MinValue = value;
                    lblRange.Text = "(" + numValue.MinValue + " - " + numValue.MaxValue + ")";
                }
                finally
                {
                    isSettingProgram = false;
                }
            }
        }

        /// <summary>
        /// 最大値
        /// </summary>
        public decimal MaxValue
        {
            get { return numValue.MaxValue; }
            set
            {
                // Same as MinValue: the label is rebuilt in decimal from both current limits.
                try
                {
                    isSettingProgram = true;
                    numValue.MaxValue = value;
                    lblRange.Text = "(" + numValue.MinValue + " - " + numValue.MaxValue + ")";
                }
                finally
                {
                    isSettingProgram = false;
                }
            }
        }


        /// <summary>
        /// 小数点以下の桁数
        /// </summary>
        public int DecimalPlace
        {
            get { return numValue.DecimalPlaces; }
            set
            {
                try
                {
                    // Marked as a code-driven change so that a read-only control raises no
                    // ReadOnlyValueChanged for it.
                    isSettingProgram = true;
                    numValue.DecimalPlaces = value;
                }
                finally
                {
                    isSettingProgram = false;
                }
            }
        }



        /// <summary>
        /// データ型に応じた最小値・最大値を返す
        /// </summary>
        /// <param name="tp"></param>
        /// <returns></returns>
        private decimal[] GetMaxMinValue(DataType tp)
        {
            // Index 0 holds the minimum and index 1 the maximum; a type not listed leaves both at
            // 0.
            decimal[] x_n = new decimal[2];
            switch (tp)
            {
                case DataType.SByte:
                    x_n[0] = (decimal)SByte.MinValue;
                    x_n[1] = (decimal)SByte.MaxValue;
                    break;

                case DataType.Byte:
                    x_n[0] = (decimal)Byte.MinValue;
                    x_n[1] = (decimal)Byte.MaxValue;
                    break;

                case DataType.Short:
                    x_n[0] = (decimal)Int16.MinValue;
                    x_n[1] = (decimal)Int16.MaxValue;
                    break;

                case DataType.UShort:
                    x_n[0] = (decimal)UInt16.MinValue;
                    x_n[1] = (decimal)UInt16.MaxValue;
                    break;

                case DataType.Int:
                    x_n[0] = (decimal)Int32.MinValue;
                    x_n[1] = (decimal)Int32.MaxValue;
                    break;

                case DataType.UInt:
                    x_n[0] = (decimal)UInt32.MinValue;
                    x_n[1] = (decimal)UInt32.MaxValue;
                    break;

                case DataType.Long:
                    x_n[0] = (decimal)Int64.MinValue;
                    x_n[1] = (decimal)Int64.MaxValue;
                    break;

                case DataType.ULong:
                    // The maximum is 18446744073709551615.
                    x_n[0] = 0;
                    x_n[1] = (decimal)0xffffffffffffffff;
                    break;
            }

            return x_n;
        }
        /// <summary>
        /// Raised by numValue_ValueChanged.
        /// </summary>
        public event EventHandler ReadOnlyValueChanged;

        private void numValue_ValueChanged(object sender, EventArgs e)
        {
            // Returns unless the input is read-only and the change did not come from a setter
            // here, so the event reports only other changes to a read-only value.
            if (!ReadOnly) return;	    // 不可視状態の時のみ
            if (isSettingProgram) return;

            if (ReadOnlyValueChanged != null)
                ReadOnlyValueChanged(this, new EventArgs());
        }
        #endregion
    }
}
