/*
 * A text box for a bounded hex integer one, two, four or eight bytes wide, signed or unsigned.
 * GetValue parses text at that width and sign into a decimal, and every range comparison and IsHex
 * test rests on it. Setters reject unparseable or out-of-bounds values with
 * ArgumentOutOfRangeException. SetEditFormatText, run from EndInit, Leave and the setters, clamps,
 * zero-pads or reverts the visible text to strLastText, which is also captured on Enter. BaseCheck
 * adds required and from-to checks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Welverix.Framework.Common;
using System.ComponentModel;

namespace Welverix.Framework.Controls.Windows
{
	public class ExtHexTextBox : TextBox,IExtHexTextControl, IExtCheckControl, IExtControl, ISupportInitialize
	{

		#region メンバ変数

		private Color clrBackColorTemp = Color.Empty;
		/// <summary>
		/// This is the lower end of a from-to pair: BaseCheck fails when this control's value is
		/// below the value of that control.
		/// </summary>
		private ExtHexTextBox ehtxtRefFromHexText = null;
		private Boolean isHexTextRange = false;
		private Label lblTitleLabel = null;
		private Object objSave = null;
		private bool isCheck = false;
		private bool isCheckEmpty = false;


		/// <summary>
		/// Width and bounds start at one byte, unsigned, 0 to F, which matches MaxLength 2 from
		/// InitializeComponent. strMinimum and strMaximum are kept upper case and without leading
		/// zeros.
		/// </summary>
		private ByteLength enumByteLength = ByteLength.One;
		private bool isSign = false;
		private string strMinimum = "0";
		private string strMaximum = "F";
		private bool isAutoZeroPadding = true;
		/// <summary>
		/// This backs ShowDefault: true lets the text be blank, and false forces a value.
		/// </summary>
		private bool isTextView = true;

		/// <summary>
		/// Holds the last text accepted by SetEditFormatText or present on Enter. Invalid text, and
		/// blank text that is not allowed, revert to it.
		/// </summary>
		private String strLastText = "";

		#endregion

		#region システム　コンポーネント デザイナ生成コード

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナのサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 設定されているもの
			this.CharacterCasing = CharacterCasing.Upper;
			this.ImeMode = ImeMode.Disable;
			this.MaxLength = 2;
			this.Text = Convert.ToString(0);

			this.ResumeLayout(false);

		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ExtHexTextBox()
		{
			InitializeComponent();
		}

		#endregion

		#region ISupportInitializeメンバ

		/// <summary>
		/// ISupportInitialize実装
		/// </summary>
		public void BeginInit()
		{
		}

		/// <summary>
		/// ISupportInitialize実装
		/// </summary>
		public void EndInit()
		{
			// 書式合わせ
			SetEditFormatText();
		}

		#endregion

		#region 拡張プロパティ

		/// <summary>
		/// 基本チェック（大小チェック）処理で比較するExtNumberBoxコントロールの取得・設定を行います。（入力値が小さいコントロール）
		/// </summary>
		[Description("基本チェック（大小チェック）処理で比較するExtNumberBoxコントロールの取得・設定を行います。（入力値が小さいコントロール）")]
		public ExtHexTextBox ExtRefFromHexText
		{
			get { return ehtxtRefFromHexText; }
			set { ehtxtRefFromHexText = value; }
		}

		/// <summary>
		/// 基本チェック（大小チェック）処理の実行有無フラグの取得・設定を行います。
		/// </summary>
		[Description("基本チェック（大小チェック）処理の実行有無フラグの取得・設定を行います。")]
		public Boolean ExtIsHexTextRange
		{
			get { return isHexTextRange; }
			set { isHexTextRange = value; }
		}

		/// <summary>
		/// タイトルとなるラベルコントロールの取得・設定を行います。
		/// </summary>
		[Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
		public Label ExtTitleLabel
		{
			get { return lblTitleLabel; }
			set { lblTitleLabel = value; }
		}

		/// <summary>
		/// 任意のオブジェクトの取得・設定を行います。
		/// </summary>
		[Description("任意のオブジェクトの取得・設定を行います。")]
		public object ExtSaveObject
		{
			get { return objSave; }
			set { objSave = value; }
		}

		/// <summary>
		/// 基本チェック処理の実行有無フラグの取得・設定を行います。
		/// </summary>
		[Description("基本チェック処理の実行有無フラグの取得・設定を行います。")]
		public bool ExtIsCheck
		{
			get { return isCheck; }
			set { isCheck = value; }
		}

		/// <summary>
		/// 基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。
		/// </summary>
		[Description("基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。")]
		public bool ExtIsCheckEmpty
		{
			get { return isCheckEmpty; }
			set { isCheckEmpty = value; }
		}
		#endregion

		#region イベント・関数

		/// <summary>
		/// 入力チェック
		/// </summary>
		/// <returns>あり：true　なし；false</returns>
		public bool BaseCheck()
		{
			// 基本チェックフラグ ― OFFなら常にtrue
			if (!isCheck) return true;

			// 必須チェック
			if (isCheckEmpty)
			{
				if (!CheckUtil.HasSize(Text))
				{
					if (!CheckUtil.IsNull(lblTitleLabel))
					{
						MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W001", lblTitleLabel.Text);
					}
					else
					{
						MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W002");
					}
					return false;
				}
			}

			// 大小チェック
			if (isHexTextRange && !CheckUtil.IsNull(ehtxtRefFromHexText))
			{
				// 値がセットされている場合
				if (CheckUtil.HasSize(base.Text) && CheckUtil.HasSize(ehtxtRefFromHexText.Text))
				{
					if (this.GetValue(base.Text, enumByteLength, isSign) < ehtxtRefFromHexText.GetValue(ehtxtRefFromHexText.Text, ehtxtRefFromHexText.enumByteLength, ehtxtRefFromHexText.isSign))
					{
						if (!CheckUtil.IsNull(lblTitleLabel))
						{
							MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W021", this.lblTitleLabel.Text);
						}
						else
						{
							MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W022");
						}
						return false;
					}
				}
			}

			return true;
		}

		#endregion

		#region 独自プロパティ

		/// <summary>
		/// 空表示をするか否かの設定・取得を行います。
		/// </summary>
		[Description("空表示をするか否かの設定・取得を行います。")]
		public bool ShowDefault
		{
			get { return isTextView; }
			set
			{
				// Turning blank display off while the box is blank fills it with the minimum. The
				// value is written through base.Text, so the override's checks are skipped and no
				// padding is applied. Example: a minimum of A gives the text A.
				if (!value && base.Text.Trim().Length < 1)
				{
					base.Text = strMinimum;
				}
				isTextView = value;
			}
		}

		/// <summary>
		/// 表示バイト数の設定・取得を行います。
		/// </summary>
		[Description("表示バイト数の設定・取得を行います。")]
		public ByteLength ExtByteLength
		{
			get { return enumByteLength; }
			// The minimum and maximum must fit in two digits per byte of the new width, and
			// non-blank text must lie within them when read at that width. Example: shrinking from
			// Two to One with a maximum of 1FF throws, because 3 digits exceed 2.
			set
			{
				// バリデート
				if (this.strMinimum.Length > ((int)value) * 2 || this.strMaximum.Length > ((int)value) * 2 ||
					(base.Text.Trim().Length >= 1 && (GetValue(base.Text, value, isSign) < GetValue(strMinimum, value, isSign) || GetValue(base.Text, value, isSign) > GetValue(strMaximum, value, isSign))))
				{
					throw new ArgumentOutOfRangeException();
				}

				enumByteLength = value;
				// The text is reformatted before MaxLength changes. Example: text 0A going from
				// One to Two becomes 000A when padding is on.
				SetEditFormatText();
				base.MaxLength = ((int)value) * 2;
			}
		}

		/// <summary>
		/// 符号有無の設定・取得を行います。
		/// </summary>
		[Description("符号有無の設定・取得を行います。")]
		public bool ExtIsSign
		{
			get { return isSign; }
			// The bounds are rechecked under the new sign. Example: at one byte, a minimum of 0
			// and a maximum of FF read signed as 0 and -1, so turning signing on throws.
			set
			{
				// バリデート
				if (GetValue(strMinimum, enumByteLength, value) > GetValue(strMaximum, enumByteLength, value))
				{
					throw new ArgumentOutOfRangeException();
				}

				isSign = value;
			}
		}

		/// <summary>
		/// 下限値の16進文字の設定・取得を行います。
		/// </summary>
		[Description("下限値の16進文字の設定・取得を行います。")]
		public string ExtMinimum
		{
			get { return strMinimum; }
			// The value must parse at the current width and sign and have at most two digits per
			// byte. A minimum above the maximum raises the maximum with it instead of failing.
			// Example: with a maximum of 5, setting the minimum to 0A stores both as A.
			set
			{
				// バリデート
				if (!IsHex(value, enumByteLength, isSign) || value.Length > (int)enumByteLength * 2)
				{
					throw new ArgumentOutOfRangeException();
				}

				strMinimum = LeftZeroTrim(value).ToUpper();

				if (GetValue(value, enumByteLength, isSign) > GetValue(strMaximum, enumByteLength, isSign))
				{
					strMaximum = LeftZeroTrim(value).ToUpper();
				}
				SetEditFormatText();
			}
		}

		/// <summary>
		/// 上限値の16進文字の設定・取得を行います。
		/// </summary>
		[Description("上限値の16進文字の設定・取得を行います。")]
		public string ExtMaximum
		{
			get { return strMaximum; }
			set
			{
				// バリデート
				if (!IsHex(value, enumByteLength, isSign) || value.Length > (int)enumByteLength * 2)
				{
					throw new ArgumentOutOfRangeException();
				}

				strMaximum = LeftZeroTrim(value).ToUpper();


				// The maximum mirrors ExtMinimum: one below the minimum lowers the minimum with
				// it. Example: with a minimum of 8, setting the maximum to 03 stores both as 3.
				if (GetValue(value, enumByteLength, isSign) < GetValue(strMinimum, enumByteLength, isSign))
				{
					strMinimum = LeftZeroTrim(value).ToUpper();
				}

				SetEditFormatText();
			}
		}

		/// <summary>
		/// 自動Zeroパディングの有無の設定・取得を行います。
		/// </summary>
		[Description("自動Zeroパディングの有無の設定・取得を行います。")]
		public bool ExtAutoZeroPadding
		{
			get { return isAutoZeroPadding; }
			// Only later formatting is affected; the current text keeps its padding until
			// SetEditFormatText runs.
			set { isAutoZeroPadding = value; }
		}

		/// <summary>
		/// Textプロパティ
		/// </summary>
		[Description("Textプロパティ")]
		public override string Text
		{
			get { return base.Text; }
			// In design mode any text is stored unchecked. Otherwise blank text is refused when
			// ShowDefault is false, and non-blank text must parse and lie within the bounds.
			// Accepted text is stored as given, and padding and clamping wait for
			// SetEditFormatText.
			set
			{
				// デザインモード以外の場合
				if (!DesignMode)
				{
					if (!isTextView && value.Trim().Length < 1)
					{
						throw new ArgumentOutOfRangeException();
					}
					if (value.Trim().Length >= 1 && !IsHex(value, enumByteLength, isSign))
					{
						throw new ArgumentOutOfRangeException();
					}
					if (value.Trim().Length >= 1 && (GetValue(value, enumByteLength, isSign) < GetValue(strMinimum, enumByteLength, isSign) || GetValue(value, enumByteLength, isSign) > GetValue(strMaximum, enumByteLength, isSign)))
					{
						throw new ArgumentOutOfRangeException();
					}
				}

				base.Text = value;
			}
		}

		/// <summary>
		/// ReadOnlyプロパティ
		/// </summary>
		[Description("ReadOnlyプロパティ")]
		public new bool ReadOnly
		{
			get { return base.ReadOnly; }
			set { base.ReadOnly = value; TabStop = !value; }
		}

		#endregion

		#region デザイン使用不可なプロパティの対応

		/// <summary>
		/// These re-declared members keep their base behaviour but are marked read-only in the
		/// designer's property grid. The settings from InitializeComponent and the computed
		/// MaxLength therefore aren't edited there, though code can still assign them.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		public new ImeMode ImeMode
		{
			get { return base.ImeMode; }
			set { base.ImeMode = value; }
		}

		[Browsable(true)]
		[ReadOnly(true)]
		public new bool AcceptsReturn
		{
			get { return base.AcceptsReturn; }
			set { base.AcceptsReturn = value; }
		}

		[Browsable(true)]
		[ReadOnly(true)]
		public new bool AcceptsTab
		{
			get { return base.AcceptsTab; }
			set { base.AcceptsTab = value; }
		}

		[Browsable(true)]
		[ReadOnly(true)]
		public new string[] Lines
		{
			get { return base.Lines; }
			set { base.Lines = value; }
		}

		[Browsable(true)]
		[ReadOnly(true)]
		public new int MaxLength
		{
			get { return base.MaxLength; }
			set { base.MaxLength = value; }
		}

		[Browsable(true)]
		[ReadOnly(true)]
		public new bool Multiline
		{
			get { return base.Multiline; }
			set { base.Multiline = value; }
		}

		[Browsable(true)]
		[ReadOnly(true)]
		public new char PasswordChar
		{
			get { return base.PasswordChar; }
			set { base.PasswordChar = value; }
		}

		[Browsable(true)]
		[ReadOnly(true)]
		public new ScrollBars ScrollBars
		{
			get { return base.ScrollBars; }
			set { base.ScrollBars = value; }
		}

		[Browsable(true)]
		[ReadOnly(true)]
		public new bool UseSystemPasswordChar
		{
			get { return base.UseSystemPasswordChar; }
			set { base.UseSystemPasswordChar = value; }
		}

		[Browsable(true)]
		[ReadOnly(true)]
		public new bool WordWrap
		{
			get { return base.WordWrap; }
			set { base.WordWrap = value; }
		}
	
		#endregion

		#region 公開メソッド

		public void SetProperty(ByteLength byteLen, bool sign, string min, string max, string value)
		{
			// All three values are validated together at the requested width and sign before
			// anything changes, so a failed call leaves the control as it was. An empty value
			// fails the parse and is refused.
			if (!IsHex(min, byteLen, sign) || !IsHex(max, byteLen, sign) || !IsHex(value, byteLen, sign))
			{
				throw new ArgumentOutOfRangeException();
			}
			if (GetValue(min, byteLen, sign) > GetValue(max, byteLen, sign))
			{
				throw new ArgumentOutOfRangeException();
			}
			if (GetValue(value, byteLen, sign) < GetValue(min, byteLen, sign) || GetValue(value, byteLen, sign) > GetValue(max, byteLen, sign))
			{
				throw new ArgumentOutOfRangeException();
			}

			enumByteLength = byteLen;
			isSign = sign;
			strMinimum = LeftZeroTrim(min).ToUpper();
			strMaximum = LeftZeroTrim(max).ToUpper();
			// The text goes through base.Text, so the override's checks against the old settings
			// are bypassed. Example: SetProperty(Two, false, "0", "FFFF", "1A") ends with the text
			// 001A once padding runs.
			base.Text = value;
			base.MaxLength = (int)enumByteLength * 2;

			// 書式合わせ
			SetEditFormatText();
		}

		#endregion

		#region プライベート処理

		/// <summary>
		/// 左側0の削除処理
		/// </summary>
		/// <param name="value">0の削除前文字列</param>
		/// <returns>0の削除後文字列</returns>
		private String LeftZeroTrim(String value)
		{
			// Example: 000A gives A, and 000 gives 0, so a bound is never stored empty.
			if (value.TrimStart('0').Length >= 1)
			{
				return value.TrimStart('0');
			}
			else
			{
				return "0";
			}
		}

		/// <summary>
		/// 書式合わせ
		/// </summary>
		private void SetEditFormatText()
		{

			// 空の処理
			if (base.Text.Trim().Length < 1)
			{
				// With ShowDefault off, blank text reverts to the last accepted text. With it on,
				// the text is emptied of spaces and recorded as accepted.
				if (!isTextView)
				{
					base.Text = strLastText;
				}
				else
				{
					base.Text = base.Text.Trim();
					strLastText = base.Text;
				}
			}
			else if (IsHex(base.Text, enumByteLength, isSign))
			{
				// 範囲チェック
				switch (CheckHexRange())
				{
					// Example: one byte unsigned, bounds 0 to F, text 1F (31) is clamped to the
					// maximum and shows 0F with padding.
					case -1 :
						// 指定されたオブジェクトが下限値より小さい
						base.Text = EditFormat(strMinimum);
						break;
					case 1 :
						// 指定されたオブジェクトが上限より大きい
						base.Text = EditFormat(strMaximum);
						break;
					case 0:
						// 書式合わせ
						base.Text = EditFormat(base.Text);
						break;
					// CheckHexRange returns only -1, 0 or 1, and this branch formats the same way
					// as case 0.
					default :
						// 書式合わせ
						base.Text = EditFormat(base.Text);
						break;
				}

				strLastText = base.Text;
			}
			else
			{
				// Text that does not parse at the current width and sign reverts to the last
				// accepted value.
				base.Text = strLastText;
			}
		}

		/// <summary>
		/// 値の取得
		/// </summary>
		private decimal GetValue(String value, ByteLength byteLen, bool isSign)
		{
			// A decimal holds every result from Int64.MinValue to UInt64.MaxValue, so values of
			// any width and sign compare correctly. Signed widths read hex as two's complement, so
			// 80 at one byte is -128. Bad digits or values too wide throw from Convert, and an
			// unlisted width throws ArgumentOutOfRangeException.
			switch (byteLen)
			{
				case ByteLength.One:
					if (isSign)
					{
						return Convert.ToSByte(value, 16);
					}
					else
					{
						return Convert.ToByte(value, 16);
					}
				case ByteLength.Two:
					if (isSign)
					{
						return Convert.ToInt16(value, 16);
					}
					else
					{
						return Convert.ToUInt16(value, 16);
					}
				case ByteLength.Four:
					if (isSign)
					{
						return Convert.ToInt32(value, 16);
					}
					else
					{
						return Convert.ToUInt32(value, 16);
					}
				case ByteLength.Eight:
					if (isSign)
					{
						return Convert.ToInt64(value, 16);
					}
					else
					{
						return Convert.ToUInt64(value, 16);
					}
				default:
					throw new ArgumentOutOfRangeException();

			}
			
		}

		/// <summary>
		/// Hexチェック
		/// </summary>
		/// <returns>結果</returns>
		private bool IsHex(String value, ByteLength byteLen,bool isSign)
		{
			try
			{
				// Any exception from the parse, whether format, overflow or unknown width, counts
				// as not hex.
				GetValue(value, byteLen, isSign);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 範囲チェック 
		/// </summary>
		/// <returns>-1:小さい .1:大きい 0：同じ</returns>
		private int CheckHexRange()
		{
			if (GetValue(base.Text, enumByteLength, isSign) < GetValue(strMinimum, enumByteLength, isSign))
			{
				return -1;
			}
			else if (GetValue(base.Text, enumByteLength, isSign) > GetValue(strMaximum, enumByteLength, isSign))
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// 書式合わせ
		/// </summary>
		/// <param name="value">書式合わせ前テキスト</param>
		private String EditFormat(String value)
		{
			//左寄せ処理
			if (value.Trim().Length > (int)enumByteLength * 2)
			{
				// Text longer than the width keeps only its rightmost digits, whether or not
				// padding is on. Example: 000A narrowed to one byte gives 0A.
				return value.Trim().Substring(value.Trim().Length - (int)enumByteLength * 2);
			}

			// 書式合わせ
			if (!this.isAutoZeroPadding)
			{
				return value.Trim();
			}

			return value.Trim().PadLeft((int)enumByteLength * 2, '0');
		}

		#endregion
		#region イベント・メソッド

		/// <summary>
		/// Enterイベント
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnEnter(EventArgs e)
		{

			// 入力テキストの背景色変更処理
			Form frmThis = FindForm();
			// The colour is saved and swapped only when the form is an ExtForm with active colour
			// change on and the box is editable.
			if (frmThis is ExtForm && ((ExtForm)frmThis).ExtIsActiveTextBackColorChange && !ReadOnly)
			{
				this.clrBackColorTemp = base.BackColor;
				base.BackColor = ((ExtForm)frmThis).ExtActiveTextBackColor;
			}

			// The text on entry is kept as a snapshot, and a bad edit reverts to it on Leave.
			strLastText = base.Text;

			base.OnEnter(e);
		}

		/// <summary>
		/// Leaveイベント
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnLeave(EventArgs e)
		{

			// Formatting runs before the colour is restored, so the text is clamped, padded or
			// reverted each time focus leaves.
			SetEditFormatText();

			// 入力テキストの背景色復元処理
			Form frmThis = FindForm();
			if (frmThis is ExtForm && ((ExtForm)frmThis).ExtIsActiveTextBackColorChange && !ReadOnly)
			{
				base.BackColor = clrBackColorTemp;
			}

			base.OnLeave(e);
		}

		/// <summary>
		/// KeyPressイベント
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{

			// 押下されたキーをチェックする
			if (e.KeyChar >= 32 && e.KeyChar < 127)
			{
				// Only printable ASCII from 32 to 126 is filtered, and just 0-9, a-f and A-F pass.
				// Control characters such as Backspace and Ctrl shortcuts get through, so pasted
				// text is caught later by SetEditFormatText. Lower case shows as upper because
				// CharacterCasing is Upper.
				if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
					(e.KeyChar >= 'a' && e.KeyChar <= 'f') ||
					(e.KeyChar >= 'A' && e.KeyChar <= 'F'))
				{
				}
				else
				{
					e.Handled = true;
				}
			}

			base.OnKeyPress(e);
		}

		#endregion

	}
}
