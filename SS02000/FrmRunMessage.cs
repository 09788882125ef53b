/*
 * Shows a small fixed-size dialog with a centered "Running..." label while work runs. It has no
 * control box, so the user cannot close it and the code that shows it must call Close.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// 処理実行中を示すメッセージ画面。処理側が Close するまで表示する（閉じるボタンなし）。
    /// </summary>
    public class FrmRunMessage : Form
    {
        public FrmRunMessage()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(280, 70);
            Controls.Add(new Label { Text = "Running...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
