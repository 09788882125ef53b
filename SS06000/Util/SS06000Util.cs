/*
 * Helpers for the trace screen: two pick a short run of neighbouring time ranges around a given
 * time from constant tables, the rest work out how a selected channel's data is stored.
 * GetChannelDataType takes length, sign, decimal places and float flag either from the row's own
 * data-type code or from the matching row of the extended address table, and writes them to the
 * caller's ref arguments. The Is8byteData overloads all funnel into the byte version, so a type
 * given as enum or hex string is judged the same way.
 */
using System;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS06000.Data;

namespace CalvaVik.SetupSystem.SS06000.Util
{
    public static class SS06000Util
    {

        /// <summary>
        /// Returns up to eight TimeExtRanges entries in falling index order, starting one above the
        /// first entry that is at least ms. If that match is at index 3, the result holds entries
        /// 4, 3, 2, 1, 0: only five, because the walk stops below index 0.
        /// </summary>
        public static double[] GetExtRanges( double ms )
        {
            int index = -1;
            for ( int i = 0; i < SS06000ConstVal.TimeExtRanges.Length; i++ )
            {
                if ( SS06000ConstVal.TimeExtRanges[ i ] >= ms )
                {
                    index = i;
                    break;
                }
            }
            // With no entry reaching ms, the last entry is the start, and the next step adds
            // nothing above it.
            if ( index < 0 )
            {
                index = SS06000ConstVal.TimeExtRanges.Length - 1;
            }
            List<double> list = new List<double>();
            // Steps one past the match when a higher entry exists, so the result includes it.
            if ( SS06000ConstVal.TimeExtRanges.Length - 1 > index )
            {
                index++;
            }
            for ( int j = 0; j < 8; j++ )
            {
                if ( index < 0 )
                {
                    break;
                }
                list.Add( SS06000ConstVal.TimeExtRanges[ index ] );
                index--;
            }
            return list.ToArray();
        }
        /// <summary>
        /// Same walk as GetExtRanges over TimeRanges, but returns at most six entries.
        /// </summary>
        public static double[] GetRanges( double ms )
        {
            int index = -1;
            for ( int i = 0; i < SS06000ConstVal.TimeRanges.Length; i++ )
            {
                if ( SS06000ConstVal.TimeRanges[ i ] >= ms )
                {
                    index = i;
                    break;
                }
            }
            // Without a match the start falls back to the fixed index 17, not the table's last
            // index.
            if ( index < 0 )
            {
                index = 17;
            }
            List<double> list = new List<double>();
            if ( SS06000ConstVal.TimeRanges.Length - 1 > index )
            {
                index++;
            }
            for ( int j = 0; j < 6; j++ )
            {
                if ( index < 0 )
                {
                    break;
                }
                list.Add( SS06000ConstVal.TimeRanges[ index ] );
                index--;
            }
            return list.ToArray();
        }

