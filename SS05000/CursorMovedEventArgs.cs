/*
 * Event data for a cursor move: which cursor moved, and whether the move came from the mouse, a
 * key or a property change.
 */
using System;
using static CalvaVik.SetupSystem.SS05000.GraphFFT;

namespace CalvaVik.SetupSystem.SS05000
{
    public class CursorMovedEventArgs : EventArgs
    {
        public CursorMovedEventArgs(CursorType cursorType, CauseType cause)
        {
            CursorType = cursorType;
            Cause = cause;
        }

        public CursorType CursorType { get; set; }
        public CauseType Cause { get; set; }

        public enum CauseType
        {
            Mouse,
            Key,
            Property
        }
    }
}
