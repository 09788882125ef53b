/*
 * Lays controls out in a TableLayoutPanel in columns of 25 rows, starting a new column each time
 * one fills. NumDmyControls rebuilds the table with blank 250x24 rows through the same AddControl
 * path, and ClearControl empties it.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06300.PrintManager
{
    /// <summary>
    /// CtrlPrintLoopParam50Items
    /// </summary>
    public partial class CtrlPrintLoopParam50Items : UserControl
    {
        /// <summary>
        /// ctrlPrintLoopParam50Items
        /// </summary>
        public CtrlPrintLoopParam50Items()
        {
            InitializeComponent();
        }

        /// <summary>
        /// NumDmyControls
        /// </summary>
        public int NumDmyControls
        {
            get { return this.layoutLoopParam.Controls.Count; }
            set
            {
                int count = value;
                ClearControl();
                for (int i = 0; i < count; i++)
                {
                    UIParts.CtrlParameterDispSmall ctrl = new UIParts.CtrlParameterDispSmall();
                    ctrl.Width = 250;
                    ctrl.Height = 24;
                    AddControl(ctrl);
                }
            }
        }

        /// <summary>
        /// ClearControl
        /// </summary>
        public void ClearControl()
        {
            layoutLoopParam.Controls.Clear();
        }

        /// <summary>
        /// AddControl
        /// </summary>
        /// <param name="ctrl">Control</param>
        public void AddControl(Control ctrl)
        {
            // The slot comes from the current child count: with 30 controls already placed, the
            // next goes to column 30 / 25 = 1 and row 30 % 25 = 5, the sixth row of the second
            // column.
            int clmNo = layoutLoopParam.Controls.Count / 25;
            int rowNo = layoutLoopParam.Controls.Count % 25;
            // The column is made to exist before adding into it; after ClearControl the next add
            // sets ColumnCount back to 1.
            layoutLoopParam.ColumnCount = clmNo + 1;
            layoutLoopParam.Controls.Add(ctrl, clmNo, rowNo);
        }

    }
}
