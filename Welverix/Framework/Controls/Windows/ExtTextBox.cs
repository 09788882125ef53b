/*
 * A text box that cleans and checks its input. When ExtIsAutoTrim and ExtIsNoReturnChar are set,
 * assigned text is trimmed and stripped of CR LF pairs, and under the second flag the Enter key is
 * swallowed. Leaving the control applies the same cleanup again. BaseCheck runs a required check
 * and hands non-blank text to ExtControlCheck.CheckInputText. On an ExtForm with active colouring
 * on, the back colour swaps on Enter and returns on Leave, and TabStop follows ReadOnly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
	public class ExtTextBox : TextBox,IExtTextControl, IExtCheckControl, IExtControl
	{

		#region メンバ変数

		/// <summary>
		/// OnEnter saves the back colour here for OnLeave to restore, and Color.Empty is saved in
		/// place of the standard window colour.
		/// </summary>
		private Color clrBackColorTemp = Color.Empty;
		/// <summary>
		/// Setting this through ExtTextType also resets ImeMode through ExtControlUtil.GetImeMode.
		/// </summary>
		private InputType enumInputType = InputType.Free;
		private String strCustomPattern = "";
		private Boolean isCheckDisableChar = false;
		private Boolean isCheckInputType = false;
		private Boolean isCheckByteSize = false;
		private Boolean isCheckFixLength = false;
		private Label lblTitleLabel = null;
		private Object objSave = null;
		private bool isCheck = false;
		private bool isCheckEmpty = false;
		private bool isNoReturnChar = false;
		/// <summary>
		/// Auto trim and the no-return flag both default to off, so Text is stored exactly as
		/// assigned until one of them is set.
		/// </summary>
		private bool isAutoTrim = false;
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
			components = new System.ComponentModel.Container();
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ExtTextBox()
		{
			InitializeComponent();
		}

		#endregion

		#region 拡張プロパティ

		/// <summary>
		/// 入力文字の属性の取得・設定を行います。
		/// </summary>
		[Description("入力文字の属性の取得・設定を行います。")]
		public InputType ExtTextType
		{
			get { return enumInputType; }
			set { enumInputType = value; ImeMode = ExtControlUtil.GetImeMode(enumInputType); }
		}

		/// <summary>
		/// 基本チェック（属性チェック）処理の任意の正規表現文字列の取得・設定を行います。
		/// </summary>
		[Description("基本チェック（属性チェック）処理の任意の正規表現文字列の取得・設定を行います。")]
		public string ExtCustomPattern
		{
			get { return strCustomPattern; }
			set { strCustomPattern = value; }
		}

		/// <summary>
		/// 基本チェック（禁止文字チェック）処理の実行有無フラグの取得・設定を行います。
		/// </summary>
		[Description("基本チェック（禁止文字チェック）処理の実行有無フラグの取得・設定を行います。")]
		public bool ExtIsCheckDisableChar
		{
			get { return isCheckDisableChar; }
			set { isCheckDisableChar = value; }
		}

		/// <summary>
		/// 基本チェック（属性チェック）処理の実行有無フラグの取得・設定を行います。
		/// </summary>
		[Description("基本チェック（属性チェック）処理の実行有無フラグの取得・設定を行います。")]
		public bool ExtIsCheckInputType
		{
			get { return isCheckInputType; }
			set { isCheckInputType = value; }
		}

		/// <summary>
		/// 基本チェック（バイトサイズチェック）処理の実行有無フラグの取得・設定を行います。
		/// </summary>
		[Description("基本チェック（バイトサイズチェック）処理の実行有無フラグの取得・設定を行います。")]
		public bool ExtIsCheckByteSize
		{
			get { return isCheckByteSize; }
			set { isCheckByteSize = value; }
		}

		/// <summary>
		/// 基本チェック（固定長チェック）処理の実行有無フラグの取得・設定を行います。
		/// </summary>
		[Description("基本チェック（固定長チェック）処理の実行有無フラグの取得・設定を行います。")]
		public bool ExtIsCheckFixLength
		{
			get { return isCheckFixLength; }
			set { isCheckFixLength = value; }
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

			// 入力文字チェック
			if (CheckUtil.HasSize(Text))
			{
				// Only non-blank text goes to ExtControlCheck.CheckInputText, together with this
				// control and its MaxLength. A false result fails BaseCheck with no message shown
				// by this method, so a blank field that is not required always passes.
				if (!ExtControlCheck.CheckInputText(this, Text, MaxLength))
				{
					return false;
				}
			}

			return true;
		}

		#endregion

		#region 拡張プロパティ

		/// <summary>
		/// 改行文字の入力不可／可の設定・取得を行います。
		/// </summary>
		[Description("改行文字の入力不可／可の設定・取得を行います。")]
		public bool ExtIsNoReturnChar
		{
			get { return isNoReturnChar; }
			set { isNoReturnChar = value; }
		}

		/// <summary>
		/// 自動トリーム有無の設定・取得の設定・取得を行います。
		/// </summary>
		[Description("自動トリーム有無の設定・取得の設定・取得を行います。")]
		public bool ExtIsAutoTrim
		{
			get { return isAutoTrim; }
			set { isAutoTrim = value; }
		}

		/// <summary>
		/// Textプロパティ
		/// </summary>
		[Description("Textプロパティ")]
		public override string Text
		{
			get { return base.Text; }
			set
			{
				// Trimming runs first and CR LF removal second. Example: " ab\r\ncd " becomes
				// "abcd" with both flags on, and " abcd " with only the no-return flag. A lone LF
				// is left in place.
				String strTemp = value;
				if (isAutoTrim)
				{
					strTemp = strTemp.Trim();
				}
				if (isNoReturnChar)
				{
					strTemp = strTemp.Replace(Environment.NewLine, "");
				}
				base.Text = strTemp;
			}
		}

		/// <summary>
		/// ReadOnlyプロパティ
		/// </summary>
		[Description("ReadOnlyプロパティ")]
		public new bool ReadOnly
		{
			get { return base.ReadOnly; }
			// This hides the base property, and TabStop = !value keeps read-only boxes out of the
			// tab order. OnReadOnlyChanged repeats this for assignments made through the base
			// type.
			set { base.ReadOnly = value; TabStop = !value; }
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
			if (frmThis is ExtForm && ((ExtForm)frmThis).ExtIsActiveTextBackColorChange && !ReadOnly)
			{
				// A back colour equal to SystemColors.Window is saved as Color.Empty, so Leave
				// assigns Empty and the control goes back to its default colour instead of pinning
				// Window explicitly.
				if (BackColor.Equals(SystemColors.Window))
				{
					clrBackColorTemp = Color.Empty;
				}
				else
				{
					clrBackColorTemp = BackColor;
				}
				BackColor = ((ExtForm)frmThis).ExtActiveTextBackColor;
			}

			base.OnEnter(e);
		}

		/// <summary>
		/// Leaveイベント
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnLeave(EventArgs e)
		{

			// 入力テキストの背景色復元処理
			Form frmThis = FindForm();
			if (frmThis is ExtForm && ((ExtForm)frmThis).ExtIsActiveTextBackColorChange && !ReadOnly)
			{
				BackColor = clrBackColorTemp;
			}

			// 自動トリーム有効の場合
			if (isAutoTrim)
			{
				// 前後トリーム
				Text = Text.Trim();
			}

			// 改行文字の入力不可
			if (isNoReturnChar)
			{
				// Both reassignments go through the overridden Text setter, which applies the same
				// trim and CR LF removal again.
				Text = Text.Replace(Environment.NewLine, "");
			}

			base.OnLeave(e);
		}

		/// <summary>
		/// KeyDownイベント
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// KeyData must equal Keys.Return exactly, so Shift+Enter and Ctrl+Enter are not
			// blocked. A suppressed key also skips base.OnKeyDown, so KeyDown handlers never see
			// it.
			if (isNoReturnChar && e.KeyData.Equals(Keys.Return))
			{
				e.SuppressKeyPress = true;
			}
			else
			{
				base.OnKeyDown(e);
			}
		}

		/// <summary>
		/// ReadOnlyChangedイベント
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnReadOnlyChanged(EventArgs e)
		{
			base.OnReadOnlyChanged(e);
			// This runs after the base raises ReadOnlyChanged, and it also covers ReadOnly set
			// through a TextBoxBase reference, which bypasses the new ReadOnly property.
			TabStop = !ReadOnly;
		}
		#endregion
	}
}
