/*
 * Event arguments that wrap an exception, where a null exception means no error occurred.
 */
using System;

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Sequence
{
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception ex)
        {
            exception = ex;
        }

        public bool ErrorOccured
        {
            get
            {
                return exception != null;
            }
        }
        public Exception exception { get; private set; }

        /// <summary>
        /// Hides parameterless construction, so callers must pass the exception argument, even if
        /// it is null.
        /// </summary>
        private  ErrorEventArgs() {}
    }
}
