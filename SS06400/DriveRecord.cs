/*
 * Plain data holders for one drive record. DriveRecord gathers the area and record numbers, time,
 * checksum and validity flag, the recording condition with its display names, the sampled values
 * per channel, and alarm code information. No logic runs here; callers fill and read the
 * properties.
 */
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS06000.Graph;
using Ch = CalvaVik.SetupSystem.SS06000.Channel;

namespace CalvaVik.SetupSystem.SS06400
{
    /// <summary>
    /// 警報コード情報
    /// </summary>
    public class AlarmCodeData
    {
        /// <summary>
        /// Starts in the no-alarm state with zero codes and empty display strings, so a record
        /// without alarm data shows blank text rather than null.
        /// </summary>
        public AlarmCodeData()
        {
            // HasAlarmCode is the flag to test first, because zero codes are also what a record
            // with no alarm carries.
            this.HasAlarmCode = false;
            this.AlarmCode = 0;
            this.AlarmSubCode = 0;
            this.AlarmCodeDisp = string.Empty;
            this.AlarmSubCodeDisp = string.Empty;
        }

        /// <summary>
        /// 警報コードの情報があるならtrue
        /// </summary>
        public bool HasAlarmCode { get; set; }

        /// <summary>
        /// 警報コードの取得値
        /// </summary>
        public byte AlarmCode { get; set; }

        /// <summary>
        /// 副警報コードの取得値
        /// </summary>
        public byte AlarmSubCode { get; set; }

        /// <summary>
        /// 警報コードの表記
        /// </summary>
        public string AlarmCodeDisp { get; set; }

        /// <summary>
        /// 副警報コードの表記
        /// </summary>
        public string AlarmSubCodeDisp { get; set; }
    }

    /// <summary>ドライブ記録情報のクラスです。</summary>
    public class DriveRecord
    {
        /// <summary>記録エリア番号のプロパティです。</summary>
        public int AreaNo { get; set; }

        /// <summary>記録番号のプロパティです。</summary>
        public int RecordNo { get; set; }

        /// <summary>記録時刻のプロパティです。</summary>
        public ulong Time { get; set; }

        /// <summary>CheckSumプロパティです。</summary>
        public uint CheckSum { get; set; }

        /// <summary>記録情報の有効性を示すプロパティです。</summary>
        public bool Valid { get; set; }

        /// <summary>記録条件のプロパティです。</summary>
        public RecordCondition Condition { get; set; }

        /// <summary>記録条件名称のプロパティです。</summary>
        public RecordConditionNames ConditionNames { get; set; }

        /// <summary>記録値のプロパティです。</summary>
        public Dictionary<Ch, PointValues> Values { get; set; }

        /// <summary>警報情報のプロパティです。</summary>
        public AlarmCodeData AlarmData { get; set; }
    }
}
