/*
 * Carries an exception to event handlers; the constructor sets it and the exception property only
 * reads it.
 */
using System;

namespace CalvaVik.SetupSystem.SS06300
{
    public class ErrorEventArgs : EventArgs
    {
        Exception ex;
        public ErrorEventArgs(Exception exception)
        {
            ex = exception;
        }
        public Exception exception
        {
            get
            {
                return ex;
            }
        }
    }
}
