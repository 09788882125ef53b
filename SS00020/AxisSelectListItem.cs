/*
 * Holds a list item whose label is kept in FullText while its base Text stays null; AxisSelectList
 * draws FullText and uses AxisNo to choose an overlay image.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// アイテム情報を保持するためのオブジェクト。
    /// </summary>
    public class AxisSelectListItem : ListViewItem
    {
        #region Private
        /// <summary>
        /// Writing this null constant to base.Text keeps the base label empty, so only the
        /// owner-drawn FullText is shown.
        /// </summary>
        private const string INTERNAL_TEXT = null;
        /// <summary>
        /// アイテムの軸番号
        /// </summary>
        private string mAxisNo;
        private string mFullText;
        #endregion

        /// <summary>
        /// 選択した軸番を取得または設定する。
        /// </summary>
        public string AxisNo
        {
            get { return mAxisNo; }
            set { mAxisNo = value; }
        }

        /// <summary>
        /// SelectListクラス描画時に使用する表示テキストを取得または設定する。
        /// これ以外の表示テキストはアイテムの表示テキストはnullに設定される。
        /// </summary>
        public new string Text
        {
            // Assigning Text through this type stores the value in FullText and clears the base
            // text, exactly as the FullText setter does.
            set
            {
                base.Text = INTERNAL_TEXT;
                this.mFullText = value;
            }
        }

        public string FullText
        {
            set
            {
                base.Text = INTERNAL_TEXT;
                this.mFullText = value;
            }
            get
            {
                return this.mFullText;
            }
        }

        public AxisSelectListItem()
            : base()
        {
        }

    }
}
