/*
 * Changes the mouse-activation result of the menu strip: when ClickThrough is false and the base
 * handler answered activate-and-discard, the answer is changed to plain activation, so the
 * activating click also reaches the strip. When ClickThrough is true, the base result is kept.
 * ClickThrough starts false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// このクラスではボタンのClickThrough動作が実装させる<see cref="MenuStrip"/>の派生クラスです。
    /// </summary>
    [Description("ClickThrough動作を指定可能なツールストリップ")]
    [ToolboxBitmap(typeof(MenuStrip))]
    public class DirectableMenuStrip : MenuStrip
    {
        /// <summary>
        /// Window-message and return-code values for mouse activation.
        /// </summary>
        private const uint WM_MOUSEACTIVATE = 33;
        private const uint MA_ACTIVATE = 1;
        private const uint MA_ACTIVATEANDEAT = 2;

        /// <summary>
        /// <see cref="DirectableMenuStrip"/>クラスのコンストラクタ
        /// </summary>
        public DirectableMenuStrip()
        {
            this.ClickThrough = false;
        }

        /// <summary>
        /// ClickTrough動作を行うか否かを指定・取得します。
        /// </summary>
        /// <remarks>デフォルトはfalseです。</remarks>
        [Category("DirectableMenuStrip"),
            Description("ClickTrough動作を行うか否かを設定します。ClickTrough動作が有効な場合、クリックでアクティブ化される際にボタン押下動作を行いません。"),
            DefaultValue(false)]
        public virtual bool ClickThrough
        {
            get;
            set;
        }

        /// <summary>
        /// ウィンドウメッセージを処理する
        /// </summary>
        /// <param name="m">Windownメッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so the check below sees the result it chose.
            base.WndProc(ref m);
            if (m.Msg == WM_MOUSEACTIVATE && m.Result == (IntPtr)MA_ACTIVATEANDEAT && this.ClickThrough == false)
            {
                // Plain activation lets the click that activates the window reach the strip.
                m.Result = (IntPtr)MA_ACTIVATE;
            }
        }
    }
}
