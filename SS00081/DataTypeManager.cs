/*
 * Builds data type instances from a fixed registry that maps short string keys to a factory and an
 * optional loader. The static constructor fills the registry once. The create methods then build a
 * fresh set of instances on every call. The overloads that take a pattern code, ID and language
 * code also run each type's loader. The Hashtable variants wrap the same dictionaries for
 * non-generic callers.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS00081
{
    public static class DataTypeManager
    {
        //* 타입의 이름과 생성기를 연결해주는 딕셔너리

        private static readonly Dictionary<string, DataTypeConstructor> DataTypeConstructors
            = new Dictionary<string, DataTypeConstructor>();

        //* 타입의 특정 생성기

        private class DataTypeConstructor
        {
            /// <summary>
            /// Factory that returns a new, independent instance on each call, so separate
            /// dictionaries never share instances.
            /// </summary>
            public Func<DataTypeBase> Create;
            /// <summary>
            /// Optional second step, null for most types; it receives the new instance, then the
            /// pattern code, ID and language code.
            /// </summary>
            public Action<DataTypeBase, string, string, byte> Load;
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so every key registered here must be unique or
        /// type initialization fails.
        /// </summary>
        static DataTypeManager()
        {
            //* 타입의 이름과 생성기 쌍을 추가

			DataTypeConstructors.Add("08", new DataTypeConstructor
            {
                Create = () => new DataTypeBitmap(),
                Load = null
            });
			
			DataTypeConstructors.Add("40", new DataTypeConstructor
            {
                Create = () => new DataTypeMilliTime(),
                Load = null
            });

            // Keys "03" and "04" build the same type and differ only in Sign being set; "01" and
            // "02" follow the same pattern.
            DataTypeConstructors.Add("03", new DataTypeConstructor
            {
                Create = () => new DataTypeHex() { Sign = true },
                Load = null
            });

            DataTypeConstructors.Add("04", new DataTypeConstructor
            {
                Create = () => new DataTypeHex(),
                Load = null
            });

            DataTypeConstructors.Add("20", new DataTypeConstructor
            {
                Create = () => new DataTypeNumerDenom(),
                Load = (dataType, patternCode, ampID, langCode) =>
                {
                    var e = (DataTypeNumerDenom)dataType;
                    // Only the first four characters of the ID are used, so the ID must have at
                    // least four characters or Substring throws; the language code is ignored
                    // here.
                    e.LoadNumerDenom(patternCode, ampID.Substring(0, 4));
                }
            });

            DataTypeConstructors.Add("30", new DataTypeConstructor
            {
                Create = () => new DataTypeText(),
                Load = null
            });

            DataTypeConstructors.Add("01", new DataTypeConstructor
            {
                Create = () => new DataTypeDecimal() { Sign = true },
                Load = null
            });

            DataTypeConstructors.Add("02", new DataTypeConstructor
            {
                Create = () => new DataTypeDecimal(),
                Load = null
            });

            DataTypeConstructors.Add("10", new DataTypeConstructor
            {
                Create = () => new DataTypeTable(),
                Load = (dataType, patternCode, ampID, langCode) =>
                {
                    DataTypeTable e = (DataTypeTable)dataType;
                    // The ID is split into two four-character parts, for example "ABCD1234" gives
                    // dcode "ABCD" and code "1234"; it needs at least eight characters.
                    string dcode = ampID.Substring(0, 4);
                    string code = ampID.Substring(4, 4);
                    e.LoadTable(patternCode, dcode, code, langCode);
                }
            });

            DataTypeConstructors.Add("80", new DataTypeConstructor
            {
                Create = () => new DataTypeVariableDecimal(),
                Load = null
            });

            // Keys "80" and "81" each get their own instance of the same type.
            DataTypeConstructors.Add("81", new DataTypeConstructor
            {
                Create = () => new DataTypeVariableDecimal(),
                Load = null
            });
        }

        //* 모든 타입의 테이블을 생성하여 반환한다.

        public static Dictionary<string, DataTypeBase> CreateDataTypeDictionary()
        {
            // Capacity is preset to the registry size because exactly one entry is added per
            // registered key.
            var ret = new Dictionary<string, DataTypeBase>(DataTypeConstructors.Count);

            foreach (var pair in DataTypeConstructors)
            {
                string key = pair.Key;
                DataTypeConstructor constructors = pair.Value;

                var dataType = constructors.Create();

                ret.Add(key, dataType);
            }

            return ret;
        }

        //* 모든 타입의 테이블을 생성하여 반환한다.

        public static Dictionary<string, DataTypeBase> CreateDataTypeDictionary(string patternCode, string ampID, byte langCode)
        {
            var ret = new Dictionary<string, DataTypeBase>(DataTypeConstructors.Count);

            foreach (var pair in DataTypeConstructors)
            {
                string key = pair.Key;
                DataTypeConstructor constructors = pair.Value;

                var dataType = constructors.Create();


                // Loaders run in registry enumeration order, and an exception from any of them
                // aborts the whole call with no dictionary returned.
                if (constructors.Load != null)
                {
                    constructors.Load(dataType, patternCode, ampID, langCode);
                }

                ret.Add(key, dataType);
            }

            return ret;
        }

        //* 모든 타입의 테이블을 생성하여 반환한다.

        public static Hashtable CreateDataTypeCollection()
        {
            var dic = CreateDataTypeDictionary();
            // The Hashtable copies the entries, so both collections refer to the same instances.
            return new Hashtable(dic);
        }

        //* 모든 타입의 테이블을 생성하여 반환한다.

        public static Hashtable CreateDataTypeCollection(string patternCode, string ampID, byte langCode)
        {
            var dic = CreateDataTypeDictionary(patternCode, ampID, langCode);
            return new Hashtable(dic);
        }

        //* 지정한 이름에 해당하는 데이터 타입의 인스턴스를 생성한다. 이름에 해당하는 타입이 없을 경우 null을 반환한다.

        public static DataTypeBase CreateDataType(string type)
        {
            // A null name throws ArgumentNullException from the dictionary, while an unknown name
            // returns null.
            if (!DataTypeConstructors.TryGetValue(type, out var constructors))
            {
                return null;
            }

            // No loader runs here, so types that have one are returned unloaded.
            return constructors.Create();
        }
    }
}
