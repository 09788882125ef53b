/*
 * WinForms context menu that also records which side, left or right, it targets.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS02040
{
    public class DiffViewContextMenuStrip : ContextMenuStrip
    {
        public enum TargetContext
        {
            Unknown,
            Left,
            Right
        }

        /// <summary>
        /// Reads Unknown, the enum's zero value, until set.
        /// </summary>
        public TargetContext DisplayContext
        {
            get;
            set;
        }

        public DiffViewContextMenuStrip()
        {
        }
    }
}
