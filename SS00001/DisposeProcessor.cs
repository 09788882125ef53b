/*
 * Runs an optional enter action at construction and a leave action on the first Dispose, so a
 * using block can bracket paired calls; the silencer and suppressor classes are built on it. After
 * the leave action it marks itself disposed, raises Disposed and suppresses finalisation.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace CalvaVik.SetupSystem.SS00001
{
    public class DisposeProcessor : IDisposable
    {
        public DisposeProcessor(Action leaveAction)
        {
            this.LeaveAction = leaveAction;
        }

        public DisposeProcessor(Action enterAction, Action leaveAction)
        {
            enterAction();
            this.LeaveAction = leaveAction;
        }

        protected Action LeaveAction { get; private set; }

        ~DisposeProcessor()
        {
            // The finaliser passes false, which runs nothing, so the leave action happens only
            // through an explicit Dispose.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true && this.disposed == false)
            {
                if (this.LeaveAction != null)
                {
                    this.LeaveAction();
                }
                this.disposed = true;
                if (this.Disposed != null) Disposed(this, new EventArgs());
                GC.SuppressFinalize(this);
            }
        }

        // Disposedイベントの宣言
        public event EventHandler Disposed;
        private bool disposed = false;
    }
}
