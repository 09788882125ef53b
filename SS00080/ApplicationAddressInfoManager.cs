/*
 * Builds a read-only lookup of application address settings from a setup address table, keyed by
 * division and code. A constructor turns its arguments into AppAddrItem filters, and
 * makeDictionary joins them into one DataTable.Select expression. It then wraps each matching row
 * that has an address in an AppAddrInfo and stores it in a private dictionary. That dictionary is
 * keyed by the row's own division and code. Read members delegate to that dictionary, and the add,
 * remove, clear and indexer-set members throw NotSupportedException, so contents are fixed after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS00080
{
    /// <summary>
    /// Exposes the IDictionary interface, but the contents are decided only by the table rows
    /// chosen in the constructor.
    /// </summary>
    public class ApplicationAddressInfoManager : IDictionary<ApplicationAddressInfoManager.AppAddrItem, ApplicationAddressInfoManager.AppAddrInfo>
    {
        /// <summary>
        /// Assigned once in makeDictionary. Keys come from row values, not from the filter items
        /// passed in.
        /// </summary>
        Dictionary<AppAddrItem, AppAddrInfo> appCodeAddrInfos;

        /// <summary>
        /// Each division becomes an item with a null Code, so the filter matches every code in that
        /// division. For example, divisions "A" and "B" give "(&lt;division column&gt;='A') or
        /// (&lt;division column&gt;='B')".
        /// </summary>
        public ApplicationAddressInfoManager(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable, params string[] divisions)
        {
            makeDictionary(appAddrTable, from div in divisions
                                         select new AppAddrItem(div, null));
        }

        /// <summary>
        /// Items whose Division is null are left out of the filter. If none remain, every row of
        /// the table is selected.
        /// </summary>
        public ApplicationAddressInfoManager(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable, params AppAddrItem[] addrItems)
        {
            makeDictionary(appAddrTable, addrItems);
        }

        public bool IsReadOnly { get { return true; } }

        public int Count
        {
            get { return appCodeAddrInfos.Count; }
        }

        public ICollection<AppAddrItem> Keys
        {
            get { return appCodeAddrInfos.Keys; }
        }

        public ICollection<AppAddrInfo> Values
        {
            get { return appCodeAddrInfos.Values; }
        }

        public AppAddrInfo this[AppAddrItem key]
        {
            get { return appCodeAddrInfos[key]; }
            // Assignment through the indexer is rejected so the read-only contents set at
            // construction stay unchanged.
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Builds a new key for each lookup, which finds stored entries because AppAddrItem
        /// compares by value. A missing pair throws KeyNotFoundException from the Dictionary
        /// indexer.
        /// </summary>
        public AppAddrInfo this[string division, string code]
        {
            get { return appCodeAddrInfos[new AppAddrItem(division, code)]; }
        }

        public bool Contains(KeyValuePair<AppAddrItem, AppAddrInfo> item)
        {
            return appCodeAddrInfos.Contains(item);
        }

        public bool ContainsKey(AppAddrItem key)
        {
            return appCodeAddrInfos.ContainsKey(key);
        }

        public bool ContainsValue(AppAddrInfo value)
        {
            return appCodeAddrInfos.ContainsValue(value);
        }

        public bool TryGetValue(AppAddrItem key, out AppAddrInfo value)
        {
            return appCodeAddrInfos.TryGetValue(key, out value);
        }

        public IEnumerator<KeyValuePair<AppAddrItem, AppAddrInfo>> GetEnumerator()
        {
            return appCodeAddrInfos.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return appCodeAddrInfos.GetEnumerator();
        }
        /// <summary>
        /// Dictionary implements CopyTo for key/value pairs explicitly, so the field is first
        /// viewed through the ICollection interface.
        /// </summary>
        void ICollection<KeyValuePair<AppAddrItem, AppAddrInfo>>.CopyTo(KeyValuePair<AppAddrItem, AppAddrInfo>[] array, int arrayIndex)
        {
            ICollection<KeyValuePair<AppAddrItem, AppAddrInfo>> collection = appCodeAddrInfos;
            collection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// This and the remaining explicit members reject mutation through the interfaces.
        /// </summary>
        void IDictionary<AppAddrItem, AppAddrInfo>.Add(AppAddrItem key, AppAddrInfo value)
        {
            throw new NotSupportedException();
        }

        bool IDictionary<AppAddrItem, AppAddrInfo>.Remove(AppAddrItem key)
        {
            throw new NotSupportedException();
        }

        void ICollection<KeyValuePair<AppAddrItem, AppAddrInfo>>.Add(KeyValuePair<AppAddrItem, AppAddrInfo> item)
        {
            throw new NotSupportedException();
        }

        bool ICollection<KeyValuePair<AppAddrItem, AppAddrInfo>>.Remove(
            KeyValuePair<AppAddrItem, AppAddrInfo> item)
        {
            throw new NotSupportedException();
        }

        void ICollection<KeyValuePair<AppAddrItem, AppAddrInfo>>.Clear()
        {
            throw new NotSupportedException();
        }

        private void makeDictionary(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable,
            IEnumerable<AppAddrItem> addrItems)
        {
            // Builds one filter term per item. Single quotes are doubled so a value stays inside
            // its DataTable expression literal: Division "O'K" becomes 'O''K'.
            var querys = addrItems.Where(item => item.Division != null).Select(item =>
            {
                string one = appAddrTable.AppDivisionColumn.ColumnName + "=" + "'" + item.Division.Replace("'", "''") + "'";

                // With a null Code the term matches on division alone.
                if (item.Code != null)
                {
                    one += " and ";
                    one += appAddrTable.AppCodeColumn.ColumnName + "=" + "'" + item.Code.Replace("'", "''") + "'";
                }

                // Parentheses keep each "and" pair grouped before the terms are joined with "or".
                return "(" + one + ")";
            });
            var allQuery = querys.ToArray();

            DSAmpInfo.TBL_500_SetupApplicationAddressRow[] rows;
            // An empty filter list falls back to Select() with no expression, which returns all
            // rows.
            if (0 < allQuery.Length)
            {
                var queryStr = string.Join(" or ", allQuery);

                rows = (DSAmpInfo.TBL_500_SetupApplicationAddressRow[])
                           appAddrTable.Select(queryStr);
            }
            else
            {
                rows = (DSAmpInfo.TBL_500_SetupApplicationAddressRow[])
                           appAddrTable.Select();
            }

            var codeParams = from addrInfo in rows
                             select makeAppParamInfo(addrInfo);

            // Rows without an address arrive as null and are dropped. ToDictionary throws
            // ArgumentException if two selected rows share the same division and code.
            appCodeAddrInfos =
                codeParams.Where(
                    paramInfo =>
                    paramInfo != null).ToDictionary(paramInfo =>
                        new AppAddrItem(paramInfo.Row.AppDivision.ToString(), paramInfo.Row.AppCode));
        }

        /// <summary>
        /// Returning null for rows with a null Address is what lets makeDictionary filter them out.
        /// </summary>
        private AppAddrInfo makeAppParamInfo(DSAmpInfo.TBL_500_SetupApplicationAddressRow addrInfo)
        {
            if (addrInfo.IsAddressNull())
            {
                return null;
            }

            AppAddrInfo ret = new AppAddrInfo(addrInfo);

            return ret;
        }

        /// <summary>
        /// Holds values read from one address row, converted once, and keeps the row itself for
        /// fields read later, such as those used by AppAddrHelpItem.
        /// </summary>
        public class AppAddrInfo
        {
            public AppAddrInfo(DSAmpInfo.TBL_500_SetupApplicationAddressRow appAddrRow)
            {
                Row = appAddrRow;

                Address = appAddrRow.Address;
                DataType = appAddrRow.IsDataTypeCodeNull() ? null : appAddrRow.DataTypeCode;
                // DataLen is required: byte.Parse throws if the column text is not an integer from
                // 0 to 255.
                DataLen = byte.Parse(appAddrRow.DataLen);

                // When the column is null, DecimalPlaces keeps its default of 0.
                if (!appAddrRow.IsPointUnderLenNull())
                {
                    DecimalPlaces = byte.Parse(appAddrRow.PointUnderLen);
                }

                // Without a data type code, Signed stays false and DataType is null.
                if (!appAddrRow.IsDataTypeCodeNull())
                {
                    Signed = CommonUtil.IsDataTypeSigned(appAddrRow.DataTypeCode);

                }

                ParameterName = appAddrRow.ParameterName;
            }

            public int Address { get; private set; }
            public string DataType { get; private set; }
            public byte DataLen { get; private set; }
            public bool Signed { get; private set; }
            public byte DecimalPlaces { get; private set; }
            public string ParameterName { get; private set; }
            public DSAmpInfo.TBL_500_SetupApplicationAddressRow Row { get; private set; }
        }

        /// <summary>
        /// Flattens an address row into display strings, using empty strings for null text columns
        /// and HelpCodeNon for a null help code.
        /// </summary>
        public class AppAddrHelpItem
        {
            /// <summary>
            /// Sentinel meaning no help code is assigned.
            /// </summary>
            public const short HelpCodeNon = -1;
            
            /// <summary>
            /// Leaves Address at 0 and DataType and ParameterName null, with every other text field
            /// empty.
            /// </summary>
            public AppAddrHelpItem()
            {
                Unit = string.Empty;
                LimitLower = string.Empty;
                LimitUpper = string.Empty;
                StandardValue = string.Empty;
                Symbol = string.Empty;
                HelpCode = HelpCodeNon;
            }

            public AppAddrHelpItem(AppAddrInfo appAddrInfo)
            {
                Address = appAddrInfo.Address;
                DataType = appAddrInfo.DataType;
                ParameterName = appAddrInfo.ParameterName;

                Unit = string.Empty;
                LimitLower = string.Empty;
                LimitUpper = string.Empty;
                StandardValue = string.Empty;
                Symbol = string.Empty;
                HelpCode = HelpCodeNon;

                // Each nullable column overwrites its empty default only when the row holds a
                // value.
                if (!appAddrInfo.Row.IsUnitNull())
                {
                    Unit = appAddrInfo.Row.Unit;
                }

                if (!appAddrInfo.Row.IsLimitLowerNull())
                {
                    LimitLower = appAddrInfo.Row.LimitLower;
                }

                if (!appAddrInfo.Row.IsLimitUpperNull())
                {
                    LimitUpper = appAddrInfo.Row.LimitUpper;
                }

                if (!appAddrInfo.Row.IsStandardValueNull())
                {
                    StandardValue = appAddrInfo.Row.StandardValue;
                }

                if (!appAddrInfo.Row.IsSymbolNull())
                {
                    Symbol = appAddrInfo.Row.Symbol;
                }

                if (!appAddrInfo.Row.IsHelpCodeNull())
                {
                    HelpCode = appAddrInfo.Row.HelpCode;
                }
            }

            public int Address { get; set; }
            public string DataType { get; set; }
            public string ParameterName { get; set; }
            public string Unit { get; set; }
            public string LimitLower { get; set; }
            public string LimitUpper { get; set; }
            public string StandardValue { get; set; }
            public string Symbol { get; set; }
            public short HelpCode { get; set; }

            /// <summary>
            /// Returns false only for the exact sentinel -1; any other value, including 0, counts
            /// as a help code.
            /// </summary>
            public bool hasHelpCode()
            {
                if (HelpCode == HelpCodeNon)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Key of the lookup, compared by value so a freshly built item finds an existing entry.
        /// </summary>
        public class AppAddrItem
        {
            public AppAddrItem(string division, string code)
            {
                Division = division;
                Code = code;
            }

            public string Division { get; private set; }
            public string Code { get; private set; }

            public override bool Equals(object obj)
            {
                AppAddrItem item = obj as AppAddrItem;
                if (item == null) return false;

                return this.Equals(item);
            }

            public override int GetHashCode()
            {
                // Combines both parts by multiplying the division hash by 167 and XOR-ing in the
                // code hash. Both Division and Code must be non-null when an item is hashed, since
                // GetHashCode is called on each.
                return Division.GetHashCode() * 167 ^ Code.GetHashCode();
            }

            public bool Equals(AppAddrItem other)
            {
                // Uses string equality on both parts, so two items built from the same text match.
                return ((this.Division == other.Division) && (this.Code == other.Code));
            }
        }
    }
}
