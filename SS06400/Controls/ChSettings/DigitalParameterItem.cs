/*
 * One drop-down entry, pairing a byte parameter ID (Value) with the text shown for it.
 */
namespace CalvaVik.SetupSystem.SS06400.Controls.ChSettings {
    public class DigitalParameterItem {
        public DigitalParameterItem(byte value, string display) {
            this.Value = value;
            this.Display = display;
        }

        public byte Value { get; set; }
        public string Display { get; set; }
    }
}
