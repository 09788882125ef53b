/*
 * A picture box that adds only the IExtControl members, a title label and a saved object of any
 * type. Both are kept in fields and handed back unchanged, and this control has no text-binding
 * properties.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
	public class ExtPictureBox : PictureBox, IExtControl
	{

		#region メンバ変数

		private Label lblTitleLabel = null;
		private Object objSave = null;

		#endregion

		#region システム　コンポーネント デザイナ生成コード

		/// <summary>
		/// The container is built by InitializeComponent and disposed only when Dispose runs with
		/// disposing true.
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
		public ExtPictureBox()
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

		#endregion

	}
}
