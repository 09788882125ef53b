using CalvaVik.SetupSystem.SS06000;

namespace CalvaVik.SetupSystem.SS06200 {
    /// <summary>
    /// CH4 and any channel not listed get an empty string from both lookups, so callers must expect
    /// empty.
    /// </summary>
    internal static class ClsGetApplicationCode {

        public static string GetChannelApplicationCode(Channel ch) {

            switch (ch) {
                case Channel.CH1:
                    return "030";
                case Channel.CH2:
                    return "031";
                case Channel.CH3:
                    return "032";
                case Channel.CH5:
                    return "033";
                case Channel.CH6:
                    return "034";
                case Channel.CH7:
                    return "035";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Codes do not follow the channel sequence: CH1 to CH3 map to 050 to 052, but CH5 to CH7
        /// map to 060 to 062.
        /// </summary>
        public static string GetDataTypeApplicationCode(Channel ch) {

            switch (ch) {
                case Channel.CH1:
                    return "050";
                case Channel.CH2:
                    return "051";
                case Channel.CH3:
                    return "052";
                case Channel.CH5:
                    return "060";
                case Channel.CH6:
                    return "061";
                case Channel.CH7:
                    return "062";
                default:
                    return string.Empty;
            }
        }
    }
}
