/*
 * Shows one setup parameter as a captioned group of radio choices and reports which choice is
 * picked. InitControl stores the axis, parameter row and table item manager, then fills the group
 * title, a help caption looked up by the row's help code, and the radio items loaded for the row's
 * master code. Value and SelectedTableValue then read or set the chosen item.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS02000.Common;
using CalvaVik.SetupSystem.SS02000.Common.EditControls;

namespace CalvaVik.SetupSystem.SS04000.EncoderBaudrateSetting
{
    public partial class CtrlConditionEdit : UserControl
    {
        private AxisManager mAxis;
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mTBL500Row;
        private DSTableItemManager mTableItemManager;

        public CtrlConditionEdit()
        {
            InitializeComponent();
        }

        public decimal Value
        {
            get
            {
                // Reads the selected item's value as a hexadecimal string, so "1A" gives 26; with
                // nothing selected this throws, as there is no null check.
                return Convert.ToInt32(Convert.ToString(this.rdoTableItem.SelectedItem.Value), 16);
            }
            private set
            {
            }
        }

        public string SelectedTableValue
        {
            get
            {
                if (rdoTableItem.SelectedItem == null)
                {
                    return null;
                }
                // Also yields null when the selected value is not a string.
                return rdoTableItem.SelectedItem.Value as string;
            }
            set
            {
                // If no item's value equals the given one, FirstOrDefault passes null to
                // SelectedItem.
                this.rdoTableItem.SelectedItem = this.rdoTableItem.Items.FirstOrDefault(item => Object.Equals(item.Value, value));
            }
        }

        /// <summary>
        /// Initializes the condition bar.
        /// </summary>
        public void InitControl(AxisManager axis, DSAmpInfo.TBL_500_SetupApplicationAddressRow row, DSTableItemManager tblItemMng)
        {
            // The fields are stored first because getHelpText reads mAxis and getTableItems reads
            // mTableItemManager during this call.
            this.mAxis = axis;
            this.mTBL500Row = row;
            this.mTableItemManager = tblItemMng;

            grpParameter.Text = row.ParameterName;
            lblCaption.Text = this.getHelpText(row);

            this.rdoTableItem.SourceTableItems = this.getTableItems(row);
        }

        private string getHelpText(DSAmpInfo.TBL_500_SetupApplicationAddressRow row)
        {
            if (row.IsHelpCodeNull() == true)
            {
                return String.Empty;
            }

            string helpText = String.Empty;

            string coodeTypeCode = row.HelpCode.ToString();
            // Pattern code and amp main ID come from the axis's first amp row.
            string patternCode = this.mAxis.TBL010Amp[0].PatternCode;
            string ampMainID = this.mAxis.TBL010Amp[0].AmpMainID;

            DS901DataName tbl901Data = new DS901DataName();
            tbl901Data.LoadTBL_901_DataName(2,
                patternCode, ampMainID,
                coodeTypeCode, ApplicationSettingsManager.Instance.DbLanguageCode);

            // With no matching name row the caption stays empty.
            if (0 < tbl901Data.TBL_901_DataName.Count)
            {
                helpText = tbl901Data.TBL_901_DataName[0][tbl901Data.TBL_901_DataName.NameStringColumn].ToString();
            }

            return helpText;
        }

        private DSTableItemManager.ContextTableItemsDataTable getTableItems(DSAmpInfo.TBL_500_SetupApplicationAddressRow row)
        {
            // Only data type code "10" has table choices; other types give the radio box no source
            // table.
            if (row.DataTypeCode != "10")
            {
                return null;
            }

            // short.Parse throws if MasterCode is not a whole number within short range.
            short paramNo = short.Parse(row.MasterCode);
            return this.mTableItemManager.GetContextTableItems(paramNo, null);
        }
    }
}
