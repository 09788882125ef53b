/*
 * Shows one read-only monitor value as a name label, a right-aligned value box and a bracketed
 * unit label at fixed pixel positions. RowAmp must be set before DataRow. The DataRow setter uses
 * RowAmp to look up the display name. It then copies the unit, data type, decimal places and
 * limits from the row. Value takes a hex string read from the amplifier and shows it as a
 * fixed-point decimal. MonitorCommand is only stored here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS04000
{
    /// <summary>
    /// モニタ値表示（試運転画面のモニタ欄）。アンプから読んだ16進値を、データ型・小数点位置に従って表示する。
    /// </summary>
    public class CtrlMonitorData : UserControl
    {
        private readonly Label lblName = new Label();
        private readonly TextBox txtValue = new TextBox();
        private readonly Label lblUnit = new Label();

        private DSAmpInfo.TBL_010_AmpRow _rowamp;
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow _row;
        private string _value = String.Empty;
        private int _decimalPlace;

        public CtrlMonitorData()
        {
            // The control is 320 by 22 pixels, holding a 150-pixel name, a 100-pixel value box and
            // a 60-pixel unit, left to right.
            this.lblName.SetBounds(0, 3, 150, 15);
            this.txtValue.SetBounds(152, 0, 100, 19);
            this.txtValue.ReadOnly = true;
            this.txtValue.TabStop = false;
            this.txtValue.TextAlign = HorizontalAlignment.Right;
            this.lblUnit.SetBounds(256, 3, 60, 15);
            this.Controls.AddRange(new Control[] { this.lblName, this.txtValue, this.lblUnit });
            this.Size = new Size(320, 22);
        }

        /// <summary>機種情報（DataRow より先に設定する）</summary>
        public DSAmpInfo.TBL_010_AmpRow RowAmp
        {
            get { return _rowamp; }
            set { _rowamp = value; }
        }

        /// <summary>
        /// セットアップ・テーブル内容値。設定すると名称・単位・データ型・小数点位置・範囲を行から取る。
        /// </summary>
        public DSAmpInfo.TBL_500_SetupApplicationAddressRow DataRow
        {
            get { return _row; }
            set
            {
                _row = value;
                // A null row is stored but changes no label or limit, and Address and DataLen then
                // fall back to empty and 0.
                if (_row == null) return;

                this.lblName.Text = String.Empty;
                DS901DataName ds = new DS901DataName();
                // A null RowAmp throws here. If the name lookup finds no rows, the label stays
                // empty.
                ds.LoadTBL_901_DataName(3, _rowamp.PatternCode, _rowamp.AmpMainID, _row.ParameterCode,
                                        ApplicationSettingsManager.Instance.DbLanguageCode);
                if (ds.TBL_901_DataName.Rows.Count > 0)
                    this.lblName.Text = (string)ds.TBL_901_DataName.Rows[0][ds.TBL_901_DataName.NameStringColumn];
                this.Unit = _row.Unit;
                // A DataTypeCode of "02" passes false as the second argument, and any other code
                // passes true.
                this.ParameterDataType = DataTypeUtil.GetDataType(Byte.Parse(_row.DataLen), !_row.DataTypeCode.Equals("02"));
                // A non-numeric field throws here, after the row, name, unit and data type have
                // already been changed.
                this.DecimalPlace = Int32.Parse(_row.PointUnderLen);
                this.MinValue = Decimal.Parse(_row.LimitLower);
                this.MaxValue = Decimal.Parse(_row.LimitUpper);
            }
        }

        /// <summary>モニタ読み出しの送信サービス文字列</summary>
        public string MonitorCommand { get; set; }

        /// <summary>読み出しアドレス（16進、接頭辞なし）。行が無ければ空。</summary>
        public string Address
        {
            // The address is shown in uppercase hex without a prefix, so 4096 shows as "1000".
            get { return _row != null ? _row.Address.ToString("X") : string.Empty; }
        }

        /// <summary>データ長（バイト）。行が無ければ 0。</summary>
        public byte DataLen
        {
            get { return _row != null ? Byte.Parse(_row.DataLen) : (byte)0; }
        }

        /// <summary>データ型</summary>
        public DataType ParameterDataType { get; set; }

        /// <summary>小数点以下の桁数（負は 0 扱い）</summary>
        public int DecimalPlace
        {
            get { return _decimalPlace; }
            set { _decimalPlace = value; }
        }

        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; }

        /// <summary>名称表示文字列（DataRow を持たないモニタはリソースで与える）</summary>
        public string ParameterName
        {
            get { return this.lblName.Text; }
            set { this.lblName.Text = value; }
        }

        /// <summary>単位表示文字列（括弧なし）</summary>
        public string Unit
        {
            // The getter strips the first and last character of the label, so "[mm]" gives "mm".
            get { return this.lblUnit.Text.Length < 3 ? String.Empty : this.lblUnit.Text.Substring(1, this.lblUnit.Text.Length - 2); }
            set { this.lblUnit.Text = String.IsNullOrEmpty(value) ? String.Empty : "[" + value + "]"; }
        }

        /// <summary>
        /// 表示値（アンプから読んだ16進文字列）。符号と桁数はデータ型から、小数点位置は DecimalPlace から決まる。
        /// </summary>
        public string Value
        {
            get { return _value; }
            set
            {
                _value = value ?? String.Empty;
                // An empty or null value clears the box without any conversion.
                if (_value.Length == 0)
                {
                    this.txtValue.Text = String.Empty;
                    return;
                }
                // If no numeric class exists for the data type, the raw string is used unpadded
                // and read as unsigned.
                NumericClassBase n = NumericClassBase.CreateNumericClass(this.ParameterDataType);
                byte point = (byte)Math.Max(0, _decimalPlace);
                // 上位の 0 を省いた16進（"0"、回数の "1A" など）はデータ型の桁数まで 0 で埋める
                string hex = n != null ? _value.PadLeft(n.ByteSize * 2, '0') : _value;
                decimal dec = ConvertUtil.ToNumber(hex, point, n != null && n.IsSigh);
                // The format always shows exactly point decimals, so 12.3 with point 2 displays as
                // "12.30".
                this.txtValue.Text = dec.ToString("F" + point);
            }
        }

        /// <summary>値を空欄にする（読み出し失敗時）</summary>
        public void SetEmptyValue()
        {
            // This goes through the Value setter, so both the stored string and the shown text
            // become empty.
            this.Value = String.Empty;
        }
    }
}
