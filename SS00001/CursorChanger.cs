/*
 * Switches a control's cursor on construction and puts a saved cursor back on Dispose, so it is
 * meant to wrap work in a using block. With restore false the cursor put back is Cursors.Default
 * rather than the control's earlier one.
 */
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00001
{
    public class CursorChanger : IDisposable
    {
        Control hostCtrl;
        Cursor restoreCursor;

        #region ctor
        public CursorChanger(Control ctrl, Cursor cursor)
            : this(ctrl, cursor, true)
        {
        }

        public CursorChanger(Control ctrl, Cursor cursor, bool restore)
        {
            this.restoreCursor = restore ? ctrl.Cursor : Cursors.Default;
            this.hostCtrl = ctrl;
            this.hostCtrl.Cursor = cursor;
        }
        #endregion

        #region public メソッド
        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            // A second Dispose throws ObjectDisposedException because the host reference is
            // cleared after restoring.
            if (this.hostCtrl == null)
            {
                throw new ObjectDisposedException("CursorChanger");
            }
            this.hostCtrl.Cursor = this.restoreCursor;
            this.hostCtrl = null;
            this.restoreCursor = null;
        }
        #endregion
    }
}
