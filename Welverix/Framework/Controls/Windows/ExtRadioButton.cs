/*
 * A radio button with a required-selection check. When ExtIsCheck and ExtIsCheckEmpty are both on,
 * BaseCheck scans every control that shares its parent. It fails with a warning message unless
 * some radio button there is checked, and the title label names the field in that message. It also
 * stores a saved object and a name division and code for its text, which this class does not read.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
	public class ExtRadioButton : RadioButton,IExtCheckControl, IExtControl, IExtTextBind
	{

		#region メンバ変数

		private Label lblTitleLabel = null;
		private Object objSave = null;
		/// <summary>
		/// Both flags default to false, so BaseCheck passes until a caller turns them on.
		/// </summary>
		private bool isCheck = false;
		private bool isCheckEmpty = false;
		private string strTextBindDiv = "";
		private string strTextBindCode = "";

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
		public ExtRadioButton()
		{
			InitializeComponent();
		}

		#endregion

		#region 拡張プロパティ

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
				bool blnIsChecked = false;
				// The scan covers every child of the parent, so the check gives the same answer
				// for each radio button in that container, and plain RadioButton controls count
				// too. Example: in a panel of three buttons with only the second checked, the
				// check passes when called on any of them.
				foreach (Control item in this.Parent.Controls)
				{
					if (item is RadioButton && ((RadioButton)item).Checked)
					{
						blnIsChecked = true;
						break;
					}
				}
				if (!blnIsChecked)
				{
					// With a title label, its text goes into message W003; without one, the
					// generic W004 is shown. Either way the check returns false after the message.
					if (!CheckUtil.IsNull(lblTitleLabel))
					{
						MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W003", lblTitleLabel.Text);
					}
					else
					{
						MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W004");
					}
					return false;
				}
			}

			return true;
		}

		#endregion

		#region IExtTextBindメンバ

		/// <summary>
		/// テキストプロパティに設定する名称の区分の取得・設定を行います。
		/// </summary>
		[Description("テキストプロパティに設定する名称の区分の取得・設定を行います。")]
		public string ExtTextBindDivision
		{
			get
			{
				return strTextBindDiv;
			}
			set
			{
				strTextBindDiv = value;
			}
		}

		/// <summary>
		/// テキストプロパティに設定する名称のコードの取得・設定を行います。
		/// </summary>
		[Description("テキストプロパティに設定する名称のコードの取得・設定を行います。")]
		public string ExtTextBindCode
		{
			get
			{
				return strTextBindCode;
			}
			set
			{
				strTextBindCode = value;
			}
		}

		#endregion
	}
}
