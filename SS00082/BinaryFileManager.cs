/*
 * Parses a binary file opened read-only into a 128-byte common header followed by fixed-size
 * record blocks. Open must come first. ReadBinaryDataKind and ReadBinaryData each decode a header
 * from the stream's current position into CommonInfo, and every public property reads from
 * CommonInfo. ReadBinaryData then reads records whose size and count depend on the header's
 * RecordPattern byte, wraps each one in a RecordInfoData and advances the caller's progress bar.
 * Close or Dispose releases the stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;

namespace CalvaVik.SetupSystem.SS00082
{
    /// <summary>
    /// バイナリファイル解析管理クラス
    /// </summary>
    public class BinaryFileManager : IDisposable
    {
        /// <summary>
        /// Decoded header, null until ReadCommonInfo runs, so reading any header property before
        /// then throws NullReferenceException.
        /// </summary>
        private COMMONINFO CommonInfo = null;
        /// <summary>
        /// Stream set by Open and cleared by Close; each read continues from the current position,
        /// so the file is consumed front to back.
        /// </summary>
        private FileStream fs = null;

        // 記録データリスト
        private List<RecordInfoData> RecordeInfoList = new List<RecordInfoData>();

        #region 記録情報フィールド
        /// <summary>
        /// A RecordPattern of 0 equals RecordInfoData.PatternRS3; every other value is handled with
        /// the G1 layout in the read methods.
        /// </summary>
        public bool IsPatternRS3 { get { return CommonInfo.RecordPattern == 0; } }
        public byte AxisNo { get { return CommonInfo.AxisNo; } }
        public ushort AmpMainID { get { return CommonInfo.AmpMainID; } }
        public ushort AmpSubID { get { return CommonInfo.AmpSubID; } }
        /// <summary>
        /// Text fields are fixed-length byte arrays that convertByteToString cuts at the first zero
        /// byte and decodes as ASCII.
        /// </summary>
        public string DataKind { get { return convertByteToString(CommonInfo.DataKind); } }
        public string AmpType { get { return convertByteToString(CommonInfo.AmpType); } }
        public string MotorType { get { return convertByteToString(CommonInfo.MotorType); } }
        public string SoftVer { get { return convertByteToString(CommonInfo.SoftVer); } }
        public ushort[] ModuleVer { get { return CommonInfo.ModuleVer; } }
        public ushort SamplingCycle { get { return CommonInfo.SamplingCycle; } }
        public byte Pointer { get { return CommonInfo.Pointer; } }
        public byte PointUnderLen1 { get { return CommonInfo.PointUnderLen1; } }
        public byte PointUnderLen2 { get { return CommonInfo.PointUnderLen2; } }
        public ushort TorqueLimit { get { return CommonInfo.TorqueLimit; } }
        public byte FrequencyRange { get { return CommonInfo.FrequencyRange; } }
        public ushort OperateCont { get { return CommonInfo.OperateCont; } }
        public ushort[] OpLoopParam { get { return CommonInfo.OpLoopParam; } }
        /// <summary>
        /// Returns the live list, not a copy, so callers see it cleared and refilled by the next
        /// ReadBinaryData.
        /// </summary>
        public List<RecordInfoData> RecordInfo { get { return RecordeInfoList; } }
        #endregion

        /// <summary>
        /// バイナリファイルを開く
        /// </summary>
        /// <param name="path">バイナリファイルパス</param>
        public void Open(string path)
        {
            this.fs = File.Open(path, FileMode.Open, FileAccess.Read);
        }

        /// <summary>
        /// バイナリファイルを閉じる
        /// </summary>
        public void Close()
        {
            // Exceptions from closing are swallowed, so Close (and Dispose through it) can run
            // repeatedly or on a manager that was never opened.
            try
            {
                if (this.fs != null)
                {
                    this.fs.Close();
                    this.fs = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// バイナリデータの種類を読み込む
        /// </summary>
        /// <returns>バイナリデータの種類</returns>
        public string ReadBinaryDataKind()
        {
            // Consumes the next 128 bytes of the stream, then reads the kind text back out of the
            // parsed header.
            this.ReadCommonInfo();
            return this.DataKind;
        }

        /// <summary>
        /// バイナリファイル読込
        /// </summary>
        /// <param name="bar">進捗状況を表示するprogressバー</param>
        /// <param name="barMax">progressバーの最大値</param>
        public void ReadBinaryData(FrmProcessBar bar, int barMax)
        {
            this.ReadCommonInfo();

            int barVal = 0;

            // Only the "recorder" kind reads a full set of records, so the step is the bar range
            // divided by the record count plus one for the header; other kinds read one record, so
            // they use half the range per step.
            if (DataKind.Equals("recorder") == true)
            {
                int readCount = (CommonInfo.RecordPattern == RecordInfoData.PatternRS3) ? RecordInfoPatternRS3.RECORDMAX : RecordInfoPatternG1.RECORDMAX;
                // Example: barMax 100 with the RS3 pattern gives 100 / (16 + 1) = 5, so the header
                // adds 5 and 16 records add 80, reaching 85; with G1 it gives 100 / 33 = 3.
                barVal = barMax / (readCount + 1);
            }
            else
            {
                // Example: barMax 100 gives 50 for the header and 50 for the single record.
                barVal = barMax / 2;
            }
            bar.Value += barVal;

            // 記録データ部の解析を行う
            this.ReadRecordData(bar, barVal);

            // Sets the bar to the maximum to cover integer-division remainders, such as the 15
            // left over in the RS3 example.
            bar.Value = barMax;
        }

        /// <summary>
        /// バイナリファイルの共有情報部分を読み込む
        /// </summary>
        private void ReadCommonInfo()
        {
            // With Pack = 1 and the MarshalAs sizes, the header takes exactly 128 bytes.
            int size = Marshal.SizeOf(typeof(COMMONINFO));
            byte[] buf = new byte[size];
            int len = this.fs.Read(buf, 0, size);
            // An empty or shorter file gives a short read and stops parsing with message MSG_W705.
            if (len < size)
            {
                // バイナリファイルに異常があります。
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W705"));
            }

            // Pinning stops the buffer from moving while PtrToStructure copies it into a new
            // COMMONINFO; multi-byte fields are read in the platform's native byte order.
            GCHandle pin = GCHandle.Alloc(buf, GCHandleType.Pinned);
            try
            {
                CommonInfo = (COMMONINFO)Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(COMMONINFO));
            }
            finally
            {
                pin.Free();
            }
        }

        /// <summary>
        /// バイナリファイルの記録データ部分を読み込む
        /// </summary>
        private void ReadRecordData(FrmProcessBar bar, int barVal)
        {
            // The list is cleared first, so a repeated parse does not append to records from an
            // earlier read.
            this.RecordeInfoList.Clear();

            int structSize;

            byte pattern = CommonInfo.RecordPattern;

            // Pattern 0 selects the RS3 layout of 12288 bytes per record; any other value selects
            // G1 at 20480 bytes.
            if (pattern == RecordInfoData.PatternRS3)
            {
                structSize = Marshal.SizeOf(typeof(RecordInfoPatternRS3.RECORDINFO));
            }
            else
            {
                structSize = Marshal.SizeOf(typeof(RecordInfoPatternG1.RECORDINFO));
            }
            
            int recordMax = (pattern == RecordInfoData.PatternRS3) ? RecordInfoPatternRS3.RECORDMAX : RecordInfoPatternG1.RECORDMAX;
            
            // One buffer serves every record; PtrToStructure copies each record into its own
            // object, so overwriting the buffer on the next pass leaves earlier entries unchanged.
            byte[] buf = new byte[structSize];
            for (int i = 0; i < recordMax; i++)
            {
                int len = this.fs.Read(buf, 0, structSize);

                // A truncated record aborts with MSG_W705, and records already added stay in the
                // list.
                if (len < structSize)
                {
                    // バイナリファイルに異常があります。
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W705"));
                }

                GCHandle pin = GCHandle.Alloc(buf, GCHandleType.Pinned);
                try
                {
                    // The wrapper gets the same pattern that sized the buffer, so MakeRecData
                    // reads the matching layout.
                    RecordInfoData recordInfo = new RecordInfoData(pattern);
                    recordInfo.MakeRecData(pin.AddrOfPinnedObject());
                    RecordeInfoList.Add(recordInfo);

                    bar.Value += barVal;
                }
                finally
                {
                    pin.Free();
                }

                // 記録データ種類がバーストデータ・データ取込データの場合は記録データは無い
                if (DataKind.Equals("recorder") != true)
                {
                    // The check runs after the first record has been added, so other kinds keep
                    // exactly one record.
                    break;
                }
            }
        }

        /// <summary>
        /// String型のbyte配列に変換を行う
        /// </summary>
        /// <param name="chgVal">変換元データ</param>
        /// <returns>変換後データ</returns>
        private string convertByteToString(byte[] chgVal)
        {
            // Any exception, including a null array, leaves this empty string as the result.
            string retVal = string.Empty;
            List<byte> work = new List<byte>();

            try
            {
                foreach (byte ch in chgVal)
                {
                    // Stops at the first zero byte; a field that fills its length with no zero,
                    // such as the 8 bytes of "recorder", is taken whole.
                    if (ch == (byte)0)
                    {
                        break;
                    }
                    work.Add(ch);
                }

                // ASCII decoding turns each byte above 127 into '?'.
                retVal = Encoding.ASCII.GetString(work.ToArray());
            }
            catch
            {
            }

            return retVal;
        }

        /// <summary>
        /// バイナリファイルを閉じる
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// 共有情報部
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private class COMMONINFO
        {
            /// <summary>
            /// Fields follow declaration order with no padding: AxisNo at offset 0, RecordPattern
            /// 1, AmpMainID 4, AmpSubID 6.
            /// </summary>
            public byte AxisNo;

            public byte RecordPattern;

            /// <summary>
            /// The Dummy fields only hold later fields at their file offsets; resizing any of them
            /// shifts everything after it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Dummy1;

            public ushort AmpMainID;

            public ushort AmpSubID;

            /// <summary>
            /// DataKind sits at offset 8; AmpType, MotorType and SoftVer follow at 16, 32 and 48.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] DataKind;          //[Stringから変換]

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] AmpType;       //[Stringから変換]

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] MotorType;      //[Stringから変換]

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] SoftVer;        //[Stringから変換]

            /// <summary>
            /// Eight 16-bit values, 16 bytes starting at offset 64.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public ushort[] ModuleVer;

            public ushort SamplingCycle;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Dummy2;

            public byte Pointer;

            public byte Dummy3;

            public byte PointUnderLen1;

            public byte PointUnderLen2;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Dummy4;

            public ushort TorqueLimit;

            public byte FrequencyRange;

            public byte Dummy5;

            public ushort OperateCont;

            /// <summary>
            /// Six 16-bit values at offset 102; the 14 bytes of Dummy6 then bring the header to
            /// 128.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public ushort[] OpLoopParam;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            public byte[] Dummy6;
        }
    }
}
