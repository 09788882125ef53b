/*
 * A context menu strip that carries a settable tag saying whether it serves the left or right
 * side.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00025
{
    public class DiffViewContextMenuStrip : ContextMenuStrip
    {
        public enum TargetContext { Unknown, Left, Right }

        /// <summary>
        /// Starts as Unknown until assigned, because Unknown is the enum's first (zero) value.
        /// </summary>
        public TargetContext DisplayContext { get; set; }

        public DiffViewContextMenuStrip()
        {

        }
    }
}
