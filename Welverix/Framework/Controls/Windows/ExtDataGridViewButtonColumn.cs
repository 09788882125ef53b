/*
 * A grid button column that carries a name division and code for its text through IExtTextBind,
 * and a sort flag through IExtDataGridViewSortOn. The values are only stored here, and Clone
 * copies the two bind strings to the new column.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
	public class ExtDataGridViewButtonColumn : DataGridViewButtonColumn, IExtTextBind, IExtDataGridViewSortOn
	{
		private string strTextBindDiv = "";
		private string strTextBindCode = "";

		#region IExtTextBindメンバ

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

		/// <summary>
		/// The cast holds because DataGridViewColumn.Clone builds the copy from the runtime type.
		/// The two bind strings are then copied onto it by hand.
		/// </summary>
		public override object Clone()
		{

			ExtDataGridViewButtonColumn newColumn = (ExtDataGridViewButtonColumn)base.Clone();
			newColumn.ExtTextBindDivision = this.strTextBindDiv;
			newColumn.ExtTextBindCode = this.strTextBindCode;
			return newColumn;
		}

		private bool isExtSortOn = true;
		public bool ExtSortOn
		{
			get { return isExtSortOn; }
			set { isExtSortOn = value; }
		}

	}
}
