/*
 * Extends the WinForms check-box column with two string settings and a custom-sort flag, exposed
 * through the IExtTextBind and IExtDataGridViewSortOn interfaces. Clone copies the two strings so
 * that copies made by the grid or designer keep them.
 */
namespace Welverix.Framework.Controls.Windows
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", MessageId = "ExtDataGridViewCheckBoxColumn")]
    public class ExtDataGridViewCheckBoxColumn : System.Windows.Forms.DataGridViewCheckBoxColumn, IExtTextBind, IExtDataGridViewSortOn
	{

        #region フィールド

        /// <summary>
        /// Both bind settings start as empty strings rather than null, so readers get "" until a
        /// value is assigned.
        /// </summary>
        private string strTextBindDiv = "";
        private string strTextBindCode = "";
        /// <summary>
        /// Starts true, so the column uses the custom sort unless a caller turns it off.
        /// </summary>
        private bool isExtSortOn = true;

        #endregion

        #region プロパティ

        /// <summary>
        /// テキストプロパティに設定する名称の区分の取得・設定を行います。
        /// </summary>
        [System.ComponentModel.Description("テキストプロパティに設定する名称の区分の取得・設定を行います。")]
		public string ExtTextBindDivision
		{
			get
			{
				return this.strTextBindDiv;
			}
			set
			{
				this.strTextBindDiv = value;
			}
        }

        /// <summary>
        /// テキストプロパティに設定する名称のコードの取得・設定を行います。
        /// </summary>
        [System.ComponentModel.Description("テキストプロパティに設定する名称のコードの取得・設定を行います。")]
		public string ExtTextBindCode
		{
			get
			{
				return this.strTextBindCode;
			}
			set
			{
				this.strTextBindCode = value;
			}
        }

#endregion

        #region IDataGridViewColumn メンバ

        /// <summary>
        /// コピーを作成します。
        /// </summary>
        /// <returns>コピー</returns>
        public override object Clone()
        {
            // The cast relies on the base Clone creating an instance of the column's runtime type;
            // the strings are then copied onto that new instance.
            ExtDataGridViewCheckBoxColumn column = (ExtDataGridViewCheckBoxColumn)base.Clone();
            column.ExtTextBindDivision = this.strTextBindDiv;
            column.ExtTextBindCode = this.strTextBindCode;

            return column;
        }

        #endregion

        #region IExtDataGridViewSortOn メンバ

        /// <summary>
        /// 独自ソートの使用を制御します。
        /// </summary>
        public bool ExtSortOn
        {
            get { return isExtSortOn; }
            set { isExtSortOn = value; }
        }

        #endregion
    }
}
