/*
 * Saves a Graphics state on construction and restores it on Dispose, so drawing changes such as
 * transforms or clipping made inside a using block are undone afterwards.
 */
using System;
using System.Drawing;

namespace CalvaVik.SetupSystem.SS00001.Drawing
{
    /// <summary>
    /// グラフィックの状態管理クラス
    /// </summary>
    public sealed class GraphicsStateSection : IDisposable
    {
        Graphics grpCanvas = null;
        System.Drawing.Drawing2D.GraphicsState grpState = null;
      
        /// <summary>指定した Graphics の状態を保存して、GraphicsStateSection クラスの新しいインスタンスを初期化する</summary>
        public GraphicsStateSection(Graphics canvas)
        {
            this.grpCanvas = canvas;
            this.grpState = canvas.Save();
        }

        /// <summary>保存した状態に戻す。</summary>
        public void Dispose()
        {
            // Fields are cleared after restoring, so a second Dispose does nothing.
            if (this.grpCanvas != null && this.grpState != null)
            {
                this.grpCanvas.Restore(this.grpState);
                this.grpCanvas = null;
                this.grpState = null;
            }
        }
    }
}
