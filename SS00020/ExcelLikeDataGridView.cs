/*
 * Makes Alt+Enter insert a line break in a multiline text box cell editor instead of going to the
 * grid's default key handling.
 */
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    public class ExcelLikeDataGridView : DataGridView
    {
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Enter && (keyData & Keys.Alt) == Keys.Alt)
            {
                if (this.EditingControl is TextBox && (this.EditingControl as TextBox).Multiline)
                {
                    (this.EditingControl as TextBox).SelectedText = Environment.NewLine;

                    // Returning true consumes the key, so the grid does not go on to act on Enter.
                    return true;
                }
            }

            return base.ProcessDialogKey(keyData);
        }
    }
}
