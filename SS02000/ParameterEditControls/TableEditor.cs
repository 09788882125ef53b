/*
 * Adapts a group panel grid to the grid parameter editor base. The base class reaches the grid
 * through the DataGridView override, the panel is bound to the parameter data set when the editor
 * initialises, and the edit button calls the base EditParameter. The button is enabled only while
 * the editor is editable.
 */
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS02000.ParameterEditControls
{
    internal partial class TableEditor : GridParameterEditor
    {
        public TableEditor()
        {
            InitializeComponent();
        }

        public CtrlGroupPanel GroupPanel
        {
            get
            {
                return this.dParameterEditTable;
            }
        }

        /// <summary>
        /// This hides the base member with new, so reads and writes reach the panel only through a
        /// TableEditor reference.
        /// </summary>
        public new bool IsSafetyModule
        {
            get
            {
                return dParameterEditTable.IsSafetyModule;
            }
            set
            {
                dParameterEditTable.IsSafetyModule = value;
            }
        }

        /// <summary>
        /// グリッドの参照
        /// </summary>
        protected override System.Windows.Forms.DataGridView DataGridView
        {
            get
            {
                return dParameterEditTable.DataGridView;
            }
        }

        protected override void OnInitEditor()
        {
            base.OnInitEditor();

            // Binding after base.OnInitEditor means the panel receives the data set that the
            // shared edit info holds at initialisation.
            this.dParameterEditTable.ParameterData = this.ParameterEditInfo.ParameterTable.DSParameter;
        }

        /// <summary>
        /// 編集可能モードの変更後に行う処理
        /// </summary>
        /// <param name="editable"></param>
        protected override void OnChangeEditable(bool editable)
        {
            base.OnChangeEditable(editable);
            // The button follows the editable state, so EditParameter can only be started by a
            // click while editing is allowed.
            dParameterEditButton.Enabled = editable;
        }

        private void dParameterEdit_Click(object sender, EventArgs e)
        {
            EditParameter();
        }
    }
}
