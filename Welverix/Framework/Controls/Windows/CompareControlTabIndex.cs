using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// CompareControlTabIndex
	/// Summary:
	///     A simple, object-based sort to compare controls on their tab-index property.
    /// </summary>
    internal class CompareControlTabIndex : IComparer
    {
        /// <summary>
        /// IComparer メンバ
        /// </summary>
        public int Compare(object x, object y)
        {
            //対象となるコントロールに変換。
            Control control1 = x as Control;
            // A null argument or a non-Control argument fails this cast, so a list sorted with
            // this comparer must hold only controls.
            Control control2 = y as Control;
            //変換に失敗している場合、Exception
            if (control1 == null || control2 == null)
                throw new ArgumentException();

            //比較
            if (control1.TabIndex > control2.TabIndex) return 1;
            else if (control1.TabIndex < control2.TabIndex) return -1;
            // Equal tab indexes compare as 0, so the relative order of such controls is left to
            // the sort algorithm and is not guaranteed.
            return 0;
        }
    }
}
