/*
 * Shows a busy panel, runs a synchronous action on the calling thread, then closes the panel even
 * when the action throws. The owner-based overload only builds a centred FrmProcessingPlate and
 * passes it as a factory to the general overload, which does the show, run and close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00030
{
    /// <summary>
    /// 処理中表示を出したまま処理を実行するユーティリティ
    /// </summary>
    public static class ProcessingUtils
    {
        /// <summary>
        /// owner の中央に処理中表示板を出して process を実行し、終わったら閉じる。
        /// </summary>
        public static void RunProcessWithDisplay(IWin32Window owner, Action process)
        {
            RunProcessWithDisplay(process, () =>
            {
                var plate = new FrmProcessingPlate();
                Form ownerForm = owner as Form;
                if (ownerForm != null)
                {
                    Rectangle bounds = ownerForm.Bounds;
                    plate.StartPosition = FormStartPosition.Manual;
                    // Centres on the owner's outer bounds: an owner at (100, 50) sized 800x600 and
                    // a plate of 200x80 give (100 + 300, 50 + 260) = (400, 310); a plate larger
                    // than the owner gets a negative offset.
                    plate.Location = new Point(
                        bounds.Left + (bounds.Width - plate.Width) / 2,
                        bounds.Top + (bounds.Height - plate.Height) / 2);
                    plate.Owner = ownerForm;
                }
                return plate;
            });
        }

        /// <summary>
        /// createDisplay で作った画面を表示したまま process を実行し、終わったら（例外時も）閉じる。
        /// process は呼び出したスレッド（UI スレッド）で実行する。例外はそのまま呼び出し元へ伝わる。
        /// </summary>
        public static void RunProcessWithDisplay(Action process, Func<Form> createDisplay)
        {
            using (Form display = createDisplay())
            {
                // Refresh paints the panel now, because process blocks the UI thread and no paint
                // messages are handled until it returns.
                display.Show();
                display.Refresh();
                try
                {
                    process();
                }
                finally
                {
                    display.Close();
                }
            }
        }
    }
}
