#region Head Comment

//------------------------------------------------------------------------------
// 名称    ：ExtListView.cs
// 機能概要：拡張スキーマ対応のリストビュークラス
// 作成日時：$Date: 2006/06/21 05:15:26 $
//------------------------------------------------------------------------------

#endregion Head Comment

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
	/// <summary>
	/// 拡張スキーマ対応のリストビュークラス
	/// </summary>
	/// <version> $Revision: 1.4 $ </version>
	public class ExtListView : ListView, IExtCheckControl, IExtControl
	{
		/// <summary>
		/// 使用するリソースのクリーンアップを行います。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is created in InitializeComponent, so on a disposing call it is normally
			// non-null, and its contained components are released before the ListView's own
			// cleanup.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region EXTCOMPONENT 処理の再コンパイル時はこの領域の內容が消えるため注意して下さい。

		#region Component Designer generated code

		/// <summary>
		/// コンポーネント デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないで下さい。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion Component Designer generated code

		#endregion EXTCOMPONENT 処理の再コンパイル時はこの領域の內容が消えるため注意して下さい。
		
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// タイトルラベルコントロールの保持フィールド
		/// </summary>
		private Label lblTitleLabel = null;

		/// <summary>
		/// 任意のオブジェクトの保持フィールド
		/// </summary>
		private object objSave = null;

		/// <summary>
		/// 基本チェック処理の実行有無フラグの保持フィールド
		/// </summary>
		private bool isCheck = false;

		/// <summary>
		/// 基本チェック処理の未入力の実行有無フラグの保持フィールド
		/// </summary>
		private bool isCheckEmpty = false;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ExtListView()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}

		#region IExtControl\bNo~oŝsêñ
		
		/// <summary>
		/// 拡張タイトルラベルコントロールを取得・設定するプロパティ
		/// </summary>
		[Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
		public Label ExtTitleLabel {
			// The label is only referenced, not owned: BaseCheck reads its Text for the warning
			// message, and nothing in this class disposes it.
			get {return this.lblTitleLabel;}
			set {this.lblTitleLabel = value;}
		}

		/// <summary>
		/// 任意のオブジェクトを取得・設定するプロパティ
		/// </summary>
		[Description("任意のオブジェクトの取得・設定を行います。")]
		public object ExtSaveObject {
			// Held for callers and never read inside this class.
			get {return this.objSave;}
			set {this.objSave = value;}
		}

		#endregion IExtControl\bNo~oŝsêñ
		
		#region IExtCheckControl\bNo~oŝsêñ
		
		/// <summary>
		/// 基本チェック処理の実行有無フラグを取得・設定するプロパティ
		/// </summary>
		[Description("基本チェック処理の実行有無フラグの取得・設定を行います。")]
		public bool ExtIsCheck {
			get {return this.isCheck;}
			set {this.isCheck = value;}
		}

		/// <summary>
		/// 基本チェック処理の未入力実行有無フラグを取得・設定するプロパティ
		/// </summary>
		[Description("基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。")]
		public bool ExtIsCheckEmpty {
			get {return this.isCheckEmpty;}
			set {this.isCheckEmpty = value;}
		}

		/// <summary>
		/// アイテムチェック処理
		/// </summary>
		/// <returns>処理結果（真偽値）</returns>
		public bool BaseCheck()
		{
			/////////////////////////////////////////
			//// 基本チェック処理が無効の場合
			/////////////////////////////////////////
			if (!this.isCheck) {
				// With ExtIsCheck off the result is true whatever ExtIsCheckEmpty says, so both
				// flags must be set for the required-item check to run.
				return true;
			}
			/////////////////////////////////////////
			//// 基本チェック処理が有効の場合
			/////////////////////////////////////////		
			else {
				/////////////////////////////////////////
				//// 環境構築情報により、チェックする場合
				/////////////////////////////////////////
				if (this.isCheckEmpty)
				{
					/////////////////////////////////////////
					//// 文字未入力の場合
					/////////////////////////////////////////
					if (this.CheckBoxes)
					{
						// With CheckBoxes on, ticks count rather than highlighting: one
						// highlighted row and zero ticked rows gives CheckedItems.Count 0, so the
						// check fails.
						if (this.CheckedItems.Count < 1)
						{
							// When a title label is set, its Text is passed as the message
							// argument so the warning can name the field; otherwise a message code
							// without that argument is shown.
							if (!CheckUtil.IsNull(this.lblTitleLabel)) {
								MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W005", lblTitleLabel.Text);
							}
							else {
								MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W006");
							}
							// False is returned after the message has been shown, so the caller
							// only needs to stop its own processing.
							return false;
						}
					}
					else
					{
						// Without check boxes at least one highlighted row is needed, and the same
						// label rule picks between the two message codes.
						if (this.SelectedItems.Count < 1)
						{
							if (!CheckUtil.IsNull(this.lblTitleLabel)) {
								MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W003", lblTitleLabel.Text);
							}
							else {
								MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W004");
							}
							return false;
						}
					}
				}

				// Reached when the required-item check is off, or when at least one item was
				// checked or selected; a list view has no other check here.
				return true;
			}
		}

		#endregion IExtCheckControl\bNo~oŝsêñ
	}
}
