/*
 * Wraps one parsed record and gives it a single set of read-only properties whatever the file
 * layout. The constructor stores the pattern byte and creates only the matching holder: RS3 for 0,
 * G1 for any other value. MakeRecData must then receive a pointer to a whole record of that
 * layout, and each getter branches on the same byte. Before MakeRecData runs, getters return the
 * holder's defaults, which are null arrays and zeros. Alarm fields exist only in G1 and read 0 for
 * RS3, and RS3's narrower preset arrays are widened so both layouts return the same types.
 */
using System;
using System.Runtime.InteropServices;

namespace CalvaVik.SetupSystem.SS00082
{
    /// <summary>
    /// 記録データ情報クラス
    /// </summary>
    public class RecordInfoData
    {
        // RS3記録パターン
        public const byte PatternRS3 = 0;

        // G1記録パターン
        public const byte PatternG1 = 1;

        // 記録パターン
        private byte recordPattern;

        // RS3記録データ情報クラスインスタンス
        private RecordInfoPatternRS3 recordInfoDataRS3;
        
        // G1記録データ情報クラスインスタンス
        private RecordInfoPatternG1 recordInfoDataG1;

        /// <summary>
        /// RecordInfoDataコンストラクタ
        /// </summary>
        /// <param name="pattern">記録パターン</param>
        public RecordInfoData(byte pattern)
        {
            // recordPattern is assigned only here, so exactly one holder is non-null for the life
            // of the object, and every getter tests the same byte to reach it.
            recordPattern = pattern;

            // RS3記録データ情報クラスインスタンス生成
            if (recordPattern == PatternRS3)
            {
                // Only pattern 0 reaches this branch.
                recordInfoDataRS3 = new RecordInfoPatternRS3();
            }

            // G1記録データ情報クラスインスタンス生成
            else
            {
                // Any non-zero pattern, not just PatternG1, gets the G1 holder.
                recordInfoDataG1 = new RecordInfoPatternG1();
            }
        }

        /// <summary>
        /// 記録データ本体
        /// </summary>
        public byte[] RecordData
        {
            get
            {
                byte[] retval = null;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    // Returns the holder's own array, not a copy: 8192 bytes for RS3 and 16384 for
                    // G1, or null before MakeRecData.
                    retval = this.recordInfoDataRS3.RecordInfo.RecordData;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.RecordData;
                }

                return retval;
            }
        }

