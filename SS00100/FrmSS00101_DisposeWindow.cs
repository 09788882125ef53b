/*
 * Closes and disposes this form on its UI thread, with or without a DialogResult, and a call from
 * another thread is re-posted to the UI thread.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00100
{
    public partial class FrmSS00101
    {
        /// <summary>
        /// 画面を閉じて破棄する（別スレッドから呼ばれたときは UI スレッドで行う）
        /// </summary>
        protected void DisposeWindow()
        {
            DisposeWindow(DialogResult.Cancel);
        }

        /// <summary>
        /// 結果を設定して画面を閉じ、破棄する（別スレッドから呼ばれたときは UI スレッドで行う）
        /// </summary>
        /// <param name="res">画面の結果（None なら設定済みの結果を変えない: 閉じる途中の FormClosing から呼ばれる）</param>
        protected void DisposeWindow(DialogResult res)
        {
            // A second call after disposal does nothing. This also stops BeginInvoke from being
            // called on a disposed form.
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // BeginInvoke posts the call and returns at once. The caller does not wait for the
                // form to close.
                BeginInvoke(new MethodInvoker(() => DisposeWindow(res)));
                return;
            }
            if (res != DialogResult.None)
            {
                DialogResult = res;
            }
            // On a modal form, setting DialogResult above is enough to end the dialog. Only a
            // modeless form is closed and disposed here.
            if (!Modal)
            {
                Close();
                Dispose();
            }
        }
    }
}