        /// <summary>
        /// 該当するチャネル選択用機能コードのデータの種類を取得する
        /// </summary>
        /// <param name="tblExt400">拡張アドレスリストテーブル400の内容</param>
        /// <param name="rec">取得するチャネル選択の行情報</param>
        /// <param name="len">該当チャネルデータの長さ</param>
        /// <param name="sign">符号の有無</param>
        /// <param name="decimalplace">該当チャネルデータの小数点位置</param>
        /// <param name="floating">浮動小数点数値かどうか</param>
        public static void GetChannelDataType(
                    DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tblExt400,
                    DSTraceInfo.ChannelSelectRow rec,
                    ref byte len,
                    ref Boolean sign,
                    ref byte decimalplace,
                    ref Boolean floating )
        {
            // With no value the method returns at once and every ref argument keeps what the
            // caller passed.
            if ( rec.IsValueNull() )
                return;

            // FF means the row carries its own data-type code; any other value is a hex key into
            // the extended address table.
            if ( rec.Value.Equals( "FF" ) )
            {
                // DataType is parsed as hex; a code no case matches leaves len unchanged, while
                // sign and floating are still set to false.
                byte datatype = Byte.Parse( rec.DataType, System.Globalization.NumberStyles.HexNumber );
                switch ( datatype )
                {
                    case ( byte )BytesLength.Byte1_OnSign:
                    case ( byte )BytesLength.Byte1_OffSign:
                        len = 1;
                        break;
                    case ( byte )BytesLength.Byte2_OnSign:
                    case ( byte )BytesLength.Byte2_OffSign:
                        len = 2;
                        break;
                    case ( byte )BytesLength.Byte4_OnSign:
                    case ( byte )BytesLength.Byte4_OffSign:
                    case ( byte )BytesLength.Byte4_Float:
                        len = 4;
                        break;
                    case ( byte )BytesLength.Byte8_OnSign:
                    case ( byte )BytesLength.Byte8_OffSign:
                    case ( byte )BytesLength.Byte8_Double:
                        len = 8;
                        break;
                    default:
                        // unknown                            
                        break;
                }
                // Float and double count as signed here, alongside the signed integer types.
                switch ( datatype )
                {
                    case ( byte )BytesLength.Byte1_OnSign:
                    case ( byte )BytesLength.Byte2_OnSign:
                    case ( byte )BytesLength.Byte4_OnSign:
                    case ( byte )BytesLength.Byte8_OnSign:
                    case ( byte )BytesLength.Byte4_Float:
                    case ( byte )BytesLength.Byte8_Double:
                        sign = true;
                        break;
                    default:
                        sign = false;
                        break;
                }
                decimalplace = ( byte )rec.PointUnderLen;
                switch ( datatype )
                {
                    case ( byte )BytesLength.Byte4_Float:
                    case ( byte )BytesLength.Byte8_Double:
                        floating = true;
                        break;
                    default:
                        floating = false;
                        break;
                }
            }
            else
            {
                // Convert.ToByte with base 16 turns the value string into the lookup key.
                DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow selParamInfo =
                        SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(
                                tblExt400,
                                Convert.ToByte( rec.Value, 16 ) );
                len = (byte)selParamInfo.DataLen;
                // Only data-type codes 02 and 04 are unsigned here; floating is not assigned in
                // this branch and keeps the caller's value.
                sign = !selParamInfo.DataTypeCode.Equals( "02" ) && !selParamInfo.DataTypeCode.Equals( "04" );
                decimalplace = ( byte )selParamInfo.PointUnderLen;
            }
            return;
        }

        /// <summary>
        /// 選択チャネルのデータが符号付きかどうか確認する
        /// </summary>
        /// <param name="selParamInfo">確認したいチャネルの情報</param>
        /// <returns>符号付きならtrue(float,double除く)</returns>
        public static Boolean IsChannelDataSigned( DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow selParamInfo )
        {
            // Only codes 01 and 03 give true; any other code gives false.
            return selParamInfo.DataTypeCode == "01"
                || selParamInfo.DataTypeCode == "03";
        }

        /// <summary>
        /// 8byteタイプかどうかの判別
        /// </summary>
        /// <param name="type">データタイプ</param>
        /// <returns>8byteタイプならTrue</returns>
        public static Boolean Is8byteData( BytesLength type )
        {
            return Is8byteData( (byte)type );
        }

        /// <summary>
        /// 8byteタイプかどうかの判別
        /// </summary>
        /// <param name="typestr">データタイプ文字列</param>
        /// <returns>8byteタイプならTrue</returns>
        public static Boolean Is8byteData( string typestr )
        {
            // Byte.Parse with HexNumber throws FormatException for a non-hex string and
            // OverflowException above FF.
            byte type = Byte.Parse( typestr, System.Globalization.NumberStyles.HexNumber );
            return Is8byteData( type );
        }


        /// <summary>
        /// 8byteタイプかどうかの判別
        /// </summary>
        /// <param name="type">データタイプ</param>
        /// <returns>8byteタイプならTrue</returns>
        public static Boolean Is8byteData( byte type )
        {
            Boolean data8 = false;
            // Only the three 8-byte members of BytesLength return true.
            switch ( type )
            {
                case ( byte )BytesLength.Byte8_OnSign:
                case ( byte )BytesLength.Byte8_OffSign:
                case ( byte )BytesLength.Byte8_Double:
                    data8 = true;
                    break;
                default:
                    break;
            }
            return data8;
        }

    }
}
