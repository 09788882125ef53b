/*
 * Borderless "please wait" panels centred on the screen, which show a wait cursor while over the
 * form. The base class shows a fixed English message. The derived class lets callers change that
 * message through ProcessingMessage, which reads and writes the label that the base class gives it
 * through the protected field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00030
{
    /// <summary>
    /// 処理中であることを示す枠なしの表示板
    /// </summary>
    public class FrmProcessingPlate : Form
    {
        /// <summary>表示する文言</summary>
        protected readonly Label dMessage;

        public FrmProcessingPlate()
        {
            // The bordered label fills the form, and it is the only frame the panel has, because
            // the form border is turned off.
            this.dMessage = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                BorderStyle = BorderStyle.FixedSingle,
                Text = "Processing. Please wait...",
            };
            this.Controls.Add(this.dMessage);
            this.ClientSize = new Size(300, 70);
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = SystemColors.Info;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            // This cursor applies only while the pointer is over this form.
            this.Cursor = Cursors.WaitCursor;
        }
    }

    /// <summary>
    /// 文言を指定できる処理中表示板
    /// </summary>
    public class FrmProcessingMsgPlate : FrmProcessingPlate
    {
        /// <summary>処理中の文言</summary>
        public string ProcessingMessage
        {
            get { return this.dMessage.Text; }
            set { this.dMessage.Text = value; }
        }
    }
}
