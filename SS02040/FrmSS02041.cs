/*
 * Fills a checklist dialog with parameter classes from application settings plus one fixed reserve
 * entry, and on OK writes the codes of the checked entries into the settings' comparison list. On
 * load, rows go into a DataTable, and its DataView, sorted by code, sets the order of the
 * checklist items. OK depends on that shared order to map checked positions back to codes. When no
 * comparison list is saved, the codes returned by GetParameterClassArray(128) start out checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS02040
{
    /// <summary>
    /// パラメータ表示数選択ダイアログ
    /// </summary>
    public partial class FrmSS02041 : CalvaVik.SetupSystem.SS00100.FrmSS00101
    {
        /// <summary>
        /// Sorted view shared by load and OK: checklist item i is row i of this view.
        /// </summary>
        System.Data.DataView view;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmSS02041()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormLoad処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSS02041_Load(object sender, EventArgs e)
        {
            this.chlParameterSBT.Items.Clear();

            ParameterClassCollection classes = ApplicationSettingsManager.Instance.ParameterClassList;
            System.Data.DataRow row;
            foreach (ParameterClassInfo info in classes)
            {
                row = this.tblParameterLevel.NewRow();

                row[0] = info.ParameterClassCode;
                row[1] = info.ParameterClassName;

                this.tblParameterLevel.Rows.Add(row);
            }

            row = this.tblParameterLevel.NewRow();

            row[0] = "0000";
            row[1] = "RESERVE DATA";
            this.tblParameterLevel.Rows.Add(row);

            this.view = new System.Data.DataView(this.tblParameterLevel);
            // Sorts by the text of the Code column, so list order follows the codes, not the order
            // of the settings.
            this.view.Sort = this.tblParameterLevel.Columns[0].ColumnName;

            IList<string> lstTarget = ApplicationSettingsManager.Instance.CompareParameterClasses;

            // A null or empty saved list falls back to the default set of codes.
            if (lstTarget == null || lstTarget.Count <= 0)
            {
                ParameterClassInfo[] array = classes.GetParameterClassArray(128);
                lstTarget = new List<string>();

                for (int index = 0; index < array.Length; index++)
                    lstTarget.Add(array[index].ParameterClassCode);
            }

            for (int index = 0; index < this.view.Count; index++)
            {
                System.Data.DataRow viewRow = this.view[index].Row;
                // Shows the Name and checks the item when its Code is in the target list.
                this.chlParameterSBT.Items.Add(viewRow[1], lstTarget.Contains((string)viewRow[0]));
            }
        }

        /// <summary>
        /// btnOK_Click処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing checked, a warning is shown and the dialog stays open.
            if (this.chlParameterSBT.CheckedIndices.Count < 1)
            {
                MessageManager.Show("MSG_W303", this.Text, new string[] { this.grpParameterList.Text });
                return;
            }

            IList<string> lstTarget = ApplicationSettingsManager.Instance.CompareParameterClasses;
            // Replaces the list's contents with the checked codes, read through the view at the
            // same indices.
            lstTarget.Clear();

            foreach (int index in this.chlParameterSBT.CheckedIndices)
                lstTarget.Add((string)this.view[index].Row[0]);

            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
