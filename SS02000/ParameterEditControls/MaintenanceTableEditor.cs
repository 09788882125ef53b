/*
 * A grid parameter editor whose grid is the one inside a maintenance panel. On init it binds the
 * editor's parameter data set to that panel, and its edit button follows the base editability of
 * the current row and opens the same modify dialog as Enter or a double click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace CalvaVik.SetupSystem.SS02000.ParameterEditControls
{
    internal class MaintenanceTableEditor : GridParameterEditor
    {
        public MaintenanceTableEditor()
        {
            InitializeComponent();
        }

        public CtrlMaintenancePanel MaintPanel
        {
            get { return dParameterEditTable; }
        }

        public bool IsSafetyModule
        {
            get { return dParameterEditTable.IsSafetyModule; }
            set { dParameterEditTable.IsSafetyModule = value; }
        }

        /// <summary>
        /// All base grid handling attaches to the maintenance panel's grid through this override.
        /// </summary>
        protected override DataGridView DataGridView
        {
            get { return dParameterEditTable.DataGridView; }
        }

        protected override void OnInitEditor()
        {
            base.OnInitEditor();
            dParameterEditTable.ParameterData = ParameterEditInfo.ParameterTable.DSParameter;
        }

        protected override void OnChangeEditable(bool editable)
        {
            base.OnChangeEditable(editable);
            // The button is enabled only while the current row is editable.
            dParameterEditButton.Enabled = editable;
        }

        private void dParameterEditButton_Click(object sender, EventArgs e)
        {
            EditParameter();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MaintenanceTableEditor));
            dParameterCtrlPanel = new Panel();
            dNoteMessage = new Label();
            dParameterEditButton = new Button();
            dParameterEditTable = new CtrlMaintenancePanel();
            dParameterCtrlPanel.SuspendLayout();
            SuspendLayout();
            dParameterCtrlPanel.AccessibleDescription = null;
            dParameterCtrlPanel.AccessibleName = null;
            resources.ApplyResources(dParameterCtrlPanel, "dParameterCtrlPanel");
            dParameterCtrlPanel.BackgroundImage = null;
            dParameterCtrlPanel.Controls.Add(dNoteMessage);
            dParameterCtrlPanel.Controls.Add(dParameterEditButton);
            dParameterCtrlPanel.Font = null;
            dParameterCtrlPanel.Name = "dParameterCtrlPanel";
            dNoteMessage.AccessibleDescription = null;
            dNoteMessage.AccessibleName = null;
            resources.ApplyResources(dNoteMessage, "dNoteMessage");
            dNoteMessage.Font = null;
            dNoteMessage.ForeColor = Color.Blue;
            dNoteMessage.Name = "dNoteMessage";
            dParameterEditButton.AccessibleDescription = null;
            dParameterEditButton.AccessibleName = null;
            resources.ApplyResources(dParameterEditButton, "dParameterEditButton");
            dParameterEditButton.BackgroundImage = null;
            dParameterEditButton.Font = null;
            dParameterEditButton.Name = "dParameterEditButton";
            dParameterEditButton.UseVisualStyleBackColor = true;
            dParameterEditButton.Click += dParameterEditButton_Click;
            dParameterEditTable.AccessibleDescription = null;
            dParameterEditTable.AccessibleName = null;
            resources.ApplyResources(dParameterEditTable, "dParameterEditTable");
            dParameterEditTable.BackgroundImage = null;
            dParameterEditTable.DefualtFilterString = "";
            dParameterEditTable.Font = null;
            dParameterEditTable.Name = "dParameterEditTable";
            dParameterEditTable.ParameterData = null;
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = null;
            Controls.Add(dParameterEditTable);
            Controls.Add(dParameterCtrlPanel);
            Font = null;
            Name = "MaintenanceTableEditor";
            dParameterCtrlPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        private IContainer components;
        private Panel dParameterCtrlPanel;
        private Label dNoteMessage;
        private Button dParameterEditButton;
        private CtrlMaintenancePanel dParameterEditTable;
    }
}
