using System;
using System.Windows.Forms;

/* @file		-
 * @brief		テキストボックス(上書き)
 *
 * ExtTextBoxOverWrite.cs
 */

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// テキストボックス(上書き)クラス
    /// </summary>
    public class ExtTextBoxOverWrite : TextBox
    {
        ///////////////////////////////////////////////////////////////////////
        // event handlers

        /// <summary>
        /// フォーカスを受け取ったとき
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Selecting all text after the base handler means the first keystroke replaces the
            // whole value.
            this.SelectAll();
        }
    }
}
