/*
 * Display strings for a recorded condition: names for the record mode, trigger channel and slope,
 * the trigger level with its unit, and parameter names and units for each channel.
 */
using System.Collections.Generic;
using Ch = CalvaVik.SetupSystem.SS06000.Channel;
using ChExtension = CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions;

namespace CalvaVik.SetupSystem.SS06400
{
    /// <summary>
    /// ドライブで記録を行った条件の各種名称情報を示す
    /// </summary>
    public class RecordConditionNames
    {
        /// <summary>
        /// Both channel dictionaries start empty and have private setters, so callers fill the
        /// instances created here instead of replacing them.
        /// </summary>
        public RecordConditionNames()
        {
            this.ChParamName = new Dictionary<Ch, string>();
            this.ChParamUnit = new Dictionary<Ch, string>();
        }

        /// <summary>
        /// 記録モードに対する表記
        /// </summary>
        public string RecordModeName { get; set; }

        /// <summary>
        /// 記録トリガチャンネルの表記
        /// </summary>
        public string TriggerChName { get; set; }

        /// <summary>
        /// 記録トリガのエッジ条件の表記
        /// </summary>
        public string TriggerSlopeName { get; set; }

        /// <summary>
        /// 各チャンネルの表記
        /// </summary>
        public Dictionary<Ch, string> ChParamName { get; private set; }

        /// <summary>
        /// 各チャンネルの単位表記
        /// </summary>
        public Dictionary<Ch, string> ChParamUnit { get; private set; }

        /// <summary>
        /// トリガレベルの表記
        /// </summary>
        public string TriggerLevelValue { get; set; }

        /// <summary>
        /// トリガレベルの単位
        /// </summary>
        public string TriggerLevelUnit { get; set; }
    }
}
