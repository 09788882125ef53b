/*
 * Changes the tool strip's mouse-activation result the same way as DirectableMenuStrip. When
 * ClickThrough is false, an activate-and-discard answer from the base becomes plain activation, so
 * the activating click reaches the strip. When it is true, the base result stays. ClickThrough
 * starts true here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// ButtonのClickThrough動作が実装された<see cref="ToolStrip"/>クラス
    /// </summary>
    [ToolboxBitmap(typeof(ToolStrip))]
    [Description("ClickThrough動作を指定可能なツールストリップ")]
    public class DirectableToolStrip : ToolStrip
    {
        /// <summary>
        /// Window-message and return-code values for mouse activation.
        /// </summary>
        private const uint WM_MOUSEACTIVATE = 33;
        private const uint MA_ACTIVATE = 1;
        private const uint MA_ACTIVATEANDEAT = 2;

        /// <summary>
        /// <see cref="DirectableToolStrip"/>のインスタンスを初期化します。
        /// </summary>
        public DirectableToolStrip()
        {
            this.ClickThrough = true;
        }

        /// <summary>
        /// ClickTrough動作を行うか否かを取得・指定します。
        /// </summary>
        [Category("DirectableToolStrip"),
            Description("ClickTrough動作を行うか否かを設定します。ClickTrough動作が有効な場合、クリックでアクティブ化される際にボタン押下動作を行いません。"),
            DefaultValue(true)]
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
            base.WndProc(ref m);
            // The base result is checked only after base.WndProc has set it.
            if (m.Msg == WM_MOUSEACTIVATE && m.Result == (IntPtr)MA_ACTIVATEANDEAT && this.ClickThrough == false)
            {
                m.Result = (IntPtr)MA_ACTIVATE;
            }
        }
    }
}
