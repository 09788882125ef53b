/*
 * A DataGridView link column that carries a division and code pair for text binding, plus a flag
 * that decides whether default sorting applies to it. The Clone override carries the two strings
 * over to the copy made by the base class.
 */
using System.Windows.Forms;
using System.ComponentModel;


namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// DataGridViewLinkColumnを継承した拡張DataGridViewLinkColumnクラスです。
    /// </summary>
    public class ExtDataGridViewLinkColumn : DataGridViewLinkColumn, IExtTextBind, IExtDataGridViewSortOn
	{
		private string strTextBindDiv = "";
		private string strTextBindCode = "";
        /// <summary>
        /// Sorting is on by default, so a column opts out only by setting this to false.
        /// </summary>
        private bool isExtSortOn = true;
		/// <summary>コンストラクタ</summary>
		public ExtDataGridViewLinkColumn()
		{
		}

		/// <summary>テキストプロパティに設定する名称の区分の取得・設定を行います。</summary>
		[Description("テキストプロパティに設定する名称の区分の取得・設定を行います。")]
		public string ExtTextBindDivision
		{
			get{return strTextBindDiv;}
			set{strTextBindDiv = value;}
		}
		/// <summary>テキストプロパティに設定する名称のコードの取得・設定を行います。</summary>
		[Description("テキストプロパティに設定する名称のコードの取得・設定を行います。")]
		public string ExtTextBindCode
		{
			get{return strTextBindCode;}
			set{strTextBindCode = value;}
		}
		/// <summary>この列のコピーとなる新しいオブジェクトを作成します。</summary>
		/// <returns>この列のコピーとなる新しいオブジェクト。</returns>
		public override object Clone()
		{
			// The base Clone copies only inherited link-column settings into a new instance of
			// this column's runtime type, which is why the cast holds.
			ExtDataGridViewLinkColumn ret = (ExtDataGridViewLinkColumn)base.Clone();
			// Copies the fields directly, so the clone shares the same string instances as the
			// source.
			ret.ExtTextBindDivision = this.strTextBindDiv;
			ret.ExtTextBindCode = this.strTextBindCode;
			return ret;
		}

        /// <summary>DataGridViewPult_ExtDataGridViewデフォルトの並び替えをするかどうか決めます。</summary>
        public bool ExtSortOn
        {
            get { return isExtSortOn; }
            set { isExtSortOn = value; }
        }
    }
}
