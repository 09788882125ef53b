/*
 * Describes the width of one safety-memory element and converts between that width and its byte
 * count. DataTypeToSize and DataSizeToType undo each other for the four named types. Any other
 * input maps to 0 bytes or to Invalid, and SafetyMemoryReadService relies on that to turn down a
 * size.
 */
using System;

namespace CalvaVik.SetupSystem.SS00051.Safety
{
    public class SafetyMemoryAcces
    {
        #region Enum...

        /// <summary>
        /// The enum values 0 to 3 are not byte counts; DataTypeToSize turns them into 1, 2, 4 or 8.
        /// </summary>
        public enum DataType
        {
            Invalid = -1,
            Byte = 0,
            Word = 1,
            DoubleWord = 2,
            QuadWord = 3,
        }

        #endregion

        #region static メソッド

        // データ種からデータサイズ（バイト数）を求める
        public static int DataTypeToSize(SafetyMemoryAcces.DataType type)
        {
            // Invalid or any undefined enum value falls to the default and gives 0, e.g.
            // DoubleWord gives 4 but (DataType)7 gives 0.
            int size = 0;
            switch (type)
            {
                case DataType.Byte:
                    size = 1;
                    break;
                case DataType.Word:
                    size = 2;
                    break;
                case DataType.DoubleWord:
                    size = 4;
                    break;
                case DataType.QuadWord:
                    size = 8;
                    break;
                default:
                    size = 0;
                    break;
            }
            return size;
        }

        // データサイズ（バイト数）からデータ種を求める
        public static SafetyMemoryAcces.DataType DataSizeToType(int size)
        {
            // Only 1, 2, 4 and 8 map to a type; 0, 3 or a negative size gives Invalid.
            DataType type = DataType.Invalid;
            switch (size)
            {
                case 1:
                    type = DataType.Byte;
                    break;
                case 2:
                    type = DataType.Word;
                    break;
                case 4:
                    type = DataType.DoubleWord;
                    break;
                case 8:
                    type = DataType.QuadWord;
                    break;
                default:
                    type = DataType.Invalid;
                    break;
            }
            return type;
        }

        #endregion
    }
}
