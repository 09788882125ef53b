/*
 * Maps each of six analog and digital channels to fixed three-digit code strings, with one table
 * for the channel and a separate one for its data type.
 */
using CalvaVik.SetupSystem.SS06000;

namespace CalvaVik.SetupSystem.SS06200 {
    internal static class ClsGetApplicationCode {

        public static string GetChannelApplicationCode(Channel ch) {

            switch (ch) {
                case Channel.AnalogChannel_1:
                    return "030";
                case Channel.AnalogChannel_2:
                    return "031";
                case Channel.AnalogChannel_3:
                    return "032";
                case Channel.DigitalChannel_1:
                    return "033";
                case Channel.DigitalChannel_2:
                    return "034";
                case Channel.DigitalChannel_3:
                    return "035";
                // Any other Channel value yields an empty string, so callers get no code instead
                // of an exception.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The channels are the same but the codes differ: DigitalChannel_2 gives "061" here but
        /// "034" from GetChannelApplicationCode.
        /// </summary>
        public static string GetDataTypeApplicationCode(Channel ch) {

            switch (ch) {
                case Channel.AnalogChannel_1:
                    return "050";
                case Channel.AnalogChannel_2:
                    return "051";
                case Channel.AnalogChannel_3:
                    return "052";
                case Channel.DigitalChannel_1:
                    return "060";
                case Channel.DigitalChannel_2:
                    return "061";
                case Channel.DigitalChannel_3:
                    return "062";
                default:
                    return string.Empty;
            }
        }
    }
}
