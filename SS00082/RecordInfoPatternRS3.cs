/*
 * Holds one RS3-layout record: an 8192-byte data block followed by a 4096-byte information block,
 * 12288 bytes in all with Pack = 1. RecordInfo starts as an empty instance, and setRecordInfo
 * replaces it with the object marshalled in RecordInfoData.MakeRecData.
 */
using System.Runtime.InteropServices;

namespace CalvaVik.SetupSystem.SS00082
{
    /// <summary>
    /// RS3記録データ情報部クラス
    /// </summary>
    public class RecordInfoPatternRS3
    {
        // 記録データ、記録情報合わせた数
        public const int RECORDMAX = 16;

        // 記録情報
        public RECORDINFO RecordInfo;

        /// <summary>
        /// 記録情報構造体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class RECORDINFO
        {
            /// <summary>
            /// Each SizeConst fixes the offsets of every field after it, and the 12288-byte total
            /// sets how many bytes ReadRecordData reads per record.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8192)]
            public byte[] RecordData = null;

            public ushort SamplingTimeDiv = 0;

            public ushort Mode = 0;

            public byte TriggerCHSelect = 0;

            public byte TriggerSlope = 0;

            public ushort TriggerHorizonPosition = 0;

            public long TrigLevel = 0;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] AnalogCHsel = null;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DigitalCHsel = null;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] AnalogDataType = null;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DigitalDataBit = null;

            /// <summary>
            /// Six 2-byte values; RecordInfoData widens these and PchDigital to uint so callers see
            /// one type for both layouts.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public ushort[] PchAnalog;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public ushort[] PchDigital;

            /// <summary>
            /// Eight filler bytes, four more than G1, but TriggerPoint still lands at relative
            /// offset 64 against G1's 80.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Dummy1;

            public ushort TriggerPoint = 0;

            public ushort TriggerPointBefore = 0;

            public ushort TriggerPointAfter = 0;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] Dummy2;

            public uint CHKSUM = 0;

            /// <summary>
            /// Two filler bytes in place of G1's AlarmSubCode and AlarmCode, so RecordInfoData
            /// returns 0 for both with this layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Dumm3;

            public byte EnableFlag = 0;

            public byte DrvHistoryPtr = 0;

            public ulong DrvTime = 0;

            /// <summary>
            /// Pads the information block to 4096 bytes: DrvTime ends at relative offset 96, and 96
            /// + 4000 = 4096.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4000)]
            public byte[] Dumm4;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecordInfoPatternRS3()
        {
            // Starts with defaults, so getters return null arrays and zeros until data is set.
            RecordInfo = new RECORDINFO();
        }

        /// <summary>
        /// 記録情報構造体をセットする
        /// </summary>
        /// <param name="rcdInfo">記録情報</param>
        public void setRecordInfo(RECORDINFO rcdInfo)
        {
            // Keeps the given reference without copying it.
            RecordInfo = rcdInfo;
        }
    }
}
