/*
 * A fixed dialog that shows a result message and, when constructed with success true, a group with
 * the parameter's name, value and unit. The caller sets Message, RowAmp, DataRow and Value.
 * DataRow must come after RowAmp, because assigning it looks up the name and sets up the value
 * label from the row. When the group is hidden, loading shrinks the window by the group's height.
 * The OK button closes the dialog with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS04100
{
	/// <summary>
	/// 調整結果メッセージ表示画面クラス
	/// </summary>
	public partial class FrmResultMessage : Form
	{
		#region プライベート変数

		/// <summary>
		/// アンプ情報
		/// </summary>
		private DSAmpInfo.TBL_010_AmpRow _rowamp = null;

		/// <summary>
		/// 設定パラメータ情報
		/// </summary>
		private DSAmpInfo.TBL_500_SetupApplicationAddressRow _datarow = null;

		/// <summary>
		/// 調整結果表示有無
		/// </summary>
		private bool _success = true;

		#endregion

		#region 初期化

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="success">調整結果を表示する場合は true</param>
		public FrmResultMessage(bool success)
		{
			InitializeComponent();
			// The flag is kept for the Load handler, which runs later and resizes the form.
			_success = success;
			grpResult.Visible = success;
		}

		#endregion

		#region パブリックプロパティ

		/// <summary>
		/// 設定メッセージ
		/// </summary>
		public string Message
		{ 
			set { lblMsg.Text = value; }
		}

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
			get { return _datarow; }
			set 
			{
				_datarow = value;

				TuningResultInit();
			}
		}

		/// <summary>
		/// 設定値
		/// </summary>
		public string Value
		{
			set { lblValue.TextX = value; }
		}

		/// <summary>
		/// 設定アドレス
		/// </summary>
		public string Address
		{
			get
			{
				if (_datarow != null)
				{
					return _datarow.Address.ToString("X");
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
				if (_datarow != null)
				{
					return byte.Parse(_datarow.DataLen);
				}
				return 0;
			}
		}
		#endregion

		#region プライベートメソッド

		/// <summary>
		///　画面表示時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmResultMessage_Load(object sender, EventArgs e)
		{
			if (!_success)
			{
				// Taking off the hidden group's height leaves no empty gap where the result would
				// have been.
				this.Height = this.Height - grpResult.Height;
			}
		}

		/// <summary>
		/// ボタンクリック時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a form shown modally closes it and returns OK to the caller.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 調整パラメータ入力コントロールの初期化を行う
		/// </summary>
		private void TuningResultInit()
		{
			if (_datarow == null) return;

			DS901DataName myds = new DS901DataName();
			// Same name lookup as the input control; with no match the name is cleared, not left
			// from an earlier row.
			myds.LoadTBL_901_DataName(3, _rowamp.PatternCode, _rowamp.AmpMainID, _datarow.ParameterCode, ApplicationSettingsManager.Instance.DbLanguageCode);
			if (myds.TBL_901_DataName.Rows.Count > 0)
			{
				lblName.Text = (string)myds.TBL_901_DataName.Rows[0][myds.TBL_901_DataName.NameStringColumn];
			}
			else
			{
				lblName.Text = string.Empty;
			}

			bool isSigned = true;
			// Code "02" means unsigned. The data type then comes from the byte length and sign,
			// and PointUnderLen sets the decimal places shown.
			if (_datarow.DataTypeCode.Equals("02"))
			{
				isSigned = false;	// 符号なし
			}
			lblValue.DataType = DataTypeUtil.GetDataType(byte.Parse(_datarow.DataLen), isSigned);
			lblValue.UnderLen = int.Parse(_datarow.PointUnderLen);
			lblUnit.Text = _datarow.Unit;
		}

		#endregion
	}
}
