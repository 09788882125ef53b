/*
 * Shows one parameter row as a captioned group with a read-only value box, a unit label and a help
 * button. ParameterSetting copies a table row into these controls, builds the row's help item and
 * takes the row's visibility. InfoClicked forwards the help button's clicks.
 */
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS03030.Parts
{
    public partial class LifeExpectancyItem : UserControl
    {
        /// <summary>
        /// アイテム番号
        /// </summary>
        public int address { get; set; }

        /// <summary>
        /// パラメータ名
        /// </summary>
        public string ItemName
        {
            get
            {
                return DBSettingItem.Text;
            }
            set
            {
                DBSettingItem.Text = value;
            }
        }

        /// <summary>
        /// パラメータ値
        /// </summary>
        public string Value
        {
            get
            {
                return dLifespan.Text;
            }
            set
            {
                dLifespan.Text = value;
            }
        }

        /// <summary>
        /// 単位
        /// </summary>
        public string Unit
        {
            get
            {
                return dUnit.Text;
            }
            set
            {
                dUnit.Text = value;
            }
        }

        public ApplicationAddressInfoManager.AppAddrHelpItem HelpItem { get; set; }

        public LifeExpectancyItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called once when the row is created and again on every refresh. The address stored here
        /// is what RefreshLifeExpectancyItem matches rows against.
        /// </summary>
        public void ParameterSetting(DSLifeExpectancy.TBL_LifeExpectancyViewItemRow record)
        {
            this.address = record.ParameterAddress;
            this.DBSettingItem.Text = record.ParameterName;
            this.dUnit.Text = record.Unit;
            this.dLifespan.Text = record.ValueText;
            this.HelpItem = createHelpItem(record);
            this.Visible = record.Visible;
        }

        private ApplicationAddressInfoManager.AppAddrHelpItem createHelpItem(DSLifeExpectancy.TBL_LifeExpectancyViewItemRow record)
        {
            // HelpCode becomes -1 when the row has none; otherwise its text is converted to a
            // short.
            return new ApplicationAddressInfoManager.AppAddrHelpItem()
            {
                Address = record.ParameterAddress,
                DataType = record.DataTypeCode,
                ParameterName = record.ParameterName,
                Unit = record.Unit,
                Symbol = record.Symbol,
                HelpCode = string.IsNullOrEmpty(record.HelpCode) ? (short)-1 : Convert.ToInt16(record.HelpCode),
            };
        }

    }

}
