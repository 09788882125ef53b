/*
 * Wraps TreeView.BeginUpdate and EndUpdate so a TreeView stops repainting while nodes are changed
 * inside a using block.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00001.WinForms
{
    public class TreeRedrawSuppressor : DisposeProcessor
    {
        public TreeRedrawSuppressor(TreeView treeView)
            : base(() =>
            {
                treeView.BeginUpdate();
            },
            () =>
            {
                treeView.EndUpdate();
            })
        {
        }
    }
}
