/*
 * Maps a byte length plus signedness to the DataType enum, and maps a DataType back to its
 * signedness. GetDataType accepts only the widths 1, 2, 4 and 8 and throws for anything else.
 * GetSign treats the four unsigned members as unsigned and every other member as signed, so
 * GetDataType(4, GetSign(DataType.UInt)) returns UInt again.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;








#endregion

namespace CalvaVik
{
    namespace SetupSystem
    {
        namespace SS00020
        {

            /// <summary>
            /// データ の解釈および処理を行います。
            /// </summary>
            public static class DataTypeUtil
            {

                #region  Accessors

                /// <summary>
                /// データ型 を取得します。
                /// </summary>
                /// <param name="datalen">データ長 </param>
                /// <param name="sign">符号区分(True:符号あり、False:符号なし)</param>
                /// <returns>データ型 </returns>
                /// <exception cref="ArgumentException">datalen に 1, 2, 4, 8 以外の値が指定された場合 </exception>
                [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId =
                    "datalen", Justification = "switch文1")]
                public static DataType GetDataType(int datalen, bool sign)
                {
                    // Signed branch: each width picks the signed type of that size, e.g. (2, true)
                    // gives Short.
                    if (sign)
                    {
                        switch (datalen)
                        {
                            case 1:
                                return DataType.SByte;
                            case 2:
                                return DataType.Short;
                            case 4:
                                return DataType.Int;
                            case 8:
                                return DataType.Long;
                        }
                    }
                    else
                    {
                        // Unsigned branch: e.g. (8, false) gives ULong, while (3, false) matches
                        // no case and falls through to the throw.
                        switch (datalen)
                        {
                            case 1:
                                return DataType.Byte;
                            case 2:
                                return DataType.UShort;
                            case 4:
                                return DataType.UInt;
                            case 8:
                                return DataType.ULong;
                        }
                    }
                    // Reached for any width other than 1, 2, 4 or 8 in either branch, including 0
                    // and negative values; the exception carries no message or parameter name.
                    throw new ArgumentException();
                }


                /// <summary>
                /// 符号を取得します。
                /// </summary>
                /// <param name="typ">データ型 </param>
                /// <returns>符号区分</returns>
                [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId =
                    "typ", Justification = "switch文1")]
                public static bool GetSign(DataType typ)
                {
                    switch (typ)
                    {
                        case DataType.Byte:
                        case DataType.UShort:
                        case DataType.UInt:
                        case DataType.ULong:
                            return false;
                        // Any member not listed above, including SByte, Short, Int and Long, is
                        // reported as signed.
                        default:
                            return true;
                    }
                }

                #endregion

            }
        }
    }
}
