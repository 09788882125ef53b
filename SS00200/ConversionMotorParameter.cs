/*
 * Fills the motor-parameter rows of a DSParameter with values taken from a motor file. Each
 * MotorParamConvert overload only picks the first amp row and the setup-application address table,
 * from an AxisManager or from DSAmpInfo, and hands them to MotorParamConvertExec. That method
 * builds a byte image of the motor file through MemoryBucket in the amp's byte order. It then
 * walks the parameter rows upward from the motor-parameter start address, cutting each row's bytes
 * out as a hex InputValue and marking its result item.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00095;

using SS00081_DSParameter = CalvaVik.SetupSystem.SS00081.DSParameter;
using SS00095_MotorFile = CalvaVik.SetupSystem.SS00095.DSMotorFile;

namespace CalvaVik.SetupSystem.SS00200
{
    public class ConversionMotorParameter : ConversionBase
    {
        private const string MOTORPARAM_CODE = "200";

        public ConversionMotorParameter(IConversionResultCollector collector)
            :base(collector)
        {

        }

        #region 特殊変換（モータパラメータ）

        /// <summary>
        /// モータパラメータを変換する
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="axis">今のAxis</param>
        /// <param name="mfm">モータファイルマネージャ</param>
        public void MotorParamConvert(DSParameter ds, AxisManager axis, MotorFileManager mfm)
        {
            var dsApp = axis.TBL010Amp;
            // An axis with no amp row is left unchanged.
            if (dsApp.Count < 1)
                return;

            var rowAmp = dsApp[0];
            var appAddrTable = axis.TBL500SetupApplicationAddress;

            MotorParamConvertExec(ds, rowAmp, appAddrTable, mfm);
        }

        /// <summary>
        /// パラメータ値書き込みをする時に、モータパラメータを変換する
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dsAmpinfo">アンプインフォデータ</param>
        /// <param name="mfm">モータファイルマネージャ</param>
        public void MotorParamConvert(DSParameter ds, DSAmpInfo dsAmpinfo, MotorFileManager mfm)
        {
            var dsApp = dsAmpinfo.TBL_010_Amp;
            // This overload requires at least one amp row and uses only the first.
            var rowAmp = dsApp[0];
            var appAddrTable = dsAmpinfo.TBL_500_SetupApplicationAddress;

            MotorParamConvertExec(ds, rowAmp, appAddrTable, mfm);
        }

        /// <summary>
        /// モータパラメータを変換し、DSParameterに入れる
        /// </summary>
        /// <param name="ds">出力先のDSParameter</param>
        /// <param name="rowAmp">rowAmp</param>
        /// <param name="appAddrTable">appAddrTable</param>
        /// <param name="mfm">モータファイルマネージャ</param>
        private void MotorParamConvertExec(DSParameter ds, DSAmpInfo.TBL_010_AmpRow rowAmp, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable, MotorFileManager mfm)
        {
            // モータパラメータ先頭アドレスを取得
            int motorParamStart = appAddrTable.SelectAddress("110", "400");
            // アンプのエンディアンがLittleか判定
            bool isLittleEndian = (rowAmp.ByteOrder == 1);

            // The image is indexed from zero; offset n in it corresponds to address
            // motorParamStart + n.
            byte[] memViewMotParam = GetMotorParameter(isLittleEndian, mfm, motorParamStart);
            // Selects only rows at or above the start address, in ascending address order, so each
            // row can be matched to the next offset.
            DataRow[] rows = ds.TBL_ParameterInfo.Select(
                motorParamStart + " <= " + ds.TBL_ParameterInfo.AddressColumn.ColumnName,
                ds.TBL_ParameterInfo.AddressColumn.ColumnName + " ASC");

            StringBuilder hexBuilder = new StringBuilder();

            int paramIndex = 0;
            foreach (DataRow row in rows)
            {
                DSParameter.TBL_ParameterInfoRow ampParam = (DSParameter.TBL_ParameterInfoRow)row;
                // Rows beyond the end of the image keep their existing values.
                if (memViewMotParam.Length <= paramIndex) break;

                int startAddres = motorParamStart + paramIndex;
                // Rows must tile the byte image with no gaps; a hole in the addresses aborts the
                // whole conversion. The message ID is thrown, as FrmSS02100 shows e.Message as an ID.
                if (ampParam.Address != startAddres)
                {
                    throw new SetupApplicationException("MSG_02000_W001");
                }

                // The offset advances by each row's byte length: a 2-byte row at start S must be
                // followed by a row at S + 2.
                int length = int.Parse(ampParam.DataLen);
                ampParam.InputValue = GetMotorParamHex(paramIndex, length, memViewMotParam, isLittleEndian, hexBuilder);
                // 9 is one of the codes registered in ConversionResultItem, so the result list
                // shows that message for each filled address.
                Collector.ResultItems[ampParam.Address].ConversionType = 9;
                Collector.ResultItems[ampParam.Address].motorParameterConversionFailedCause = MotorParameterConversionFailedCause.Success;

                paramIndex += length;
            }
        }

        /// <summary>
        /// モータパラメータをByte配列で取得
        /// </summary>
        /// <param name="isLittleEndian">Endianがリトルエンディアンか</param>
        /// <param name="mfm">モータファイルマネージャ</param>
        /// <param name="motorParamStart">モータパラメータのアドレス先頭位置</param>
        /// <returns>モータパラメータByte配列</returns>
        private byte[] GetMotorParameter(bool isLittleEndian, MotorFileManager mfm, int motorParamStart)
        {
            // ID順でデータを並び替え
            DataRow[] rows = mfm.DSMotorFile.TBL_MotorFile.Select("", mfm.DSMotorFile.TBL_MotorFile.IDColumn.ColumnName + " ASC");

            // モータパラメータのみのバケットを取得
            MemoryBucket bucket = new MemoryBucket(isLittleEndian);
            // Each motor-file row's hex Value is added in ID order; the bucket is built with the
            // amp's byte order.
            foreach (DataRow row in rows) bucket.AddHex(((SS00095_MotorFile.TBL_MotorFileRow)row).Value);

            // アドレス順配列
            byte[] memViewMotParam = null;

            try
            {
                memViewMotParam = bucket.GetMemoryView().ToArray();
            }
            catch
            {
                // Any failure while building the memory view yields null rather than an exception.
                return null;
            }
            return memViewMotParam;
        }

        /// <summary>
        /// モータパラメータのbyte配列から16進文字列を生成する。
        /// </summary>
        /// <param name="index">モータパラメータ開始位置</param>
        /// <param name="length">データサイズ</param>
        /// <param name="motParamMemory">モータパラメータ全データ（モータパラメータの順序）</param>
        /// <param name="isLittleEndian">Endianがリトルエンディアンか</param>
        /// <param name="hexBuffer">StringBuilderバッファ</param>
        /// <returns>16進文字列</returns>
        private string GetMotorParamHex(int index, int length, byte[] motParamMemory, bool isLittleEndian, StringBuilder hexBuffer)
        {
            byte[] orderedParam = new byte[length];
            // アンプの持ちうるビット数以下の長さ
            int goodLength = length;
            // 追加アクセスされている
            if (motParamMemory.Length <= index + length)
            {
                // Example: with a 10-byte image, index 8 and length 4, 2 bytes are copied, and the
                // last two bytes of the 4-byte buffer stay zero before any reversal.
                goodLength = motParamMemory.Length - index;
            }

            // 左詰めされるのでトリミングデータを作成
            System.Array.Copy(motParamMemory, index, orderedParam, 0, goodLength);
            // リトルエンディアンの場合は反転させる
            if (isLittleEndian) System.Array.Reverse(orderedParam);

            // The caller's StringBuilder is reused for every row, so it is cleared first. Each
            // byte becomes two uppercase hex digits.
            hexBuffer.Length = 0;
            foreach (byte data in orderedParam) hexBuffer.Append(data.ToString("X2"));

            return hexBuffer.ToString();
        }
        #endregion
    }
}