        /// <summary>
        /// サンプリングタイミング分周比
        /// </summary>
        public ushort SamplingTimeDiv
        {
            get
            {
                ushort retval = 0;

                // Both layouts place this first in the block after RecordData (offset 8192 in RS3,
                // 16384 in G1) and keep the same relative offsets through DigitalDataBit.
                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    retval = this.recordInfoDataRS3.RecordInfo.SamplingTimeDiv;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.SamplingTimeDiv;
                }

                return retval;
            }
        }

        /// <summary>
        /// トリガモード設定
        /// </summary>
        public ushort Mode
        {
            get
            {
                ushort retval = 0;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    retval = this.recordInfoDataRS3.RecordInfo.Mode;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.Mode;
                }

                return retval;
            }
        }

        /// <summary>
        /// トリガチャンネル
        /// </summary>
        public byte TriggerCHSelect
        {
            get
            {
                byte retval = 0;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    retval = this.recordInfoDataRS3.RecordInfo.TriggerCHSelect;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.TriggerCHSelect;
                }

                return retval;
            }
        }

        /// <summary>
        /// トリガ傾き
        /// </summary>
        public byte TriggerSlope
        {
            get
            {
                byte retval = 0;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    retval = this.recordInfoDataRS3.RecordInfo.TriggerSlope;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.TriggerSlope;
                }

                return retval;
            }
        }

        /// <summary>
        /// トリガ横軸位置
        /// </summary>
        public ushort TriggerHorizonPosition
        {
            get
            {
                ushort retval = 0;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    retval = this.recordInfoDataRS3.RecordInfo.TriggerHorizonPosition;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.TriggerHorizonPosition;
                }

                return retval;
            }
        }

        /// <summary>
        /// トリガレベル
        /// </summary>
        public long TrigLevel
        {
            get
            {
                long retval = 0;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    // An 8-byte signed value at relative offset 8 after the wave data in both
                    // layouts.
                    retval = this.recordInfoDataRS3.RecordInfo.TrigLevel;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.TrigLevel;
                }

                return retval;
            }
        }

        /// <summary>
        /// アナログ部の波形データ1～6のチャンネル選択
        /// </summary>
        public byte[] AnalogCHsel
        {
            get
            {
                byte[] retval = null;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    // Six bytes; like the other byte arrays here, the stored array is returned
                    // directly, so a caller's changes alter the record.
                    retval = this.recordInfoDataRS3.RecordInfo.AnalogCHsel;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.AnalogCHsel;
                }

                return retval;
            }
        }

        /// <summary>
        /// デジタル部の波形データ9～16のチャンネル選択
        /// </summary>
        public byte[] DigitalCHsel
        {
            get
            {
                byte[] retval = null;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    retval = this.recordInfoDataRS3.RecordInfo.DigitalCHsel;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.DigitalCHsel;
                }

                return retval;
            }
        }

        /// <summary>
        /// アナログ部のプリセットする波形データ種類
        /// </summary>
        public byte[] AnalogDataType
        {
            get
            {
                byte[] retval = null;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    retval = this.recordInfoDataRS3.RecordInfo.AnalogDataType;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.AnalogDataType;
                }

                return retval;
            }
        }

        /// <summary>
        /// デジタル部分のプリセットするビット配置データ
        /// </summary>
        public byte[] DigitalDataBit
        {
            get
            {
                byte[] retval = null;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    retval = this.recordInfoDataRS3.RecordInfo.DigitalDataBit;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.DigitalDataBit;
                }

                return retval;
            }
        }

        /// <summary>
        /// アナログ部のプリセット値（パックデータ用）
        /// </summary>
        public uint[] PchAnalog
        {
            get
            {
                uint[] retval = null;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    // RS3 stores six 16-bit values, which ConvertAll copies into a new uint array
                    // on every call, for example 4660 stays 4660; G1 already stores 32-bit values
                    // and hands back its own array.
                    retval = Array.ConvertAll(this.recordInfoDataRS3.RecordInfo.PchAnalog, UInt16toUInt32);
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.PchAnalog;
                }

                return retval;
            }
        }

        /// <summary>
        /// デジタル部のプリセット値（パックデータ用）
        /// </summary>
        public uint[] PchDigital
        {
            get
            {
                uint[] retval = null;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    // Four 16-bit RS3 values are widened the same way; G1's four 32-bit values are
                    // returned as stored.
                    retval = Array.ConvertAll(this.recordInfoDataRS3.RecordInfo.PchDigital, UInt16toUInt32);
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.PchDigital;
                }

                return retval;
            }
        }

        /// <summary>
        /// トリガ点
        /// </summary>
        public ushort TriggerPoint
        {
            get
            {
                ushort retval = 0;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    // The layouts diverge from here: G1's wider preset arrays put TriggerPoint at
                    // relative offset 80 instead of 64.
                    retval = this.recordInfoDataRS3.RecordInfo.TriggerPoint;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.TriggerPoint;
                }

                return retval;
            }
        }

        /// <summary>
        /// トリガ点直前
        /// </summary>
        public ushort TriggerPointBefore
        {
            get
            {
                ushort retval = 0;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    retval = this.recordInfoDataRS3.RecordInfo.TriggerPointBefore;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.TriggerPointBefore;
                }

                return retval;
            }
        }

        /// <summary>
        /// トリガ点直後
        /// </summary>
        public ushort TriggerPointAfter
        {
            get
            {
                ushort retval = 0;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    retval = this.recordInfoDataRS3.RecordInfo.TriggerPointAfter;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.TriggerPointAfter;
                }

                return retval;
            }
        }

        /// <summary>
        /// チェックサム
        /// </summary>
        public uint CHKSUM
        {
            get
            {
                uint retval = 0;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    // Read from relative offset 80 in RS3 and 96 in G1.
                    retval = this.recordInfoDataRS3.RecordInfo.CHKSUM;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.CHKSUM;
                }

                return retval;
            }
        }

        /// <summary>
        /// アラーム副コード履歴
        /// </summary>
        public byte AlarmSubCode
        {
            get
            {
                byte retval = 0;

                // G1記録時・バーストの場合のみ
                if (this.recordPattern != RecordInfoData.PatternRS3)
                {
                    // RS3 has two filler bytes where G1 keeps the alarm codes, so an RS3 record
                    // reports 0; G1 reads this from relative offset 100.
                    retval = this.recordInfoDataG1.RecordInfo.AlarmSubCode;
                }

                return retval;
            }
        }

        /// <summary>
        /// アラーム主コード履歴
        /// </summary>
        public byte AlarmCode
        {
            get
            {
                byte retval = 0;

                // G1記録時・バーストの場合のみ
                if (this.recordPattern != RecordInfoData.PatternRS3)
                {
                    // G1 relative offset 101; RS3 falls through to 0 as above.
                    retval = this.recordInfoDataG1.RecordInfo.AlarmCode;
                }

                return retval;
            }
        }

        /// <summary>
        /// 記録データ有効フラグ
        /// </summary>
        public byte EnableFlag
        {
            get
            {
                byte retval = 0;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    // Relative offset 86 in RS3 and 102 in G1.
                    retval = this.recordInfoDataRS3.RecordInfo.EnableFlag;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.EnableFlag;
                }

                return retval;
            }
        }

        /// <summary>
        /// ドライブ時間ヒストリポインタ
        /// </summary>
        public byte DrvHistoryPtr
        {
            get
            {
                byte retval = 0;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    retval = this.recordInfoDataRS3.RecordInfo.DrvHistoryPtr;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.DrvHistoryPtr;
                }

                return retval;
            }
        }

        /// <summary>
        /// アラーム、警告時のドライブ時間
        /// </summary>
        public ulong DrvTime
        {
            get
            {
                ulong retval = 0;

                if (this.recordPattern == RecordInfoData.PatternRS3)
                {
                    // An 8-byte unsigned value at relative offset 88 in RS3 and 104 in G1.
                    retval = this.recordInfoDataRS3.RecordInfo.DrvTime;
                }
                else
                {
                    retval = this.recordInfoDataG1.RecordInfo.DrvTime;
                }

                return retval;
            }
        }

        /// <summary>
        /// 構造体中身をクラスにコピー
        /// </summary>
        /// <param name="ptr">オブジェクトのアドレス</param>
        public void MakeRecData(IntPtr ptr)
        {
            // RS3記録情報
            if (recordPattern == PatternRS3)
            {
                // ptr must point to at least 12288 readable bytes for RS3 (20480 for G1) and stay
                // valid until this returns; ReadRecordData keeps its buffer pinned for that span.
                RecordInfoPatternRS3.RECORDINFO recordInfo = new RecordInfoPatternRS3.RECORDINFO();

                // PtrToStructure builds a new object and copies each ByValArray field into a new
                // managed array, so the source buffer can be reused afterwards.
                recordInfo = (RecordInfoPatternRS3.RECORDINFO)Marshal.PtrToStructure(ptr, typeof(RecordInfoPatternRS3.RECORDINFO));

                // Replaces the holder's default object, so getters now read the file data.
                recordInfoDataRS3.setRecordInfo(recordInfo);

            }

            // G1記録情報
            else
            {
                RecordInfoPatternG1.RECORDINFO recordInfo = new RecordInfoPatternG1.RECORDINFO();

                recordInfo = (RecordInfoPatternG1.RECORDINFO)Marshal.PtrToStructure(ptr, typeof(RecordInfoPatternG1.RECORDINFO));

                recordInfoDataG1.setRecordInfo(recordInfo);

            }
        }

        /// <summary>
        /// UInt16UInt32コンバータ
        /// </summary>
        private static uint UInt16toUInt32(ushort src)
        {
            // Implicit widening keeps the value, so 65535 stays 65535; this serves as the
            // converter for Array.ConvertAll.
            return src;
        }
    }
}
