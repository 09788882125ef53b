/*
 * Holds one G1-layout record: a 16384-byte data block followed by a 4096-byte information block,
 * 20480 bytes in all with Pack = 1. The constructor fills RecordInfo with an empty instance, so
 * getters read defaults until setRecordInfo stores the object marshalled in
 * RecordInfoData.MakeRecData.
 */
using System.Runtime.InteropServices;

namespace CalvaVik.SetupSystem.SS00082
{
    /// <summary>
    /// G1記録データ情報部クラス
    /// </summary>
    public class RecordInfoPatternG1
    {
        // 記録データ、記録情報合わせた数
        public const int RECORDMAX = 32;

        // 記録情報
        public RECORDINFO RecordInfo;

        /// <summary>
        /// 記録情報構造体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class RECORDINFO
        {
            /// <summary>
            /// Each SizeConst fixes the offsets of every field after it, and that total must match
            /// the bytes ReadRecordData reads per record.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384)]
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
            /// Six 4-byte values (24 bytes) where RS3 has 2-byte values, which moves every later
            /// field further on than in RS3.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public uint[] PchAnalog;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public uint[] PchDigital;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Dummy1;

            public ushort TriggerPoint = 0;

            public ushort TriggerPointBefore = 0;

            public ushort TriggerPointAfter = 0;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] Dummy2;

            public uint CHKSUM = 0;

            public byte AlarmSubCode = 0;

            public byte AlarmCode = 0;

            public byte EnableFlag = 0;

            public byte DrvHistoryPtr = 0;

            public ulong DrvTime = 0;

            /// <summary>
            /// Pads the information block to 4096 bytes: DrvTime ends at relative offset 112, and
            /// 112 + 3984 = 4096.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3984)]
            public byte[] Dumm4;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecordInfoPatternG1()
        {
            // Starts with defaults (null arrays, zero numbers) so getters work before real data
            // arrives.
            RecordInfo = new RECORDINFO();
        }

        /// <summary>
        /// 記録情報構造体をセットする
        /// </summary>
        /// <param name="rcdInfo">記録情報</param>
        public void setRecordInfo(RECORDINFO rcdInfo)
        {
            // Stores the given reference without copying it.
            RecordInfo = rcdInfo;
        }
    }
}
