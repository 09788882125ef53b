/*
 * Small holder types for the trigger settings controls. TriggerChItem pairs a channel with its
 * display text, and TriggerSlopeItem pairs a trigger slope with display text and an image.
 * TriggerParamInfo carries the data type, decimal places, unit and value range for a trigger
 * parameter.
 */
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using Ch = CalvaVik.SetupSystem.SS06000.Channel;
using ChExtension = CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions;
using TrigSlop = CalvaVik.SetupSystem.SS06000.TriggerSlope;

namespace CalvaVik.SetupSystem.SS06400.Controls.SettingsParts
{
    public class TriggerChItem
    {
        /// <summary>
        /// Both values are fixed at construction, and the private setters keep an item unchanged
        /// once it has been placed in a list.
        /// </summary>
        public TriggerChItem(Ch value, string display)
        {
            Value = value;
            Display = display;
        }

        public Ch Value { get; private set; }

        public string Display { get; private set; }
    }

    public class TriggerSlopeItem
    {
        public TriggerSlopeItem(TrigSlop value, string display, System.Drawing.Image image)
        {
            Value = value;
            Display = display;
            Image = image;
        }

        public TrigSlop Value { get; private set; }

        public string Display { get; private set; }

        public System.Drawing.Image Image { get; private set; }
    }

    /// <summary>
    /// Unlike the two item types, every property here is publicly settable, so the range and
    /// default can be adjusted after creation.
    /// </summary>
    public class TriggerParamInfo
    {
        public DataType DataType { get; set; }

        public int DecimalPlace { get; set; }

        public string Unit { get; set; }

        public bool EnableProperInfo { get; set; }

        public decimal MaxValue { get; set; }

        public decimal MinValue { get; set; }

        public decimal DefaultValue { get; set; }
    }
}
