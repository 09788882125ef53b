/*
 * Static helpers for amplifier axes: they format axis labels, read and write an axis through
 * address-parameter service commands, convert between hex register text and scaled decimal values,
 * and suspend or resume an axis's drive recorder. Each read or write overload takes one of three
 * parameter-description types, pulls out address, data length, sign and decimal places, and passes
 * them to one method. That method builds a single RequestProcess, sends it through
 * LoggedCommandRequest and yields null or false on failure. The only shared state is a per-axis
 * semaphore table filled by the static constructor, from which drive-recorder suspends take counts
 * and resumes return them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using System.Threading;

namespace CalvaVik.SetupSystem.SS00090
{
    /// <summary>
    /// 軸の取り扱いに関するユーティリティメソッド群です。
    /// </summary>
    public static class AxisUtils
    {
        #region ドライブレコーダサスペンド処理用定義

        /// <summary>
        /// ドライブレコーダサスペンド処理実行結果です。
        /// </summary>
        public enum DriveRecorderSuspendResult
        {
            /// <summary>処理に成功しました</summary>
            Success,
            /// <summary>キャンセルされました</summary>
            Canceled,
            /// <summary>処理に失敗しました</summary>
            Failed,
            /// <summary>現在サスペンド中の処理があります</summary>
            Conflict,
            /// <summary>タイムアウトが発生しました</summary>
            Timeout,
            /// <summary>ドライブレコーダ非対応のためサスペンドしていません</summary>
            NoSupport
        }

        /// <summary>
        /// ドライブレコーダ有効化のための同時取得数
        /// </summary>
        private const int MaxDriveRecordShareCount = Int32.MaxValue;

        /// <summary>
        /// 各軸ごとのドライブレコーダサスペンド状態
        /// </summary>
        static Dictionary<byte, Semaphore> DriveRecordSuspending;

        /// <summary>
        /// 静的メンバ初期化
        /// </summary>
        static AxisUtils()
        {
            // Built once before first use of the class and only read afterwards, so looking up an
            // axis number outside the keys filled below throws KeyNotFoundException from the
            // dictionary indexer.
            DriveRecordSuspending = new Dictionary<byte, Semaphore>();

            // Fills keys 1 through 15 (i = 0 gives axis 1, i = 14 gives axis 15), so axis numbers
            // here are 1-based.
            for (byte i = 0; i < 15; i++)
            {
                var axisID = (byte)(1 + i);
                // Each semaphore starts full at Int32.MaxValue, so a count equal to the maximum
                // means no suspend on that axis is currently holding a count, and each
                // SuspendDriveRecorder that gets past its WaitOne lowers it by one.
                DriveRecordSuspending[axisID] = new Semaphore(MaxDriveRecordShareCount, MaxDriveRecordShareCount);
            }
        }

        #endregion

        #region Public Methods

        #region 軸情報

        /// <summary>
        /// アンプ軸番号文字列を作成します。
        /// </summary>
        /// <param name="axis">軸番号情報。</param>
        /// <returns>軸番号文字列（"#1"）。</returns>
        public static string GetAxisNumberString(AxisManager axis)
        {
            return GetAxisNumberString(axis, false);
        }

        /// <summary>
        /// アンプ軸番号文字列を作成します。
        /// </summary>
        /// <param name="axis">軸番号情報。</param>
        /// <param name="parenthesis">カッコ付きにするならTrue。</param>
        /// <returns>アンプ軸番号文字列。（#1）または#1</returns>
        public static string GetAxisNumberString(AxisManager axis, bool parenthesis)
        {
            // The label text comes from resource entry SS00000_001 formatted with the axis number,
            // so its exact form depends on the resource, not on this code.
            string result = ApplicationResourceManager.GetString("SS00000_001", axis.AxisNo);

            if (parenthesis)
            {
                // Wraps the whole label, e.g. a label L becomes "(L)".
                result = "(" + result + ")";
            }

            return result;
        }

        /// <summary>
        /// アンプ軸情報文字列を作成します。
        /// </summary>
        /// <param name="axis">軸番号情報。</param>
        /// <returns>アンプ軸情報文字列。（#1 Axis 1）</returns>
        public static string GetAxisInfoString(AxisManager axis)
        {
            return GetAxisInfoString(axis, false);
        }

        /// <summary>
        /// アンプ軸情報文字列を作成します。
        /// </summary>
        /// <param name="axis">軸番号情報。</param>
        /// <param name="parenthesis">カッコ付きにするならTrue。</param>
        /// <returns>アンプ軸情報文字列。（#1 Axis 1）または#1 Axis 1</returns>
        public static string GetAxisInfoString(AxisManager axis, bool parenthesis)
        {
            // #1
            string result = GetAxisNumberString(axis);
            // #1-Axis 1
            if (!String.IsNullOrEmpty(axis.AxisName))
            {
                // The name is joined with a hyphen and left off when null or empty, so an unnamed
                // axis yields just the number label; parentheses, if asked for, are added
                // afterwards around both parts.
                result += "-" + axis.AxisName;
            }

            if (parenthesis)
            {
                result = "(" + result + ")";
            }

            return result;
        }

        #endregion

        #region メモリ通信

        /// <summary>
        /// メモリ読取りコマンドの送信電文を作成します。
        /// </summary>
        /// <param name="headAddr">先頭アドレス。</param>
        /// <param name="memSize">読取りサイズ。</param>
        /// <param name="baseReadSize">
        /// 基本となる読込みサイズ。至適値の算出の際はこの値を最大値とします。
        /// </param>
        /// <returns>メモリ読取りコマンドの送信電文の配列。</returns>
        public static string[] MakeMemoryReadCommands(int headAddr, int memSize, byte baseReadSize)
        {
            // Splits a memory range into read service commands, each reading readCount units of
            // readSize starting at addr; each command covers at most 8 units of a size of at most
            // 8, and the unit size only ever shrinks by halving.
            List<string> serviceCommands = new List<string>();

            int addr = headAddr;
            int size = memSize;
            // baseReadSize must be nonzero: with 0 the inner halving loop never runs and size /
            // readSize throws DivideByZeroException.
            byte readSize = baseReadSize;

            // 読込みサイズは最大8に抑える
            if (8 < readSize)
            {
                readSize = 8;
            }

            while (0 < size)
            {
                // Halve the unit until it fits in what is left; it reaches 1 at worst, which fits
                // any positive size, and integer halving of a non-power of two skips sizes, e.g. 6
                // to 3 to 1.
                while (size < readSize)
                {
                    readSize /= 2;
                }
                // Worked example with memSize 70 and baseReadSize 8: the first pass reads 8 units
                // of 8 (64), leaving 6; the unit halves to 4 and reads 1, leaving 2; it halves to
                // 2 and reads 1, leaving 0, giving three commands at headAddr, headAddr+64 and
                // headAddr+68.
                int readCount = size / readSize;
                // At most 8 units per command; any remainder is picked up by further passes with
                // the same or a smaller unit size.
                if (8 < readCount)
                {
                    readCount = 8;
                }

                // The address is sent as six uppercase hex digits, e.g. 4096 becomes 001000, and
                // readCount is at most 8 here, so the byte cast cannot lose data.
                string sendCommand = AddressParameterReadService.CreateSendServiceString(
                    addr.ToString("X6"), readSize, (byte)readCount);
                serviceCommands.Add(sendCommand);

                // Advance by exactly what this command covers so the next command starts where
                // this one ended; a memSize of 0 or less skips the loop and yields an empty array.
                int readSizeSum = readSize * readCount;
                addr += readSizeSum;
                size -= readSizeSum;
            }

            return serviceCommands.ToArray();
        }

        #endregion

        #region パラメータ入出力

        #region パラメータ読込み

        #region 特定情報指定

        /// <summary>
        /// 任意パラメータ値の読込みを行い、単位付き10進数の値で返します。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="addrInfo">パラメータ属性。</param>
        /// <returns>
        /// 読込んだ単位付き10進数値。
        /// 通信に失敗した場合はnull。
        /// </returns>
        public static decimal? ReadParameterValue(byte axisNo, ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
            // Null from the read means communication failed; otherwise the hex text is scaled with
            // the sign flag and decimal places held by addrInfo.
            string paramHex = ReadParameter(axisNo, addrInfo);
            if (paramHex == null)
            {
                return null;
            }

            decimal value = ParseParameterHexValue(paramHex, addrInfo);

            return value;
        }

        /// <summary>
        /// 任意パラメータ値の読込みを行い、単位付き10進数の値で返します。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="addrInfo">パラメータ属性。</param>
        /// <returns>
        /// 読込んだ単位付き10進数値。
        /// 通信に失敗した場合はnull。
        /// </returns>
        public static decimal? ReadParameterValue(byte axisNo, DSAmpInfo.TBL_500_SetupApplicationAddressRow addrInfo)
        {
            string paramHex = ReadParameter(axisNo, addrInfo);
            if (paramHex == null)
            {
                return null;
            }

            // For table rows the row overload of ParseParameterHexValue takes the sign from the
            // data type code and uses 0 decimal places when PointUnderLen is null.
            decimal value = ParseParameterHexValue(paramHex, addrInfo);

            return value;
        }

        /// <summary>
        /// 任意パラメータ値の読込みを行い、単位付き10進数の値で返します。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="addrInfo">パラメータ属性。</param>
        /// <returns>
        /// 読込んだ単位付き10進数値。
        /// 通信に失敗した場合はnull。
        /// </returns>
        public static decimal? ReadParameterValue(byte axisNo, DSParameter.TBL_ParameterInfoRow addrInfo)
        {
            string paramHex = ReadParameter(axisNo, addrInfo);
            if (paramHex == null)
            {
                return null;
            }

            decimal value = ParseParameterHexValue(paramHex, addrInfo);

            return value;
        }

        #endregion

        #region アドレス・サイズ個別指定

        /// <summary>
        /// 特定アドレスの値の読込みを行い、単位付き10進数の値で返します。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="readAddr">読み込みアドレス。</param>
        /// <param name="readDataLen">読み込みデータ長。</param>
        /// <param name="isSign">符号有無。</param>
        /// <param name="decimalPlaces">小数点以下桁数（単位）。</param>
        /// <returns>
        /// 読込んだ単位付き10進数値。
        /// 通信に失敗した場合はnull。
        /// </returns>
        public static decimal? ReadParameterValue(
            byte axisNo, int readAddr, byte readDataLen, bool isSign, byte decimalPlaces)
        {
            // Unlike the overloads above, sign and decimal places come straight from the caller,
            // so no parameter description is needed.
            string paramHex = ReadParameter(axisNo, readAddr, readDataLen);
            if (paramHex == null)
            {
                return null;
            }

            decimal value = ConvertUtil.ToNumber(paramHex, decimalPlaces, isSign);

            return value;
        }

        #endregion

        #region Hex読込み

        /// <summary>
        /// 任意パラメータHex値の読込みを行い、Hex値文字列を返します。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="paramInfo">パラメータ属性</param>
        /// <returns>読込んだHex値。通信に失敗した場合はnull。</returns>
        /// <remarks>
        /// [読み出しデータ型]が[ヘキサ]以外の場合は単位付き10進数でのパラメータ値を返却します。
        /// </remarks>
        public static string ReadParameter(byte axisNo, DSAmpInfo.TBL_500_SetupApplicationAddressRow paramInfo)
        {
            int addr = paramInfo.Address;
            // Convert.ToByte throws if the row's data length does not fit in a byte, in which case
            // nothing is sent.
            byte len = Convert.ToByte(paramInfo.DataLen);

            return ReadParameter(axisNo, addr, len);
        }

        /// <summary>
        /// 任意パラメータHex値の読込みを行い、Hex値文字列を返します。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="paramInfo">パラメータ属性</param>
        /// <returns>読込んだHex値。通信に失敗した場合はnull。</returns>
        /// <remarks>
        /// [読み出しデータ型]が[ヘキサ]以外の場合は単位付き10進数でのパラメータ値を返却します。
        /// </remarks>
        public static string ReadParameter(byte axisNo, DSParameter.TBL_ParameterInfoRow paramInfo)
        {
            int addr = paramInfo.Address;
            byte len = Convert.ToByte(paramInfo.DataLen);

            return ReadParameter(axisNo, addr, len);
        }

        /// <summary>
        /// 任意パラメータHex値の読込みを行い、Hex値文字列を返します。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="addrInfo">パラメータ属性</param>
        /// <returns>読込んだHex値。通信に失敗した場合はnull。</returns>
        /// <remarks>
        /// [読み出しデータ型]が[ヘキサ]以外の場合は単位付き10進数でのパラメータ値を返却します。
        /// </remarks>
        public static string ReadParameter(byte axisNo, ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
            // AppAddrInfo already carries a byte length, so no conversion is needed here.
            return ReadParameter(axisNo, addrInfo.Address, addrInfo.DataLen);
        }

        /// <summary>
        /// 任意パラメータHex値の読込みを行い、Hex値文字列を返します。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="readAddr">読み込みアドレス。</param>
        /// <param name="readDataLen">読み込みデータ長。</param>
        /// <returns>読込んだHex値。通信に失敗した場合はnull。</returns>
        /// <remarks>
        /// [読み出しデータ型]が[ヘキサ]以外の場合は単位付き10進数でのパラメータ値を返却します。
        /// </remarks>
        public static string ReadParameter(byte axisNo, int readAddr, byte readDataLen)
        {
            // A single-item read, i.e. a read count of 1.
            return ReadParameter(axisNo, readAddr, readDataLen, 1);
        }

        /// <summary>
        /// 複数data読み込みHex値の読込みを行い、文字列を返します。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="readAddr">読み込みアドレス。</param>
        /// <param name="readDataLen">読み込みデータ長。</param>
        /// <param name="readCount">読み込みデータ数。</param>
        /// <returns>読込んだHex値。通信に失敗した場合はnull。</returns>
        public static string ReadParameter(byte axisNo, int readAddr, byte readDataLen, byte readCount)
        {
            CommunicationResult commResult;
            // The communication result is discarded; callers that need to tell failure kinds apart
            // use an out overload.
            return ReadParameter(axisNo, readAddr, readDataLen, readCount, out commResult);
        }

        /// <summary>
        /// 任意パラメータHex値の読込みを行い、Hex値文字列を返します。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="readAddr">読み込みアドレス。</param>
        /// <param name="readDataLen">読み込みデータ長。</param>
        /// <param name="commResult">通信結果（成功したかどうか、など）。</param>
        /// <returns>読込んだHex値。通信に失敗した場合はnull。</returns>
        /// <remarks>
        /// [読み出しデータ型]が[ヘキサ]以外の場合は単位付き10進数でのパラメータ値を返却します。
        /// </remarks>
        public static string ReadParameter(
            byte axisNo, int readAddr, byte readDataLen, out CommunicationResult commResult)
        {
            return ReadParameter(axisNo, readAddr, readDataLen, 1, out commResult);
        }

        /// <summary>
        /// 複数data読み込みHex値の読込みを行い、文字列を返します。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="readAddr">読み込みアドレス。</param>
        /// <param name="readDataLen">読み込みデータ長。</param>
        /// <param name="readCount">読み込みデータ数。</param>
        /// <param name="commResult">通信結果（成功したかどうか、など）。</param>
        /// <returns>読込んだHex値。通信に失敗した場合はnull。</returns>
        public static string ReadParameter(
            byte axisNo, int readAddr, byte readDataLen, byte readCount, out CommunicationResult commResult)
        {
            // Every read overload ends here: one RequestProcess carrying one send command is built
            // for the axis and passed to LoggedCommandRequest, after which its Result decides the
            // outcome.
            RequestProcess reqCmd = new RequestProcess(axisNo);

            // サービスコマンド作成
            string sendCommand = AddressParameterReadService.CreateSendServiceString(readAddr.ToString("X6"), readDataLen, readCount);
            reqCmd.SendService.Add(sendCommand);

            // 通信ログ出力付きで通信実行
            LoggedCommandRequest(reqCmd);

            // commResult is assigned before the failure check, so callers get the result on both
            // the success and the failure path.
            commResult = reqCmd.Result;
            if (reqCmd.Result != CommunicationResult.Success)
            {
                return null;
            }

            // Only the first received service is read, matching the single command sent; the value
            // text is whatever AddressParameterReadService extracts from it.
            string value = AddressParameterReadService.GetValueString(reqCmd.RecvService[0]);

            return value;
        }

        #endregion

        #endregion

        #region パラメータ書込み

        #region 特定情報指定

        /// <summary>
        /// 任意パラメータ値の書込みを行います。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="addrInfo">パラメータ属性。</param>
        /// <param name="writeValue">書込み値。</param>
        /// <returns>書込み結果。</returns>
        public static bool WriteParameterValue(byte axisNo, ApplicationAddressInfoManager.AppAddrInfo addrInfo, decimal writeValue)
        {
            // Converts the decimal to hex text with the same descriptor and then writes it; an
            // exception from the conversion propagates before anything is sent, and a failed write
            // returns false.
            string paramHex = ParameterToHexString(writeValue, addrInfo);
            return WriteParameter(axisNo, addrInfo, paramHex);
        }

        /// <summary>
        /// 任意パラメータ値の書込みを行います。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="paramInfo">パラメータ属性。</param>
        /// <param name="writeValue">書込み値。</param>
        /// <returns>書込み結果。</returns>
        public static bool WriteParameterValue(byte axisNo, DSAmpInfo.TBL_500_SetupApplicationAddressRow paramInfo, decimal writeValue)
        {
            string paramHex = ParameterToHexString(writeValue, paramInfo);
            return WriteParameter(axisNo, paramInfo, paramHex);
        }

        /// <summary>
        /// 任意パラメータ値の書込みを行います。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="paramInfo">パラメータ属性。</param>
        /// <param name="writeValue">書込み値。</param>
        /// <returns>書込み結果。</returns>
        public static bool WriteParameterValue(byte axisNo, DSParameter.TBL_ParameterInfoRow paramInfo, decimal writeValue)
        {
            string paramHex = ParameterToHexString(writeValue, paramInfo);
            return WriteParameter(axisNo, paramInfo, paramHex);
        }

        #endregion

        #region アドレス・サイズ個別指定

        /// <summary>
        /// 特定アドレスの値の書込みを行います。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="writeAddr">書込みアドレス。</param>
        /// <param name="writeDataLen">書込みデータ長。</param>
        /// <param name="isSign">符号有無。</param>
        /// <param name="decimalPlaces">小数点以下桁数（単位）。</param>
        /// <param name="writeValue">書込み値。</param>
        /// <returns>書込み結果。</returns>
        public static bool WriteParameterValue(
            byte axisNo, int writeAddr, byte writeDataLen, bool isSign, byte decimalPlaces, decimal writeValue)
        {
            // Sign and decimal places come from the caller, mirroring the read overload that takes
            // the same address, length, sign and places.
            string hexValue = ConvertUtil.ToHex(writeValue, writeDataLen, isSign, decimalPlaces);
            return WriteParameter(axisNo, writeAddr, writeDataLen, hexValue);
        }

        #endregion

        #region Hex書込み

        /// <summary>
        /// 任意パラメータHex値の書込みを行います。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="addrInfo">パラメータ属性。</param>
        /// <param name="writeValue">書込み値Hex値。</param>
        /// <returns>書込み結果。</returns>
        public static bool WriteParameter(byte axisNo, ApplicationAddressInfoManager.AppAddrInfo addrInfo, string writeValue)
        {
            return WriteParameter(axisNo, addrInfo.Address, addrInfo.DataLen, writeValue);
        }

        /// <summary>
        /// 任意パラメータHex値の書込みを行います。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="paramInfo">パラメータ属性。</param>
        /// <param name="writeValue">書込み値Hex値。</param>
        /// <returns>書込み結果。</returns>
        public static bool WriteParameter(byte axisNo, DSAmpInfo.TBL_500_SetupApplicationAddressRow paramInfo, string writeValue)
        {
            int addr = paramInfo.Address;
            // As in the read overloads, the row's data length must fit in a byte or Convert.ToByte
            // throws before any communication.
            byte len = Convert.ToByte(paramInfo.DataLen);

            return WriteParameter(axisNo, addr, len, writeValue);
        }

        /// <summary>
        /// 任意パラメータHex値の書込みを行います。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="paramInfo">パラメータ属性。</param>
        /// <param name="writeValue">書込み値Hex値。</param>
        /// <returns>書込み結果。</returns>
        public static bool WriteParameter(byte axisNo, DSParameter.TBL_ParameterInfoRow paramInfo, string writeValue)
        {
            int addr = paramInfo.Address;
            byte len = Convert.ToByte(paramInfo.DataLen);

            return WriteParameter(axisNo, addr, len, writeValue);
        }

        /// <summary>
        /// 任意パラメータHex値の書込みを行います。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="writeAddr">書込みアドレス。</param>
        /// <param name="writeDataLen">書込みデータ長。</param>
        /// <param name="writeValue">書込み値Hex値。</param>
        /// <returns>書込み結果。</returns>
        public static bool WriteParameter(byte axisNo, int writeAddr, byte writeDataLen, string writeValue)
        {
            CommunicationResult commResult;
            // Drops the communication result, leaving only success or failure.
            return WriteParameter(axisNo, writeAddr, writeDataLen, writeValue, out commResult);
        }

        /// <summary>
        /// 任意パラメータHex値の書込みを行います。
        /// </summary>
        /// <param name="axisNo">対象軸番号。</param>
        /// <param name="writeAddr">書込みアドレス。</param>
        /// <param name="writeDataLen">書込みデータ長。</param>
        /// <param name="writeValue">書込み値Hex値。</param>
        /// <param name="commResult">通信結果（成功したかどうか、など）。</param>
        /// <returns>書込み結果。</returns>
        public static bool WriteParameter(
            byte axisNo, int writeAddr, byte writeDataLen, string writeValue, out CommunicationResult commResult)
        {
            // Every write overload ends here; the hex text is handed to the write service as is,
            // with the address formatted as six hex digits, and the return is true only when
            // Result is Success.
            RequestProcess reqCmd = new RequestProcess(axisNo);

            // サービスコマンド作成
            string sendCommand = AddressParameterWriteService.CreateSendServiceString(
                writeAddr.ToString("X6"), writeDataLen, writeValue);
            reqCmd.SendService.Add(sendCommand);

            // 通信ログ出力付きで通信実行
            LoggedCommandRequest(reqCmd);

            commResult = reqCmd.Result;
            return (reqCmd.Result == CommunicationResult.Success);
        }

        #endregion

        #endregion

        #region 組込み型パラメータ読取り

        /// <summary>
        /// 現在のアラームコードを読み取ります。
        /// （通信失敗時の戻り値はnull、アラーム無しなら"00"）
        /// </summary>
        /// <param name="axisNo">対象軸。</param>
        /// <param name="appAddrTable">対象軸の取扱いアドレスリスト。</param>
        /// <returns>現在のアラーム発生状態（通信失敗時は戻り値がnull、アラーム無しなら"00"）。</returns>
        public static string ReadCurrentAlarmCode(
            byte axisNo, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            // キャンセル伝達のアドレスが取り扱い可になっているならキャンセル伝達有りの設定にする
            DSAmpInfo.TBL_500_SetupApplicationAddressRow cancelAddr =
                appAddrTable.SelectRow("140", "110");
            // When SelectRow("140", "110") finds a row, the alarm monitor row is looked up with
            // "112", otherwise with "010"; nothing else of the first row is used.
            bool canCancelCommand = (cancelAddr != null);
            string addr = (canCancelCommand) ? "112" : "010";

            // 各設定に合わせてアラーム状態取扱いアドレスを取得
            DSAmpInfo.TBL_500_SetupApplicationAddressRow alarmCodeMonitor =
                appAddrTable.SelectRow("140", addr);

            // 取扱いアドレスが無ければnull
            if (alarmCodeMonitor == null)
            {
                // Null here, like a failed read, means no alarm code could be obtained.
                return null;
            }

            // Reads with the row's address and length and returns the raw hex text, or null on
            // failure.
            string alarmCode = ReadParameter(axisNo, alarmCodeMonitor);

            return alarmCode;
        }

        /// <summary>
        /// 現在、アラーム発生状態かどうかを通信にて取得します。
        /// </summary>
        /// <param name="axisNo">対象軸。</param>
        /// <param name="appAddrTable">対象軸の取扱いアドレスリスト。</param>
        /// <returns>アラームコードが"00"以外ならtrue。</returns>
        public static bool IsAlarmOccurred(
            byte axisNo, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            string alarm = ReadCurrentAlarmCode(axisNo, appAddrTable);

            // Any result other than exactly "00" counts as an alarm, including null from a failed
            // read or a missing monitor row, so this also returns true when the state could not be
            // read.
            return (alarm != "00");
        }
        #endregion

        /// <summary>
        /// ドライブレコーダのサスペンドを行います。
        /// </summary>
        /// <param name="axisNo">対象軸。</param>
        /// <param name="period">サスペンド中の操作可能判定間隔。</param>
        /// <param name="timeout">サスペンド可能判定のタイムアウト。</param>
        /// <param name="continueJudge">処理継続判定を行うデリゲートメソッド。</param>
        /// <returns>サスペンド処理の結果。</returns>
        public static DriveRecorderSuspendResult SuspendDriveRecorder(byte axisNo, int period, int timeout, Predicate<RequestProcess> continueJudge)
        {
            // Locking the semaphore object serializes SuspendDriveRecorder and ResumeDriveRecorder
            // per axis, and the lock is held through the whole polling loop below, so a resume on
            // the same axis waits until this call returns.
            var suspend = DriveRecordSuspending[axisNo];
            lock (suspend)
            {
                // すでにサスペンド中のものがあるならサスペンド不能
                if (!suspend.WaitOne(0))
                {
                    // WaitOne(0) does not block and fails only when the semaphore count is zero;
                    // on success one count is taken, and this method does not release it on any of
                    // the returns below.
                    return DriveRecorderSuspendResult.Conflict;
                }

                // ドライブレコーダサスペンド状態読取り
                var cmd = DriveRecorderService.MakeSendCommand(
                    DriveRecorderService.RequestCode.InquiryStatus);
                // First an inquiry-status request is sent; a failed exchange returns Failed
                // without any suspend request being sent.
                var proc = new RequestProcess(axisNo);
                proc.SendService.Add(cmd);
                LoggedCommandRequest(proc);
                if (proc.Result != CommunicationResult.Success)
                {
                    return DriveRecorderSuspendResult.Failed;
                }
                // The status is parsed from the first received service, and DataStatus.None
                // returns Success straight away with no suspend request.
                var status = DriveRecorderService.ParseDriveRecordStatus(proc.RecvService[0]);
                if (status == DriveRecorderService.DataStatus.None)
                {
                    // すでにIdleならOK
                    return DriveRecorderSuspendResult.Success;
                }

                // 処理継続判定
                if (!continueJudge(proc))
                {
                    // continueJudge receives the inquiry RequestProcess, so it can inspect the
                    // status reply before a suspend is requested, and returning false yields
                    // Canceled.
                    return DriveRecorderSuspendResult.Canceled;
                }

                // サスペンド可能判定&サスペンド移行

                // 現在時刻記憶
                var start = DateTime.Now;

                // サスペンド要求実行
                cmd = DriveRecorderService.MakeSendCommand(
                    DriveRecorderService.RequestCode.Suspend);
                // This one suspend RequestProcess is passed to LoggedCommandRequest on every poll,
                // and its first received service is parsed each time.
                var suspendProc = new RequestProcess(axisNo);
                suspendProc.SendService.Add(cmd);

                // Every break below assigns ret before leaving the loop.
                var ret = DriveRecorderSuspendResult.Failed;
                while (true)
                {
                    LoggedCommandRequest(suspendProc);
                    if (suspendProc.Result != CommunicationResult.Success)
                    {
                        ret = DriveRecorderSuspendResult.Failed;
                        break;
                    }
                    // Loop exits: None gives Success and ClearError gives Failed, while any other
                    // status keeps polling until timeout or cancellation.
                    status = DriveRecorderService.ParseDriveRecordStatus(suspendProc.RecvService[0]);
                    if (status == DriveRecorderService.DataStatus.None)
                    {
                        // Idle状態に落ち着いた
                        ret = DriveRecorderSuspendResult.Success;
                        break;
                    }
                    else if (status == DriveRecorderService.DataStatus.ClearError)
                    {
                        // エラー状態
                        ret = DriveRecorderSuspendResult.Failed;
                        break;
                    }

                    // タイムアウト判定
                    var timespan = DateTime.Now - start;
                    // timeout is in milliseconds measured with DateTime.Now from just before the
                    // first suspend request; e.g. timeout 3000 with period 500 sends roughly seven
                    // requests (at about 0, 500, … 3000 ms), and a timeout of 0 or less stops
                    // after the first non-final reply.
                    if (timeout <= timespan.TotalMilliseconds)
                    {
                        // タイムアウト発生
                        ret = DriveRecorderSuspendResult.Timeout;
                        break;
                    }

                    // 処理継続判定
                    if (!continueJudge(proc))
                    {
                        // Cancellation is checked after the timeout check and before sleeping, so
                        // a false answer ends the loop without another request.
                        ret = DriveRecorderSuspendResult.Canceled;
                        break;
                    }
                    // Sleeps period milliseconds while still holding the per-axis lock.
                    Thread.Sleep(period);
                }

                return ret;
            }
        }

        /// <summary>
        /// ドライブレコーダのサスペンド状態を復帰させます。
        /// </summary>
        /// <param name="axisNo">対象軸。</param>
        /// <returns>処理の成否。</returns>
        public static bool ResumeDriveRecorder(byte axisNo)
        {
            // Same per-axis lock as SuspendDriveRecorder, so a release cannot interleave with a
            // suspend in progress on that axis.
            var suspend = DriveRecordSuspending[axisNo];
            lock (suspend)
            {
                bool ret = true;
                // Release returns the count before releasing and throws SemaphoreFullException if
                // the count is already at the maximum. Example: one outstanding suspend left the
                // count at Max-1, Release returns Max-1, count + 1 equals Max, and the resume
                // request is sent; with two outstanding, the first release returns Max-2 and sends
                // nothing.
                var count = suspend.Release();

                // 解放前カウントが最大-1なら、サスペンド解除を要求する
                if (count + 1 == MaxDriveRecordShareCount)
                {
                    // サスペンド要求解除
                    var cmd = DriveRecorderService.MakeSendCommand(
                        DriveRecorderService.RequestCode.Resume);
                    var proc = new RequestProcess(axisNo);
                    proc.SendService.Add(cmd);
                    LoggedCommandRequest(proc);
                    // True when no resume request was needed, otherwise whether the resume
                    // exchange succeeded; the count has already been returned either way.
                    ret = (proc.Result == CommunicationResult.Success);
                }

                return ret;
            }
        }

        /// <summary>
        /// 通信ログ出力付通信メソッド
        /// </summary>
        /// <param name="reqCmd">通信要求オブジェクト。</param>
        public static void LoggedCommandRequest(RequestProcess reqCmd)
        {
            // 通信実行
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(reqCmd);

            // 通信失敗時のみ、ログ出力
            if (reqCmd.Result != CommunicationResult.Success)
            {
                // Builds a log entry only on failure: the result name in brackets on its own line,
                // then the last send command and the error packet, each as hex pairs followed by
                // the characters in parentheses.
                StringBuilder sb = new StringBuilder();
                sb.Append("[");
                sb.Append(reqCmd.Result.ToString());
                sb.Append("]");
                sb.AppendLine();
                if (reqCmd.LastSendCommand != null)
                {
                    StringBuilder sb2 = new StringBuilder();
                    // Each character is cast to byte, keeping only its low 8 bits, e.g. "AB" logs
                    // as "41 42 (A B )" with a space after every character.
                    foreach (char byt in reqCmd.LastSendCommand.ToCharArray())
                    {
                        sb.Append(((byte)byt).ToString("X2"));
                        sb.Append(" ");
                        sb2.Append(byt);
                        sb2.Append(" ");
                    }
                    sb.Append("(");
                    sb.Append(sb2.ToString());
                    sb.Append(")");
                    sb.AppendLine();
                }
                // The error packet's characters are written without separating spaces and no line
                // break follows, e.g. bytes 0x41 0x42 log as "41 42 (AB)".
                if (reqCmd.ErrorPacket != null)
                {
                    StringBuilder sb2 = new StringBuilder();
                    foreach (byte byt in reqCmd.ErrorPacket)
                    {
                        sb.Append(byt.ToString("X2"));
                        sb.Append(" ");
                        sb2.Append((char)byt);
                    }
                    sb.Append("(");
                    sb.Append(sb2.ToString());
                    sb.Append(")");
                }
                // This method neither retries nor changes Result; callers read reqCmd.Result
                // themselves after it returns.
                LogManager.WriteComErrorLog(sb.ToString());
            }
        }

        #region パラメータ値<-->通信用データ変換関連

        /// <summary>
        /// アドレス上で解釈された値を取得します。
        /// </summary>
        /// <param name="dataTypedValue">アドレスデータ型による値</param>
        /// <param name="paramInfo">パラメータ情報</param>
        /// <returns>アドレス上で解釈された値</returns>
        /// <exception cref="ArgumentException">不正なパラメータが渡されました。</exception>
        public static decimal ParseNumericDataTypeValue(
            string dataTypedValue, DSAmpInfo.TBL_500_SetupApplicationAddressRow paramInfo)
        {
            byte decimalPlaces = 0;
            // A null PointUnderLen means 0 decimal places, and Convert.ToByte throws if the stored
            // value does not fit in a byte.
            if (!paramInfo.IsPointUnderLenNull())
            {
                decimalPlaces = Convert.ToByte(paramInfo.PointUnderLen);
            }

            return ParseNumericDataTypeValue(dataTypedValue, paramInfo.DataTypeCode, decimalPlaces);
        }

        /// <summary>
        /// アドレス上で解釈された値を取得します。
        /// </summary>
        /// <param name="dataTypedValue">アドレスデータ型による値</param>
        /// <param name="addrInfo">パラメータ情報</param>
        /// <returns>アドレス上で解釈された値</returns>
        /// <exception cref="ArgumentException">不正なパラメータが渡されました。</exception>
        public static decimal ParseNumericDataTypeValue(
            string dataTypedValue, ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
            return ParseNumericDataTypeValue(dataTypedValue, addrInfo.DataType, addrInfo.DecimalPlaces);
        }

        /// <summary>
        /// アドレス上で解釈された値を取得します。
        /// </summary>
        /// <param name="dataTypedValue">アドレスデータ型による値</param>
        /// <param name="paramInfo">パラメータ情報</param>
        /// <returns>アドレス上で解釈された値</returns>
        /// <exception cref="ArgumentException">不正なパラメータが渡されました。</exception>
        public static decimal ParseNumericDataTypeValue(
            string dataTypedValue, DSParameter.TBL_ParameterInfoRow paramInfo)
        {
            byte decimalPlaces = 0;
            if (!paramInfo.IsPointUnderLenNull())
            {
                decimalPlaces = Convert.ToByte(paramInfo.PointUnderLen);
            }

            return ParseNumericDataTypeValue(dataTypedValue, paramInfo.DataTypeCode, decimalPlaces);
        }

        /// <summary>
        /// アドレス上で解釈された値を取得します。
        /// </summary>
        /// <param name="typedValue">変換前の数値。</param>
        /// <param name="dataType">アドレスのデータ型コード。</param>
        /// <param name="decimalPlaces">アドレスデータの小数点以下桁数。</param>
        /// <returns>アドレス上で解釈された値</returns>
        /// <remarks>
        /// 10進数と16進数間での変換が発生します。
        /// </remarks>
        /// <exception cref="ArgumentException">不正なパラメータが渡されました。</exception>
        public static decimal ParseNumericDataTypeValue(string typedValue, string dataType, byte decimalPlaces)
        {
            decimal result;

            // The data type code selects the parsing: 03 and 04 go through ConvertUtil.ToNumber
            // with places and sign, 01, 02, 80, 81 and 40 through decimal.Parse, and 08, 10 and 20
            // as hexadecimal; decimalPlaces is used only for 03 and 04.
            switch (dataType)
            {
                case "03"://符号有り
                    result = ConvertUtil.ToNumber(typedValue, decimalPlaces, true);
                    break;
                case "04"://符号無し
                    result = ConvertUtil.ToNumber(typedValue, decimalPlaces, false);
                    break;
                case "01":
                case "02":
                    // decimal.Parse uses the current culture and throws FormatException for
                    // non-numeric text, e.g. "12.5" parses to 12.5 under a culture whose decimal
                    // separator is a period.
                    result = decimal.Parse(typedValue); //10進数
                    break;
                case "80":
                case "81":
                    result = decimal.Parse(typedValue);
                    break;
                case "08":
                case "10":
                case "20":
                    // Hex text without a prefix, e.g. "FF" becomes 255 and "FFFFFFFF" becomes
                    // 4294967295; no sign is applied, and more than 16 significant hex digits
                    // overflow ulong.
                    result = ulong.Parse(typedValue, System.Globalization.NumberStyles.HexNumber); //8:ビット/16:ビット/32:ビット
                    break;
                case "40":
                    result = decimal.Parse(typedValue);  //String
                    break;
                default:
                    // Any other code, including null, throws ArgumentException with no message.
                    throw new ArgumentException();
            }
            return result;
        }

        /// <summary>
        /// [アドレス]＋[データサイズ]のデータを[小数点以下桁数][符号有無]に基づいて小数に戻します。
        /// </summary>
        /// <param name="hexValue">アドレスに書き込まれた整数データの文字列表現（Hex表記）</param>
        /// <param name="addrInfo">パラメータ属性。</param>
        /// <returns>アドレスのデータを解釈した小数</returns>
        public static decimal ParseParameterHexValue(string hexValue, ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
            // AppAddrInfo already holds the sign flag and decimal places, so they pass straight to
            // ConvertUtil.ToNumber.
            return ConvertUtil.ToNumber(hexValue, addrInfo.DecimalPlaces, addrInfo.Signed);
        }

        /// <summary>
        /// [アドレス]＋[データサイズ]のデータを[小数点以下桁数][符号有無]に基づいて小数に戻します。
        /// </summary>
        /// <param name="hexValue">アドレスに書き込まれた整数データの文字列表現（Hex表記）</param>
        /// <param name="paramInfo">パラメータ属性。</param>
        /// <returns>アドレスのデータを解釈した小数</returns>
        public static decimal ParseParameterHexValue(string hexValue, DSAmpInfo.TBL_500_SetupApplicationAddressRow paramInfo)
        {
            // For table rows the sign is derived from the data type code through
            // CommonUtil.IsDataTypeSigned, and a null PointUnderLen means 0 places.
            bool isSigned = CommonUtil.IsDataTypeSigned(paramInfo.DataTypeCode);
            byte decimalPlaces = 0;
            if (!paramInfo.IsPointUnderLenNull())
            {
                decimalPlaces = Convert.ToByte(paramInfo.PointUnderLen);
            }

            decimal result = ConvertUtil.ToNumber(hexValue, decimalPlaces, isSigned);
            return result;
        }

        /// <summary>
        /// [アドレス]＋[データサイズ]のデータを[小数点以下桁数][符号有無]に基づいて小数に戻します。
        /// </summary>
        /// <param name="hexValue">アドレスに書き込まれた整数データの文字列表現（Hex表記）</param>
        /// <param name="paramInfo">パラメータ属性。</param>
        /// <returns>アドレスのデータを解釈した小数</returns>
        public static decimal ParseParameterHexValue(string hexValue, DSParameter.TBL_ParameterInfoRow paramInfo)
        {
            bool isSigned = CommonUtil.IsDataTypeSigned(paramInfo.DataTypeCode);
            byte decimalPlaces = 0;
            if (!paramInfo.IsPointUnderLenNull())
            {
                decimalPlaces = Convert.ToByte(paramInfo.PointUnderLen);
            }

            decimal result = ConvertUtil.ToNumber(hexValue, decimalPlaces, isSigned);
            return result;
        }

        /// <summary>
        /// パラメ-タ値を表示用文字列を返します。
        /// </summary>
        /// <param name="paramValue">パラメータ値</param>
        /// <param name="paramInfo">パラメータ属性。</param>
        /// <returns>表示用文字列</returns>
        public static string ParameterToDispString(decimal paramValue, DSAmpInfo.TBL_500_SetupApplicationAddressRow paramInfo)
        {
            // Hex data types are shown as the same hex text that would be written to the address,
            // and all others use fixed-point formatting with the row's decimal places.
            bool isHex = CommonUtil.IsDataTypeHex(paramInfo.DataTypeCode);
            if (isHex)
            {
                // 16進数の場合
                return ParameterToHexString(paramValue, paramInfo);
            }
            else
            {
                // 以下は、16進数でない場合
                byte decimalPlaces = 0;
                if (!paramInfo.IsPointUnderLenNull())
                {
                    decimalPlaces = Convert.ToByte(paramInfo.PointUnderLen);
                }

                // Example: 12.5 with 2 decimal places uses format F2 and gives "12.50", while 0
                // places gives F0 with no fraction part; the decimal separator follows the current
                // culture.
                string format = "F" + decimalPlaces.ToString();
                return paramValue.ToString(format);
            }
        }

        /// <summary>
        /// パラメ-タ値を表示用文字列を返します。
        /// </summary>
        /// <param name="paramValue">パラメータ値</param>
        /// <param name="addrInfo">パラメータ属性。</param>
        /// <returns>表示用文字列</returns>
        public static string ParameterToDispString(decimal paramValue, ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
            bool isHex = CommonUtil.IsDataTypeHex(addrInfo.DataType);
            if (isHex)
            {
                return ParameterToHexString(paramValue, addrInfo);
            }
            else
            {
                string format = "F" + addrInfo.DecimalPlaces.ToString();
                return paramValue.ToString(format);
            }
        }

        /// <summary>
        /// パラメータ値を表示用文字列を返します。
        /// </summary>
        /// <param name="paramValue">パラメータ値</param>
        /// <param name="datatype">データ型</param>
        /// <param name="dataLen">データ長</param>
        /// <param name="decimalPlaces">小数点以下桁数</param>
        /// <returns>表示用文字列</returns>
        public static string ParameterToDispString(decimal paramValue, string datatype, byte dataLen, byte decimalPlaces)
        {
            bool isHex = CommonUtil.IsDataTypeHex(datatype);
            if (isHex)
            {
                // datatype is passed on so the hex conversion can derive the sign from it.
                return ParameterToHexString(paramValue, datatype, dataLen, decimalPlaces);
            }
            else
            {
                string format = "F" + decimalPlaces.ToString();
                return paramValue.ToString(format);
            }
        }

        /// <summary>
        /// パラメータ値をアドレスに書き込むHex文字列に変換します。
        /// </summary>
        /// <param name="paramValue">変換前の数値。</param>
        /// <param name="addrInfo">アドレス属性情報。</param>
        /// <returns>Hex文字列</returns>
        /// <remarks>
        /// 10進数と16進数間での変換が発生します。
        /// </remarks>
        public static string ParameterToHexString(decimal paramValue, ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
            // Length, sign flag and decimal places all come from AppAddrInfo.
            return ConvertUtil.ToHex(paramValue, addrInfo.DataLen, addrInfo.Signed, addrInfo.DecimalPlaces);
        }

        /// <summary>
        /// パラメータ値をアドレスに書き込むHex文字列に変換します。
        /// </summary>
        /// <param name="paramValue">変換前の数値。</param>
        /// <param name="paramInfo">アドレス属性情報。</param>
        /// <returns>Hex文字列</returns>
        /// <remarks>
        /// 10進数と16進数間での変換が発生します。
        /// </remarks>
        public static string ParameterToHexString(decimal paramValue, DSAmpInfo.TBL_500_SetupApplicationAddressRow paramInfo)
        {
            // The sign comes from the data type code, the length must fit in a byte, and a null
            // PointUnderLen means 0 places, the same sign and places the row overloads of
            // ParseParameterHexValue use.
            bool isSigned = CommonUtil.IsDataTypeSigned(paramInfo.DataTypeCode);
            byte dataLen = Convert.ToByte(paramInfo.DataLen);
            byte decimalPlaces = 0;
            if (!paramInfo.IsPointUnderLenNull())
            {
                decimalPlaces = Convert.ToByte(paramInfo.PointUnderLen);
            }

            string hexValue = ConvertUtil.ToHex(paramValue, dataLen, isSigned, decimalPlaces);
            return hexValue;
        }

        /// <summary>
        /// パラメータ値をアドレスに書き込むHex文字列に変換します。
        /// </summary>
        /// <param name="paramValue">変換前の数値。</param>
        /// <param name="paramInfo">アドレス属性情報。</param>
        /// <returns>Hex文字列</returns>
        /// <remarks>
        /// 10進数と16進数間での変換が発生します。
        /// </remarks>
        public static string ParameterToHexString(decimal paramValue, DSParameter.TBL_ParameterInfoRow paramInfo)
        {
            bool isSigned = CommonUtil.IsDataTypeSigned(paramInfo.DataTypeCode);
            byte dataLen = Convert.ToByte(paramInfo.DataLen);
            byte decimalPlaces = 0;
            if (!paramInfo.IsPointUnderLenNull())
            {
                decimalPlaces = Convert.ToByte(paramInfo.PointUnderLen);
            }

            string hexValue = ConvertUtil.ToHex(paramValue, dataLen, isSigned, decimalPlaces);
            return hexValue;
        }

        /// <summary>
        /// パラメ-タ値を16進数文字列を返します。
        /// </summary>
        /// <param name="paramValue">パラメータ値</param>
        /// <param name="datatype">データ型</param>
        /// <param name="dataLen">データ長</param>
        /// <param name="decimalPlaces">小数点以下桁数</param>
        /// <returns>16進数文字列</returns>
        public static string ParameterToHexString(
            decimal paramValue, string datatype, byte dataLen, byte decimalPlaces)
        {
            // Only the sign is derived from datatype; whether it is a hex type is not checked
            // here.
            bool isSigned = CommonUtil.IsDataTypeSigned(datatype);
            string hexValue = ConvertUtil.ToHex(paramValue, dataLen, isSigned, decimalPlaces);
            return hexValue;
        }

        /// <summary>
        /// パラメ-タ値を表示用文字列(10進数)を返します。
        /// </summary>
        /// <param name="paramValue">パラメータ値</param>
        /// <param name="paramInfo">パラメータ属性。</param>
        /// <returns>表示用文字列</returns>
        /// <remarks>常に10進数で表示する場合に使用して下さい。</remarks>
        public static string ParameterToDecimalString(decimal paramValue, DSAmpInfo.TBL_500_SetupApplicationAddressRow paramInfo)
        {
            byte decimalPlaces = 0;
            if (!paramInfo.IsPointUnderLenNull())
            {
                decimalPlaces = Convert.ToByte(paramInfo.PointUnderLen);
            }

            // Always decimal fixed-point even for hex data types, e.g. 255 with 0 places gives
            // "255" where ParameterToDispString could give hex text.
            string format = "F" + decimalPlaces.ToString();
            string strValue = paramValue.ToString(format);

            return strValue;
        }

        /// <summary>
        /// パラメ-タ値を表示用文字列(10進数)を返します。
        /// </summary>
        /// <param name="paramValue">パラメータ値</param>
        /// <param name="paramInfo">パラメータ属性。</param>
        /// <returns>表示用文字列</returns>
        /// <remarks>常に10進数で表示する場合に使用して下さい。</remarks>
        public static string ParameterToDecimalString(decimal paramValue, DSParameter.TBL_ParameterInfoRow paramInfo)
        {
            byte decimalPlaces = 0;
            if (!paramInfo.IsPointUnderLenNull())
            {
                decimalPlaces = Convert.ToByte(paramInfo.PointUnderLen);
            }

            string format = "F" + decimalPlaces.ToString();
            string strValue = paramValue.ToString(format);

            return strValue;
        }

        /// <summary>
        /// パラメ-タ値を表示用文字列(10進数)を返します。
        /// </summary>
        /// <typeparam name="T">値型。</typeparam>
        /// <param name="paramValue">パラメータ値。</param>
        /// <param name="paramInfo">パラメータ属性。</param>
        /// <returns>表示用文字列。</returns>
        /// <remarks>常に10進数で表示する場合に使用して下さい。</remarks>
        public static string ParameterValueToDecimalString<T>(
            T paramValue, DSAmpInfo.TBL_500_SetupApplicationAddressRow paramInfo) where T : struct
        {
            byte decimalPlaces = 0;
            if (!paramInfo.IsPointUnderLenNull())
            {
                decimalPlaces = Convert.ToByte(paramInfo.PointUnderLen);
            }

            // A composite format such as {0:F2} lets any struct be formatted; the value is boxed
            // and formatted with the current culture, e.g. the int 3 with 2 places gives "3.00".
            string format = "{0:F" + decimalPlaces.ToString() + "}";
            string strValue = string.Format(format, paramValue);

            return strValue;
        }

        #endregion

        #endregion

        #endregion
    }
}
