#region Head Comment

//------------------------------------------------------------------------------
// 名称    ：ExtPanel.cs
// 機能概要：拡張スキーマ対応のパネルクラス
// 作成日時：$Date: 2006/03/24 07:36:07 $
//------------------------------------------------------------------------------

#endregion Head Comment

using System.ComponentModel;
using System.Windows.Forms;

namespace Welverix.Framework.Controls.Windows
{
	/// <summary>
	/// 拡張スキーマ対応のパネルクラス
	/// </summary>
	/// <version> $Revision: 1.1 $ </version>
	public class ExtPanel : Panel, IExtControl
	{
		/// <summary>
		/// 使用するリソースのクリーンアップを行います。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on explicit disposal.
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
		/// コンストラクタ
		/// </summary>
		public ExtPanel()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}

		#region IExtControl\bNo~oŝsêñ
		
		/// <summary>
		/// IExtControl インタフェースの拡張タイトルラベルコントロールを取得・設定するプロパティの実装
		/// </summary>
		[Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
		public Label ExtTitleLabel {
			// Holds the caption label only as a reference; the panel neither creates nor disposes
			// it.
			get {return this.lblTitleLabel;}
			set {this.lblTitleLabel = value;}
		}

		/// <summary>
		/// IExtControl インタフェースの拡張任意オブジェクトを取得・設定するプロパティの実装
		/// </summary>
		[Description("任意のオブジェクトの取得・設定を行います。")]
		public object ExtSaveObject {
			// Opaque slot for the caller; the panel never reads it.
			get {return this.objSave;}
			set {this.objSave = value;}
		}

		#endregion IExtControl\bNo~oŝsêñ
	}
}
