/*
 * A user control for entering one adjustment parameter. Assigning DataRow fills the name, range
 * and unit labels from that row and a name lookup, then sets the numeric input's data type,
 * decimal places and limits from the same row. Value reads and writes the input as text through
 * TextX. Address and DataLen expose the row's write address and byte length. When the input
 * switches between decimal and hex display, the range label is redrawn in the matching base.
 * RowAmp must be set before DataRow, because the name lookup reads it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS04100
{
	/// <summary>
	/// 調整パラメータ入力コントロールクラス
	/// </summary>
	public partial class CtrlParameterSetting : UserControl
	{
		#region プライベート変数

		/// <summary>
		/// アンプ情報
		/// </summary>
		private DSAmpInfo.TBL_010_AmpRow _rowamp = null;

		/// <summary>
		/// 設定パラメータ情報
		/// </summary>
		private DSAmpInfo.TBL_500_SetupApplicationAddressRow _row = null;

		#endregion

		#region パブリックプロパティ

		/// <summary>
		/// アンプ情報
		/// </summary>
		public DSAmpInfo.TBL_010_AmpRow RowAmp
		{
			get { return _rowamp; }
			set { _rowamp = value; }
		}

		/// <summary>
		/// 調整パラメータ情報
		/// </summary>
		public DSAmpInfo.TBL_500_SetupApplicationAddressRow DataRow
		{
			get { return _row; }
			set 
			{
				// Labels and limits are rebuilt only for a non-null row. A null row leaves the old
				// texts in place but disables the control, which also makes IsWriteEnable false.
				_row = value;
				if (_row != null)
				{
					SetLabel();
					SetEditControl();
				}
				Enabled = (_row == null) ? false : true;
			}
		}

		/// <summary>
		/// 設定値
		/// </summary>
		public string Value
		{
			get { return numValue.TextX;}
			set
			{
				// If the input rejects the text, the row's StandardValue is parsed as a decimal,
				// converted to hex text for the current data type, and assigned again through this
				// same setter.
				try
				{
					numValue.TextX = value;
				}
				catch
				{
					NumericClassBase _numeric = NumericClassBase.CreateNumericClass(numValue.DataType);
					this.Value = _numeric.ToHexa(Decimal.Parse(_row.StandardValue));
				}
			}
		}

		/// <summary>
		/// 設定アドレス
		/// </summary>
		public string Address
		{
			get
			{
				if (_row != null)
				{
					// Hex digits with no prefix or padding, so an address of 4096 gives "1000".
					return _row.Address.ToString("X");
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// 設定データLEN
		/// </summary>
		public byte DataLen
		{
			get
			{
				if (_row != null)
				{
					// DataLen is stored as text in the row and parsed here; with no row the result
					// is 0.
					return byte.Parse(_row.DataLen);
				}
				return 0;
			}
		}

		/// <summary>
		/// 書込み可否フラグ
		/// </summary>
		public bool IsWriteEnable
		{
			get { return (Enabled && Visible); }
		}

		/// <summary>
		/// エラーフラグ
		/// </summary>
		public bool IsError
		{
			get { return numValue.IsError; }
		}

		#endregion

		#region 初期化
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CtrlParameterSetting()
		{
			InitializeComponent();
		}
		#endregion

		#region パブリック関数

		/// <summary>
		/// 設定パラメータの最小値を設定する
		/// </summary>
		public void SetMinValue()
		{
			numValue.Value = numValue.MinValue;
		}
		#endregion

		#region  プライベート関数

		/// <summary>
		/// DataRowにバインドされたコントロールの設定を行う
		/// </summary>
		private void SetLabel()
		{
			lblName.Text = string.Empty;

			DS901DataName myds = new DS901DataName();
			// The name is looked up with the fixed first argument 3, the amp's pattern code and
			// main ID, the parameter code and the configured database language. The first matching
			// row is used; with no match the name stays empty.
			myds.LoadTBL_901_DataName(3, _rowamp.PatternCode, _rowamp.AmpMainID, _row.ParameterCode, ApplicationSettingsManager.Instance.DbLanguageCode);
			if (myds.TBL_901_DataName.Rows.Count > 0)
			{
				lblName.Text = (string)myds.TBL_901_DataName.Rows[0][myds.TBL_901_DataName.NameStringColumn];
			}
			lblRange.Text = "(" + _row.LimitLower + " - " + _row.LimitUpper + ")";
			lblUnit.Text = "[" + _row.Unit + "]";
		}

		/// <summary>
		/// DataTypeにバインドされたコントロールの設定を行う
		/// </summary>
		private void SetEditControl()
		{
			bool isSigned = true;
			// Data type code "02" marks an unsigned value; every other code is treated as signed.
			if (_row.DataTypeCode.Equals("02"))
			{
				isSigned = false;	// 符号なし
			}
			numValue.DataType = DataTypeUtil.GetDataType(byte.Parse(_row.DataLen), isSigned);
			// PointUnderLen gives the decimal places, and the text limits become the input's
			// decimal minimum and maximum.
			numValue.DecimalPlaces = int.Parse(_row.PointUnderLen);
			numValue.MinValue = Decimal.Parse(_row.LimitLower);
			numValue.MaxValue = Decimal.Parse(_row.LimitUpper);
		}

		#endregion

		/// <summary>
		/// 表示形式が変更された場合
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numValue_DisplayChanged(object sender, EventArgs e)
		{
			// With no bound row there are no limits to show.
			if (_row == null) return;

			// 表示形式が変わったら、設定範囲の表示を切り替える
			if (numValue.DisplayType == ExtDecimalHexaInput.DecimalHexaType.Decimal)
			{
				lblRange.Text = "(" + _row.LimitLower + " - " + _row.LimitUpper + ")";
			}
			else
			{
				bool isSigned = true;
				if (_row.DataTypeCode.Equals("02"))
				{
					isSigned = false;	// 符号なし
				}
				// In hex display each limit is converted with the row's byte length, signedness
				// and decimal places, so the range reads in the same base as the input.
				lblRange.Text = "(" + ConvertUtil.ToHex(Decimal.Parse(_row.LimitLower), byte.Parse(_row.DataLen), isSigned, byte.Parse(_row.PointUnderLen)) 
					+ " - " + ConvertUtil.ToHex(Decimal.Parse(_row.LimitUpper), byte.Parse(_row.DataLen), isSigned, byte.Parse(_row.PointUnderLen)) + ")";
			}
		}

	}
}
