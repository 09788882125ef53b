/*
 * Combines an ExtDecimalHexaInput and a unit label into one control. It exposes the input's value,
 * type, decimal places, range, alignment and hex options, plus the label's text and visibility, as
 * pass-through properties. It keeps no state of its own, so each read returns whatever the inner
 * control currently holds.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS01061.ConditionSetting
{
    [ToolboxItem(true)]
    public partial class NumItemEdit : UserControl
    {

        public NumItemEdit()
        {
            InitializeComponent();

            // This runs after InitializeComponent, so it replaces the Window colour the designer
            // assigned to the hex label.
            this.dNumberEdit.HexLabelBackColor = System.Drawing.SystemColors.Control;
        }
    
        public DataType ValueDataType
        {
            get { return this.dNumberEdit.DataType; }
            set { this.dNumberEdit.DataType = value; }
        }

        public int ValueDecimalPlaces
        {
            get { return this.dNumberEdit.DecimalPlaces; }
            set { this.dNumberEdit.DecimalPlaces = value; }
        }
      
        public decimal Value
        {
            get { return this.dNumberEdit.Value; }
            set { this.dNumberEdit.Value = value; }
        }
  
        public decimal ValueMin
        {
            get { return this.dNumberEdit.MinValue; }
            set { this.dNumberEdit.MinValue = value; }
        }
 
        public decimal ValueMax
        {
            get { return this.dNumberEdit.MaxValue; }
            set { this.dNumberEdit.MaxValue = value; }
        }

        public HorizontalAlignment ValueAlign
        {
            get { return this.dNumberEdit.TextAlign; }
            set { this.dNumberEdit.TextAlign = value; }
        }

        public ExtDecimalHexaInput.DecimalHexaType ValueDisplayType
        {
            get { return this.dNumberEdit.DisplayType; }
            set { this.dNumberEdit.DisplayType = value; }
        }

        public bool ValueHexZeroPadding
        {
            get { return this.dNumberEdit.HexaZeroPadding; }
            set { this.dNumberEdit.HexaZeroPadding = value; }
        }

        /// <summary>
        /// Hiding the unit label leaves only the number box visible.
        /// </summary>
        public bool UnitVisible
        {
            get { return this.dUnit.Visible; }
            set { this.dUnit.Visible = value; }
        }

        /// <summary>
        /// Localizable lets the designer store the unit text in per-culture resources.
        /// </summary>
        [Localizable(true)]
        public string UnitText
        {
            get { return this.dUnit.Text; }
            set { this.dUnit.Text = value; }
        }
    }
}
