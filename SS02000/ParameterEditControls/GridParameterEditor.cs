/*
 * A grid-based parameter editor that opens a modify dialog for the selected parameter row,
 * switches a parameter's shown values between decimal and hexadecimal from a right-click menu, and
 * shows help text and an image for the current row in an explanation sub-panel. Derived editors
 * supply the grid. Grid and menu handlers are attached on entering the editor and detached on
 * leaving it. Current-cell changes track whether the row may be edited and restart a short
 * one-shot timer, so the explanation panel reloads once the selection settles rather than on every
 * move.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS02000.ParameterEditControls
{
    internal class GridParameterEditor : ParameterEditorBase, IDisposable
    {
        public override bool SupportLog
        {
            get { return true; }
        }

        /// <summary>
        /// Turning the sub-panels on refreshes them at once from the selected row, while cell
        /// changes only schedule a refresh and only while this flag is set.
        /// </summary>
        public override bool SubPanelEnable
        {
            get { return mSubPanelEnable; }
            set
            {
                mSubPanelEnable = value;
                updateSubPanels();
            }
        }

        public override IDictionary<string, Control> SubPanels
        {
            get { return mSubPanels; }
        }

        /// <summary>
        /// Derived editors override this to supply the grid that every handler below works on; this
        /// base returns null.
        /// </summary>
        protected virtual DataGridView DataGridView
        {
            get { return null; }
        }

        public GridParameterEditor()
        {
            InitializeComponent();

            string ExplainPanelName = ApplicationResourceManager.GetString("SS02000_008");
            mExplainPanel = new ParameterExplain();
            mExplainPanel.ImageDispose = true;
            // The explanation panel is the only entry the sub-panel dictionary gets here, keyed by
            // a localized caption.
            mSubPanels.Add(ExplainPanelName, mExplainPanel);

            Disposed += new EventHandler(GridParameterEditor_Disposed);
        }

        protected override void OnInitEditor()
        {
            base.OnInitEditor();

            mShowExplainDelayer.Interval = SHOW_EXPLAIN_DELAY;
            // The tick disables the timer after one refresh, so the timer works as a one-shot
            // delay.
            mShowExplainDelayer.Tick += (sender, arg) =>
            {
                updateSubPanels();
                mShowExplainDelayer.Enabled = false;
            };
        }

        protected override void OnEnterEditor()
        {
            base.OnEnterEditor();
            DataGridView.KeyDown += DataGridView_KeyDown;
            DataGridView.CellDoubleClick += DataGridView_CellDoubleClick;
            DataGridView.MouseDown += DataGridView_MouseDown;
            DataGridView.CurrentCellChanged += DataGridView_CurrentCellChanged;
            DataGridView.ContextMenuStrip = dCardinalNumMenu;
            dCardinalNumMenu.Opening += dCardinalNumMenu_Opening;
            dCardinalNumMenuItemDecimal.Click += dCardinalNumMenuItem_Click;
            dCardinalNumMenuItemHex.Click += dCardinalNumMenuItem_Click;
        }

        protected override void OnLeaveEditor()
        {
            mShowExplainDelayer.Enabled = false;
            dCardinalNumMenuItemDecimal.Click -= dCardinalNumMenuItem_Click;
            dCardinalNumMenuItemHex.Click -= dCardinalNumMenuItem_Click;
            dCardinalNumMenu.Opening -= dCardinalNumMenu_Opening;
            DataGridView.ContextMenuStrip = dCardinalNumMenu;
            DataGridView.KeyDown -= DataGridView_KeyDown;
            DataGridView.CellDoubleClick -= DataGridView_CellDoubleClick;
            DataGridView.MouseDown -= DataGridView_MouseDown;
            DataGridView.CurrentCellChanged -= DataGridView_CurrentCellChanged;
            base.OnLeaveEditor();
        }

        /// <summary>
        /// Called only when editability of the current row changes, with the new value, so derived
        /// editors can enable or disable their own controls.
        /// </summary>
        protected virtual void OnChangeEditable(bool editable) { }

        /// <summary>
        /// Opens the modify dialog for the first selected row. It returns quietly when nothing is
        /// selected, when the last current-cell check found the row not editable, or when the row
        /// is not bound to a parameter info row.
        /// </summary>
        protected void EditParameter()
        {
            try
            {
                if (DataGridView.SelectedRows.Count <= 0)
                    return;

                if (!mSelectedEditable)
                    return;

                var dgvRow = DataGridView.SelectedRows[0];
                var dataRowView = dgvRow.DataBoundItem as DataRowView;
                if (dataRowView == null)
                    return;

                var editRow = dataRowView.Row as DSParameter.TBL_ParameterInfoRow;
                if (editRow == null)
                    return;

                using (var dlg = new FrmParameterModify())
                {
                    ParentForm.AddOwnedForm(dlg);

                    // An axis object, when present, is enough for the dialog; otherwise the file
                    // path, axis number and name, and amplifier and motor models are passed one by
                    // one.
                    if (ParameterEditInfo.Axis != null)
                    {
                        dlg.Axis = ParameterEditInfo.Axis;
                    }
                    else
                    {
                        dlg.FilePath = ParameterEditInfo.FilePath;
                        dlg.SetAxisInfo(ParameterEditInfo.AxisNo, ParameterEditInfo.AxisName);
                        dlg.SetModelName(ParameterEditInfo.AmpModel, ParameterEditInfo.MotorModel);
                    }
                    dlg.EditRow = editRow;
                    dlg.SetBaseInfo(ParameterEditInfo.PatternCode, ParameterEditInfo.AmpMainID, ParameterEditInfo.AmpSubID);
                    // The edit row and base info are set before Init and InitParameterEdit run.
                    dlg.Init();
                    dlg.InitParameterEdit();
                    dlg.ShowDialog(ParentForm);
                }
            }
            catch (SetupApplicationException ex)
            {
                // Application exceptions show just their message with a hand icon; any other
                // exception goes to the message manager.
                MessageBox.Show(this, ex.Message, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageManager.Show(ex, ParentForm.Text);
            }
        }

        private void GridParameterEditor_Disposed(object sender, EventArgs e)
        {
            // The sub-panels and the timer are owned here and released when the editor is
            // disposed.
            foreach (var panel in mSubPanels.Values)
            {
                panel.Dispose();
            }

            mSubPanels.Clear();
            mShowExplainDelayer.Dispose();
        }

        private void DataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) { return; }
            EditParameter();
        }

        private void DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report an index of -1, so double clicks on headers are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) { return; }
            if (mSelectedEditable)
            {
                EditParameter();
            }
        }

        /// <summary>
        /// Recomputes whether the current row may be edited: the row must have a non-null read-only
        /// flag other than "1", and the editor info must allow writing. Rows that are not parameter
        /// info rows return early and leave the previous state unchanged.
        /// </summary>
        private void DataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            bool selectedEditable = false;
            if (DataGridView.CurrentRow != null)
            {
                var dataRowView = DataGridView.CurrentRow.DataBoundItem as DataRowView;
                if (dataRowView != null)
                {
                    var infoRow = dataRowView.Row as DSParameter.TBL_ParameterInfoRow;
                    if (infoRow == null) { return; }
                    if (!infoRow.IsReadOnlyFlgNull()
                        && !infoRow.ReadOnlyFlg.Equals("1"))
                    {
                        selectedEditable = ParameterEditInfo.ParameterWritable;
                        // Only rows not flagged read-only schedule an explanation refresh.
                        needsUpdateSubPanels();
                    }
                }
            }

            // OnChangeEditable runs only on a change, for example from true to false, not on every
            // cell move.
            if (mSelectedEditable != selectedEditable)
            {
                OnChangeEditable(selectedEditable);
            }

            mSelectedEditable = selectedEditable;
        }

        /// <summary>
        /// A right-click on a cell makes that cell current and allows the menu. A click anywhere
        /// else sets the flag that makes Opening cancel the menu.
        /// </summary>
        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) { return; }
            var hitTest = DataGridView.HitTest(e.X, e.Y);
            if (hitTest.Type == DataGridViewHitTestType.Cell)
            {
                // Setting the current cell raises CurrentCellChanged, so editability and the
                // explanation follow the right-clicked row before the menu opens.
                DataGridView.CurrentCell = DataGridView[hitTest.ColumnIndex, hitTest.RowIndex];
                mContectMenuCancel = false;
            }
            else
            {
                mContectMenuCancel = true;
            }
        }

        /// <summary>
        /// Shows only the item that switches to the other base: a row shown in decimal offers
        /// hexadecimal and the other way round. The menu is cancelled after a right-click outside a
        /// cell, when there is no bound row, when the display type is null, or when it is neither
        /// code.
        /// </summary>
        private void dCardinalNumMenu_Opening(object sender, CancelEventArgs e)
        {
            if (mContectMenuCancel)
            {
                e.Cancel = true;
                return;
            }
            var dataRowView = DataGridView.CurrentRow.DataBoundItem as DataRowView;
            if ((dataRowView == null) || (dataRowView.Row == null))
            {
                e.Cancel = true;
                return;
            }
            var infoRow = dataRowView.Row as DSParameter.TBL_ParameterInfoRow;
            if (infoRow == null) { return; }
            if (infoRow.IsNowDataTypeNull())
            {
                e.Cancel = true;
                return;
            }
            switch (infoRow.NowDataType)
            {
            case NOW_DATA_TYPE_DEC:
                {
                    dCardinalNumMenuItemDecimal.Visible = false;
                    dCardinalNumMenuItemHex.Visible = true;
                    return;
                }
            case NOW_DATA_TYPE_HEX:
                {
                    dCardinalNumMenuItemDecimal.Visible = true;
                    dCardinalNumMenuItemHex.Visible = false;
                    return;
                }

            default:
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Both menu items share this handler; it toggles the display base of the current row and
        /// of every row with the same address, whichever item was clicked.
        /// </summary>
        private void dCardinalNumMenuItem_Click(object sender, EventArgs e)
        {
            var dataRowView = DataGridView.CurrentRow.DataBoundItem as DataRowView;
            if (dataRowView == null) { return; }
            var infoRow = dataRowView.Row as DSParameter.TBL_ParameterInfoRow;
            if (infoRow == null) { return; }
            var infoTable = ParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
            const bool limitChange = false;
            bool isHex = true;
            byte convertPointUnderLen = 0;
            // Data type "02" keeps its decimal places and clears the hex flag; "01", "80" and "81"
            // keep their decimal places and the flag; "04" clears the flag with no decimal places;
            // any other code keeps the flag with no decimal places. Both values go to the
            // conversion helpers.
            switch (infoRow.DataTypeCode)
            {
            case "02":
                convertPointUnderLen = infoRow.PointUnderLen;
                isHex = false;
                break;
            case "01":
            case "80":
            case "81":
                convertPointUnderLen = infoRow.PointUnderLen;
                break;
            case "04":
                isHex = false;
                break;
            }

            const string RATED_STRING = "0";
            string srcValue = null;
            string lowValue = null;
            string upperValue = null;
            string stdValue = null;
            string inputValue = null;
            string displayType = null;

            byte dataLen = 0;
            if (!infoRow.IsDataLenNull())
            {
                // DataLen is stored as text and must parse as a number from 0 to 255, or
                // byte.Parse throws.
                dataLen = byte.Parse(infoRow.DataLen);
            }
            byte pointUnderLen = 0;
            if (!infoRow.IsPointUnderLenNull())
            {
                pointUnderLen = infoRow.PointUnderLen;
            }

            switch (infoRow.NowDataType)
            {
            // Decimal to hexadecimal: the current value is taken as stored, while the limit and
            // standard display strings are read as decimals, packed into bytes of the data length
            // and written out as hex text.
            case NOW_DATA_TYPE_DEC:
                {
                    srcValue = infoRow.NowValue;
                    if (!infoRow.IsLimitLowerDisplayStringNull())
                    {
                        decimal lowDecimalValue = Convert.ToDecimal(infoRow.LimitLowerDisplayString);
                        lowValue = ConvertUtil.ToHex(ConvertUtil.ToBytes(lowDecimalValue, dataLen, isHex, pointUnderLen));
                    }
                    if (!infoRow.IsLimitUpperDisplayStringNull())
                    {
                        decimal upperDecimalValue = Convert.ToDecimal(infoRow.LimitUpperDisplayString);
                        upperValue = ConvertUtil.ToHex(ConvertUtil.ToBytes(upperDecimalValue, dataLen, isHex, pointUnderLen));
                    }
                    if (!infoRow.IsStandardValueDisplayStringNull())
                    {
                        decimal stdDecimalValue = Convert.ToDecimal(infoRow.StandardValueDisplayString);
                        stdValue = ConvertUtil.ToHex(ConvertUtil.ToBytes(stdDecimalValue, dataLen, isHex, pointUnderLen));
                    }
                    if (!infoRow.IsInputValueNull())
                    {
                        inputValue = infoRow.InputValue;
                    }
                    displayType = NOW_DATA_TYPE_HEX;
                    break;
                }
            // Hexadecimal to decimal: stored hex text is read back as a number and written with a
            // fixed number of decimal places.
            case NOW_DATA_TYPE_HEX:
                {
                    string format = "";
                    // With 2 decimal places the format becomes "0.00", so a value of 1.5 is shown
                    // as "1.50"; with none the format is empty and the number prints as is.
                    if (0 < convertPointUnderLen)
                    {
                        format = RATED_STRING + "." + new string(RATED_STRING[0], convertPointUnderLen);
                    }
                    decimal src = ConvertUtil.ToNumber(infoRow.NowValue, convertPointUnderLen, isHex);
                    srcValue = src.ToString(format);
                    if (limitChange)
                    {
                        lowValue = infoRow.LimitLower;
                        upperValue = infoRow.LimitUpper;
                        stdValue = infoRow.StandardValue;
                    }
                    else
                    {
                        if (!infoRow.IsLimitLowerDisplayStringNull())
                        {
                            decimal low = ConvertUtil.ToNumber(infoRow.LimitLowerDisplayString, convertPointUnderLen, isHex);
                            lowValue = low.ToString(format);
                        }
                        if (!infoRow.IsLimitUpperDisplayStringNull())
                        {
                            decimal upper = ConvertUtil.ToNumber(infoRow.LimitUpperDisplayString, convertPointUnderLen, isHex);
                            upperValue = upper.ToString(format);
                        }
                        if (!infoRow.IsStandardValueDisplayStringNull())
                        {
                            decimal std = ConvertUtil.ToNumber(infoRow.StandardValueDisplayString, convertPointUnderLen, isHex);
                            stdValue = std.ToString(format);
                        }
                    }
                    if (!infoRow.IsInputValueNull())
                    {
                        decimal value = ConvertUtil.ToNumber(infoRow.InputValue, convertPointUnderLen, isHex);
                        inputValue = value.ToString(format);
                    }
                    displayType = NOW_DATA_TYPE_DEC;
                    break;
                }
            }

            // Rows are matched by address, so every row sharing this address is switched together.
            var dataRows = infoTable.Select(infoTable.AddressColumn.ColumnName + "=" + infoRow.Address);
            var infoRows = dataRows as DSParameter.TBL_ParameterInfoRow[];
            if (infoRows != null)
            {
                foreach (var row in infoRows)
                {
                    row.BeginEdit();
                    // A value shown as unknown keeps its placeholder instead of being replaced
                    // with a converted number.
                    if (!row.NowValueDisplayString.Equals(UNKNOWN_DISPLAY_STRING))
                    {
                        row.NowValueDisplayString = srcValue;
                    }
                    // Limit and standard display strings are always overwritten, so a null source
                    // value clears them; the input display is changed only when there was an input
                    // value.
                    row.LimitLowerDisplayString = lowValue;
                    row.LimitUpperDisplayString = upperValue;
                    row.StandardValueDisplayString = stdValue;
                    if (inputValue != null)
                    {
                        row.InputValueDisplayString = inputValue;
                    }
                    row.NowDataType = displayType;
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Forwards the end of a resize to the explanation panel so it can lay out its content
        /// again.
        /// </summary>
        public void ResizeEnd(object sender, EventArgs e)
        {
            mExplainPanel.dExplainPnl_ResizeEnd(sender, e);
        }

        /// <summary>
        /// Disabling and then enabling restarts the timer, so quick cell changes collapse into one
        /// refresh about 100 ms after the last one.
        /// </summary>
        private void needsUpdateSubPanels()
        {
            if (!mSubPanelEnable) { return; }
            mShowExplainDelayer.Enabled = false;
            mShowExplainDelayer.Enabled = true;
        }

        /// <summary>
        /// Resolves the first selected grid row to its parameter info row and refreshes the panels
        /// from it; with no selection or no bound info row, nothing changes.
        /// </summary>
        private void updateSubPanels()
        {
            if (DataGridView.SelectedRows.Count <= 0)
            {
                return;
            }

            var dgvRow = DataGridView.SelectedRows[0];
            var dataRowView = dgvRow.DataBoundItem as DataRowView;
            if (dataRowView == null)
            {
                return;
            }

            var infoRow = dataRowView.Row as DSParameter.TBL_ParameterInfoRow;
            if (infoRow == null) { return; }
            updateSubPanels(infoRow);
        }

        /// <summary>
        /// Loads help text and image for the row's help code in the current database language. When
        /// the row has no help code, or when loading fails, both stay null and the panel is
        /// cleared.
        /// </summary>
        private void updateSubPanels(DSParameter.TBL_ParameterInfoRow paramInfoRow)
        {
            string helpText = null;
            Image helpImage = null;

            if (!paramInfoRow.IsHelpCodeNull())
            {
                try
                {
                    DS901DataName dsText = new DS901DataName();
                    dsText.LoadTBL_901_DataName(
                        STRING_CATEGORY_PARAMETER_HELP,
                        ParameterEditInfo.PatternCode, ParameterEditInfo.AmpMainID, paramInfoRow.HelpCode,
                        ApplicationSettingsManager.Instance.DbLanguageCode);
                    if (0 < dsText.TBL_901_DataName.Count)
                    {
                        // Only the first matching name row is used as the help text.
                        helpText = ((DataRow)dsText.TBL_901_DataName[0])[dsText.TBL_901_DataName.NameStringColumn].ToString();
                    }

                    DS902HelpImage dsImage = new DS902HelpImage();
                    dsImage.LoadTBL_902_HelpImage(
                        ParameterEditInfo.PatternCode, ParameterEditInfo.AmpMainID, Convert.ToInt16(paramInfoRow.HelpCode),
                        (int)ApplicationSettingsManager.Instance.DbLanguageCode);
                    if (0 < dsImage.TBL_902_HelpImage.Count)
                    {
                        // The first image row's bytes are turned into an Image with
                        // ImageConverter; anything that does not convert to an Image leaves the
                        // image null.
                        byte[] buf = (byte[])((DataRow)dsImage.TBL_902_HelpImage[0])[dsImage.TBL_902_HelpImage.HelpImageColumn];
                        ImageConverter imgConv = new ImageConverter();
                        helpImage = imgConv.ConvertFrom(buf) as Image;
                    }
                }
                catch
                {
                }
            }

            // Text and image are assigned inside one suspended layout so the panel lays out once
            // for both.
            SuspendLayout();
            mExplainPanel.HelpText = helpText;
            mExplainPanel.HelpImage = helpImage;
            ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(GridParameterEditor));
            this.components = new Container();
            this.dCardinalNumMenu = new ContextMenuStrip(this.components);
            this.dCardinalNumMenuItemDecimal = new ToolStripMenuItem();
            this.dCardinalNumMenuItemHex = new ToolStripMenuItem();
            this.dCardinalNumMenu.SuspendLayout();
            base.SuspendLayout();
            this.dCardinalNumMenu.AccessibleDescription = null;
            this.dCardinalNumMenu.AccessibleName = null;
            resources.ApplyResources(this.dCardinalNumMenu, "dCardinalNumMenu");
            this.dCardinalNumMenu.BackgroundImage = null;
            this.dCardinalNumMenu.Font = null;
            this.dCardinalNumMenu.Items.AddRange(new ToolStripItem[]
            {
                this.dCardinalNumMenuItemDecimal, this.dCardinalNumMenuItemHex
            });
            this.dCardinalNumMenu.Name = "cMnuGrid";
            this.dCardinalNumMenuItemDecimal.AccessibleDescription = null;
            this.dCardinalNumMenuItemDecimal.AccessibleName = null;
            resources.ApplyResources(this.dCardinalNumMenuItemDecimal, "dCardinalNumMenuItemDecimal");
            this.dCardinalNumMenuItemDecimal.BackgroundImage = null;
            this.dCardinalNumMenuItemDecimal.Name = "dCardinalNumMenuItemDecimal";
            this.dCardinalNumMenuItemDecimal.ShortcutKeyDisplayString = null;
            this.dCardinalNumMenuItemHex.AccessibleDescription = null;
            this.dCardinalNumMenuItemHex.AccessibleName = null;
            resources.ApplyResources(this.dCardinalNumMenuItemHex, "dCardinalNumMenuItemHex");
            this.dCardinalNumMenuItemHex.BackgroundImage = null;
            this.dCardinalNumMenuItemHex.Name = "dCardinalNumMenuItemHex";
            this.dCardinalNumMenuItemHex.ShortcutKeyDisplayString = null;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            base.Name = "GridParameterEditor";
            this.dCardinalNumMenu.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Timer interval in milliseconds between the last cell change and the explanation refresh.
        /// </summary>
        private const int SHOW_EXPLAIN_DELAY = 100;
        /// <summary>
        /// NowDataType codes for a row currently shown in decimal and in hexadecimal.
        /// </summary>
        private const string NOW_DATA_TYPE_DEC = "10";
        private const string NOW_DATA_TYPE_HEX = "16";
        /// <summary>
        /// Display text that the base switch leaves in place.
        /// </summary>
        private const string UNKNOWN_DISPLAY_STRING = "(Unknown)";
        /// <summary>
        /// Category passed when loading parameter help names.
        /// </summary>
        private const byte STRING_CATEGORY_PARAMETER_HELP = 2;

        /// <summary>
        /// Set by the right mouse button handler and read when the menu opens.
        /// </summary>
        private bool mContectMenuCancel;

        /// <summary>
        /// Starts true, so the edit paths are allowed until the first current-cell check runs.
        /// </summary>
        private bool mSelectedEditable = true;

        private bool mSubPanelEnable;

        private ParameterExplain mExplainPanel;

        private Dictionary<string, Control> mSubPanels = new Dictionary<string, Control>();

        private Timer mShowExplainDelayer = new Timer();

        private IContainer components;
        private ContextMenuStrip dCardinalNumMenu;
        private ToolStripMenuItem dCardinalNumMenuItemDecimal;
        private ToolStripMenuItem dCardinalNumMenuItemHex;
    }
}
