/*
 * Maps a trace channel to fixed three-digit application code strings. One table gives the
 * channel's code and the other its data-type code. Any channel outside Digital1–6 and Analog1–4
 * gets an empty string.
 */
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06100
{
    /// <summary>
    /// アプリケーションコード取得
    /// </summary>
    internal static class ClsGetApplicationCode
    {
        /// <summary>
        /// チャンネルアプリケーションコードを取得
        /// </summary>
        /// <param name="ch">チャンネル</param>
        /// <returns>アプリケーションコード</returns>
        public static string GetChannelApplicationCode(Channel ch)
        {
            // The codes run consecutively across both channel kinds: Digital1–6 give "030"–"035"
            // and Analog1–4 continue with "036"–"039". For example, Analog2 returns "037".
            switch (ch)
            {
                case Channel.Digital1:
                    return "030";
                case Channel.Digital2:
                    return "031";
                case Channel.Digital3:
                    return "032";
                case Channel.Digital4:
                    return "033";
                case Channel.Digital5:
                    return "034";
                case Channel.Digital6:
                    return "035";
                case Channel.Analog1:
                    return "036";
                case Channel.Analog2:
                    return "037";
                case Channel.Analog3:
                    return "038";
                case Channel.Analog4:
                    return "039";
                // Any other Channel value returns string.Empty rather than throwing, so callers
                // must check for an empty code.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// データ型アプリケーションコードを取得
        /// </summary>
        /// <param name="ch">チャンネル</param>
        /// <returns>アプリケーションコード</returns>
        public static string GetDataTypeApplicationCode(Channel ch)
        {
            // Digital1–6 give "050"–"055", but the analog codes restart at "060" instead of
            // continuing from "056". For example, Analog3 returns "062".
            switch (ch)
            {
                case Channel.Digital1:
                    return "050";
                case Channel.Digital2:
                    return "051";
                case Channel.Digital3:
                    return "052";
                case Channel.Digital4:
                    return "053";
                case Channel.Digital5:
                    return "054";
                case Channel.Digital6:
                    return "055";
                case Channel.Analog1:
                    return "060";
                case Channel.Analog2:
                    return "061";
                case Channel.Analog3:
                    return "062";
                case Channel.Analog4:
                    return "063";
                // Channels with no data-type code return string.Empty, the same as in the channel
                // code table.
                default:
                    return string.Empty;
            }
        }
    }
}
