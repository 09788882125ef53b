/*
 * A group box that adds extension properties which only hold values: a title label, a saved object
 * of any type, and the division and code of a name for its text. Nothing in the class reads them.
 * Other code can reach them through IExtControl and IExtTextBind without knowing the concrete
 * control type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
	public class ExtGroupBox : GroupBox, IExtControl, IExtTextBind
	{

		#region メンバ変数

		private Label lblTitleLabel = null;
		private Object objSave = null;
		/// <summary>
		/// Both bind strings start as empty strings rather than null, so a reader can use them
		/// without a null check.
		/// </summary>
		private string strTextBindDiv = "";
		private string strTextBindCode = "";

		#endregion

		#region システム　コンポーネント デザイナ生成コード

		/// <summary>
		/// The container is made by InitializeComponent, and Dispose releases it with the control
		/// only when disposing is true.
		/// </summary>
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
		public ExtGroupBox()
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
		/// テキストプロパティに設定する名称の区分の取得・設定を行います。
		/// </summary>
		[Description("テキストプロパティに設定する名称の区分の取得・設定を行います。")]
		public string ExtTextBindDivision
		{
			get { return strTextBindDiv; }
			set { strTextBindDiv = value; }
		}

		/// <summary>
		/// テキストプロパティに設定する名称のコードの取得・設定を行います。
		/// </summary>
		[Description("テキストプロパティに設定する名称のコードの取得・設定を行います。")]
		public string ExtTextBindCode 
		{
			get { return strTextBindCode; }
			set { strTextBindCode = value; }
		}

		#endregion

	}
}
