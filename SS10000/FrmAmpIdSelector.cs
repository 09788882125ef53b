/*
 * Shows a fixed-size dialog listing every amplifier ID from TBL_010_Amp, ordered by main then sub
 * ID, and returns the chosen one through SelectedAmpID. The list is filled once, in the
 * constructor. OK, Enter or a double-click on a selected item closes the dialog with
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00010;

namespace CalvaVik.SetupSystem.SS10000
{
    /// <summary>
    /// アンプ ID（AmpMainID + AmpSubID の 8 文字）をアンプ記述データベースの TBL_010_Amp から選ぶダイアログ
    /// </summary>
    public class FrmAmpIdSelector : Form
    {
        private readonly ListBox dAmpIdList = new ListBox();
        private readonly Button dOkButton = new Button();
        private readonly Button dCancelButton = new Button();

        public FrmAmpIdSelector()
        {
            Text = "Amplifier ID";
            ClientSize = new Size(240, 220);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            dAmpIdList.SetBounds(8, 8, 224, 170);
            dOkButton.SetBounds(76, 186, 75, 25);
            dOkButton.Text = "OK";
            dOkButton.DialogResult = DialogResult.OK;
            dCancelButton.SetBounds(157, 186, 75, 25);
            dCancelButton.Text = "Cancel";
            dCancelButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { dAmpIdList, dOkButton, dCancelButton });
            AcceptButton = dOkButton;
            CancelButton = dCancelButton;
            // Double-clicking while nothing is selected does not close the dialog.
            dAmpIdList.DoubleClick += (s, e) => { if (dAmpIdList.SelectedItem != null) DialogResult = DialogResult.OK; };

            var ds = new DataSet();
            // The || operator concatenates strings in this SQL, so each item is the main ID
            // followed directly by the sub ID.
            new DataManager().ExecuteSelectSQL(
                "SELECT AmpMainID || AmpSubID AS AmpID FROM TBL_010_Amp ORDER BY AmpMainID, AmpSubID", ds, "TBL_010_Amp", new object[0]);
            foreach (DataRow row in ds.Tables["TBL_010_Amp"].Rows)
            {
                dAmpIdList.Items.Add(row["AmpID"].ToString());
            }
        }

        /// <summary>選択されたアンプ ID（未選択なら空）</summary>
        public string SelectedAmpID
        {
            get { return dAmpIdList.SelectedItem == null ? string.Empty : (string)dAmpIdList.SelectedItem; }
            // The selection is matched by item equality, so the value must equal a listed ID
            // exactly.
            set { dAmpIdList.SelectedItem = value; }
        }
    }
}
