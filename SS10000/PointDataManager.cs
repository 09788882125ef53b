#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS10000.Data;

#endregion

namespace CalvaVik.SetupSystem.SS10000
{
    /// <summary>
    /// Manager point data
    /// </summary>
    public class PointDataManager
    {
        /// <summary>
        /// Max count point data
        /// </summary>
        public const int MaxPointDataCount = 256;

        /// <summary>
        /// Max count point data display
        /// </summary>
        public const int MaxPointDataDisplayCount = MaxPointDataCount - 2;

        /// <summary>
        /// Size of point-data (Byte)
        /// </summary>
        public const int SizePointDataLen = 32;

        /// <summary>
        /// DB Code "00" for combobox decimal point is disabled
        /// </summary>
        public const string DisableSetDecimalPoint = "00";

        /// <summary>
        /// Application division code of the point data
        /// </summary>
        private const string DBAppDivPointData = "401";

        /// <summary>
        /// The DsAmpInfo
        /// </summary>
        public DSAmpInfo dsAmpInfo;

        /// <summary>
        /// Point datas
        /// </summary>
        public DSPointData dsPointData;

        /// <summary>
        /// Table item manager
        /// </summary>
        public DSTableItemManager tblItemMngr;

        /// <summary>
        /// Axis No about selected point
        /// </summary>
        public string AxisNo;

        /// <summary>
        ///  Selected Amp ID
        /// </summary>
        public string AmpID;

        /// <summary>
        /// Selected Amp Type
        /// </summary>
        public string AmpType;

        /// <summary>
        /// Selected Motor ID
        /// </summary>
        public string MotType;

        /// <summary>
        /// Info of the parameter settings
        /// </summary>
        public Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo> ParameterSettingInfo = null;

        /// <summary>
        /// Value current of the parameter settings
        /// </summary>
        public Dictionary<string, string> ParameterSettingValue = null;

        /// <summary>
        /// Info of the point data
        /// </summary>
        public Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo> PointDataInfo = null;

        /// <summary>
        /// Bit info of the move mode assign (db code, bit info)
        /// </summary>
        private Dictionary<string, PointDataUtil.MoveModeAssignBitInfo> tblMoveModeAssignItem = new Dictionary<string, PointDataUtil.MoveModeAssignBitInfo>()
                             {
                                 {"121", new PointDataUtil.MoveModeAssignBitInfo("AssignModeMoveb15_14", 14, 2)},
                                 {"122", new PointDataUtil.MoveModeAssignBitInfo("AssignModeMoveb13_12", 12, 2)},
                                 {"123", new PointDataUtil.MoveModeAssignBitInfo("AssignModeMoveb11", 11, 1)},
                                 {"124", new PointDataUtil.MoveModeAssignBitInfo("AssignModeMoveb10", 10, 1)},
                                 {"125", new PointDataUtil.MoveModeAssignBitInfo("AssignModeMoveb9", 9, 1)},
                                 {"126", new PointDataUtil.MoveModeAssignBitInfo("AssignModeMoveb8", 8, 1)},
                                 {"127", new PointDataUtil.MoveModeAssignBitInfo("AssignModeMoveb7_4", 4, 4)},
                                 {"128", new PointDataUtil.MoveModeAssignBitInfo("AssignModeMoveb3_0", 0, 4)}
                             };

        /// <summary>
        /// Db codes of the parameter settings
        /// </summary>
        private string[] parameterSettingsDbCodes = { "000", "002", "001", "003", "004" };

        /// <summary>
        /// TBL_PointDataValue in DSPointData
        /// </summary>
        public DSPointData.TBL_PointDataValueDataTable PointDataValue
        {
            get
            {
                return dsPointData.TBL_PointDataValue;
            }
        }

        /// <summary>
        /// Load data from Amp ID
        /// </summary>
        /// <param name="ampID">selectd amp id</param>
        public void LoadPointDataInfo(string ampID)
        {
            // Loading by AmpID alone defaults to axis 1 and leaves the amp and motor types empty.
            AxisNo = "1";
            AmpID = ampID;
            AmpType = string.Empty;
            MotType = string.Empty;

            // The amp info must be loaded before loadPointDataInfo runs, because every later step
            // reads dsAmpInfo.
            dsAmpInfo = PointDataUtil.LoadAmpInfoFromAmpID(AmpID);
            loadPointDataInfo();
        }

        /// <summary>
        /// Load data from Object Axis
        /// </summary>
        /// <param name="axis">Axis_manager</param>
        public void LoadPointDataInfo(AxisManager axis)
        {
            AxisNo = axis.AxisNo;
            AmpID = axis.AmpId;
            AmpType = axis.AmpModel;
            MotType = axis.MotorModel;

            dsAmpInfo = PointDataUtil.LoadAmpInfoFromAmpID(AmpID);
            loadPointDataInfo();
        }

        /// <summary>
        /// Set value paramter setting in controls to data managager
        /// </summary>
        /// <param name="editGroup">Edit group</param>
        public void SetParamterSettingValue(ParameterEditGroup editGroup)
        {
            var editParams = editGroup.EditParams;

            foreach (var addrInfo in editParams)
            {
                // Convert value edit to hex
                var hexVal = addrInfo.Row.StandardValue;

                var editControl = editGroup[addrInfo];

                var value = PointDataUtil.GetEditControlValue(editControl);

                if (value != null)
                {
                    hexVal = AxisUtils.ParameterToHexString(value.Value, addrInfo);
                }

                // Save in manager
                var key = ParameterSettingInfo.First(x => x.Value == addrInfo).Key;
                ParameterSettingValue[key] = hexVal;
            }
        }

        /// <summary>
        /// Update value point data to control 
        /// </summary>
        /// <param name="editGroup">Edit group</param>
        public void UpdateParamterSettingValue(ParameterEditGroup editGroup)
        {
            var editParams = editGroup.EditParams;
            foreach (var addrInfo in editParams)
            {
                // Get value in manager
                var key = ParameterSettingInfo.First(x => x.Value == addrInfo).Key;

                // The stored hex is zero-padded to DataLen before parsing, so shorter text such as
                // a raw standard value is accepted.
                var hexVal = PointDataUtil.AddZeroPadding(ParameterSettingValue[key], addrInfo.DataLen);

                var decVal = AxisUtils.ParseParameterHexValue(hexVal, addrInfo);

                // Set value to control
                var editControl = editGroup[addrInfo];
                PointDataUtil.SetEditControlValue(editControl, decVal);
            }
        }

        /// <summary>
        /// Get AppAddrInfo from key 
        /// </summary>
        /// <param name="key">code in DB table section</param>
        /// <returns>setup interface infomation (has contain table data row)</returns>
        public ApplicationAddressInfoManager.AppAddrInfo GetPointDataAppAddrInfo(string key)
        {
            // Init
            ApplicationAddressInfoManager.AppAddrInfo info = null;

            // DB Code exists
            if (PointDataInfo.ContainsKey(key))
            {
                // Returns null when the code was not loaded, whether the row was absent or it was
                // cut by the size limit.
                info = PointDataInfo[key];
            }

            // Return
            return info;
        }

        /// <summary>
        /// Set value to PointDataInfo
        /// </summary>
        /// <param name="key">key of info</param>
        /// <param name="row">row of dataTable</param>
        public void SetPointDataInfo(string key, DSAmpInfo.TBL_500_SetupApplicationAddressRow row)
        {
            // Replaces any existing entry for the key, or adds a new one.
            PointDataInfo[key] = new ApplicationAddressInfoManager.AppAddrInfo(row);
        }

        /// <summary>
        /// Update value MoveModeAssign
        /// </summary>
        /// <param name="row">row value point data</param>
        public void updateMoveModeAssign(DSPointData.TBL_PointDataValueRow row)
        {
            // Convert from movemode to bit
            foreach (var element in tblMoveModeAssignItem)
            {
                // Get info
                var addrInfo = PointDataInfo[element.Key];

                // Get bit info
                var itemBit = element.Value;

                // convert
                row[itemBit.target] = itemBit.ConvertBitDataFromMoveMode(row.MoveMode, addrInfo);
            }
        }

        /// <summary>
        /// Get column name movemodeAssign
        /// </summary>
        /// <param name="code">Db code</param>
        /// <returns>Column name</returns>
        public string getColumnNameMoveModeAssign(string code)
        {
            // An unknown code throws KeyNotFoundException. Only codes 121 to 128 are valid.
            return tblMoveModeAssignItem[code].target;
        }

        /// <summary>
        /// Get column value movemodeAssign
        /// </summary>
        /// <param name="code">Db code</param>
        /// <param name="row">data source row</param>
        /// <returns>value column</returns>
        public string GetMoveModeAssignValue(string code, DSPointData.TBL_PointDataValueRow row)
        {
            var column = tblMoveModeAssignItem[code].target;
            return row[column].ToString();
        }

        /// <summary>
        /// Get bit movemode assign
        /// </summary>
        /// <param name="code">Db code</param>
        /// <returns>bit info</returns>
        public PointDataUtil.MoveModeAssignBitInfo getMoveModeAssignBitInfo(string code)
        {
            return tblMoveModeAssignItem[code];
        }

        /// <summary>
        /// Load data from Axis
        /// </summary>
        private void loadPointDataInfo()
        {
            // The order matters. The DSPointData tables must exist before createPointDataInfo
            // looks up move-mode rows, and both info dictionaries must be built before the init
            // steps read them by key.
            loadPointDataParamterInfo();
            createParameterSetting();
            createPointDataInfo();
            initParamterSettings();
            initPointData();
        }

        /// <summary>
        /// Create infomation paramter setting from dsAmpInfo
        /// </summary>
        private void createParameterSetting()
        {
            // select value from setup infomation
            var dataTable = dsAmpInfo.TBL_500_SetupApplicationAddress;
            ParameterSettingInfo = new Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo>();

            // foreach db code of the parameter settings
            foreach (var element in parameterSettingsDbCodes)
            {
                var row = dataTable.SelectRow(DBAppDivPointData, element);

                if (row == null)
                {
                    // Not exit
                    continue;
                }

                // The upper limit of parameter 001 is capped at 9. This overwrites the LimitUpper
                // value in the loaded DataSet row itself, not a copy. decimal.Parse throws if the
                // text is not numeric.
                if (element == "001" && !string.IsNullOrEmpty(row.LimitUpper))
                {
                    decimal limitUpper = decimal.Parse(row.LimitUpper);

                    if (limitUpper > 9)
                    {
                        row.LimitUpper = "09";
                    }
                }

                // row has not value null
                ParameterSettingInfo.Add(element, new ApplicationAddressInfoManager.AppAddrInfo(row));
            }
        }

        /// <summary>
        /// Init value ParamterSetting in list ParameterSettingInfo
        /// </summary>
        private void initParamterSettings()
        {
            ParameterSettingValue = new Dictionary<string, string>();

            // Add value normal (HexString)
            foreach (var dbCode in parameterSettingsDbCodes)
            {
                // Codes that createParameterSetting skipped because they had no row are skipped
                // here as well.
                if (!ParameterSettingInfo.ContainsKey(dbCode))
                {
                    continue;
                }

                var hexVal = setInitValueFromAppAddrInfo(ParameterSettingInfo[dbCode]);

                ParameterSettingValue.Add(dbCode, hexVal);
            }
        }

        /// <summary>
        /// Load data point data from amp id
        /// </summary>
        private void loadPointDataParamterInfo()
        {
            // Get amp infomation info
            string patternCode = ((DataRow)dsAmpInfo.TBL_010_Amp[0])[dsAmpInfo.TBL_010_Amp.PatternCodeColumn].ToString();
            string ampMainID = ((DataRow)dsAmpInfo.TBL_010_Amp[0])[dsAmpInfo.TBL_010_Amp.AmpMainIDColumn].ToString();
            string ampSubID = ((DataRow)dsAmpInfo.TBL_010_Amp[0])[dsAmpInfo.TBL_010_Amp.AmpSubIDColumn].ToString();

            // init and load
            dsPointData = new DSPointData();
            dsPointData.LoadTBL_MoveModeAssign(patternCode, ampMainID, ampSubID, ApplicationSettingsManager.Instance.DbLanguageCode);
            // The point table is sized to MaxPointDataCount (256) rows, while only
            // MaxPointDataDisplayCount (254) of them are meant for display.
            dsPointData.InitTBL_PointDataValue(MaxPointDataCount);

            // load Language
            tblItemMngr = new DSTableItemManager(patternCode, AmpID, ApplicationSettingsManager.Instance.DbLanguageCode);
        }

        /// <summary>
        /// Create info point data from dsAmpInfo
        /// </summary>
        private void createPointDataInfo()
        {
            // Select value
            var dataTable = dsAmpInfo.TBL_500_SetupApplicationAddress;

            // Point data db codes
            string[] dbCodes = {
                                   "100", "110", "120", "121", "122", "123", "124",
                                   "125", "126", "127", "128", "140", "141", "142",
                                   "143", "144", "145", "146", "147", "148", "149",
                                   "150", "151", "152"
                               };

            // Convert SetUpinfomation -> AppInfomation
            int sumLen = 0;
            PointDataInfo = new Dictionary<string, ApplicationAddressInfoManager.AppAddrInfo>();
            foreach (var dbCode in dbCodes)
            {
                var row = dataTable.SelectRow(DBAppDivPointData, dbCode);

                // not exit dbcode
                if (row == null)
                {
                    continue;
                }

                // Value not null
                if (!row.IsValueNull())
                {
                    // A row with a Value names a parameter code in TBL_MoveModeAssign, and its
                    // type, length, unit and name are taken from that table. The MoveModeAssign
                    // table is loaded in loadPointDataParamterInfo, so that step must run before
                    // this one.
                    setMoveModeAssignInfo(row);
                }

                    // value null
                else
                {
                    // limit max
                    sumLen = sumLen + int.Parse(row.DataLen);
                    // Point fields that carry a Value are move-mode sub-fields and are left out of
                    // this sum. Only Value-less fields count toward the SizePointDataLen (32) byte
                    // record. Once the running total of their DataLen passes 32, this field and
                    // every later code in dbCodes are dropped from PointDataInfo. For example,
                    // lengths 4 + 4 + 2 + 24 reach 34 on the fourth field, so that field and all
                    // later ones are skipped.
                    if (sumLen > SizePointDataLen)
                    {
                        return;
                    }
                }

                PointDataInfo.Add(dbCode, new ApplicationAddressInfoManager.AppAddrInfo(row));
            }
        }

        /// <summary>
        /// OverWrite appInfo with value bit movemodeAssign in DB
        /// </summary>
        /// <param name="row">application address row</param>
        private void setMoveModeAssignInfo(DSAmpInfo.TBL_500_SetupApplicationAddressRow row)
        {
            var table = dsPointData.TBL_MoveModeAssign;
            // Value is parsed as an int, so a non-numeric Value throws here. A code with no match
            // raises MSG_E020, which aborts the whole load.
            var selectRow = (DSPointData.TBL_MoveModeAssignRow[])table.Select(table.ParameterCodeColumn.ColumnName + "=" + int.Parse(row.Value));

            // valid selectrow
            if (0 < selectRow.Length)
            {
                // set info from movemodeAssign table
                row.Address = 0;
                row.DataTypeCode = selectRow[0].DataTypeCode;
                row.DataLen = selectRow[0].DataLen;
                row.Unit = selectRow[0].Unit;
                row.MasterCode = selectRow[0].MasterCode;
                row.ParameterName = selectRow[0].ParameterName;
            }
            else
            {
                // not setvalue
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
            }
        }

        /// <summary>
        /// Init value point data in point data table
        /// </summary>
        private void initPointData()
        {
            foreach (DSPointData.TBL_PointDataValueRow row in PointDataValue)
            {
                initValuePointData(row);
            }
        }

        /// <summary>
        /// Init value cooresponding with db code (in info of this class)
        /// </summary>
        /// <param name="row">row pointdata</param>
        private void initValuePointData(DSPointData.TBL_PointDataValueRow row)
        {
            // init 100, 110, 120
            ApplicationAddressInfoManager.AppAddrInfo info;
            // Codes 100, 110 and 120 and all eight move-mode codes (121 to 128) must be in
            // PointDataInfo. If any is missing, or was dropped by the 32-byte limit, the lookup
            // throws and is reported as MSG_E020.
            try
            {
                // 位置決めデータ
                info = PointDataInfo["100"];
                row.Speed = setInitValueFromAppAddrInfo(info);

                // 位置決め目標位置
                info = PointDataInfo["110"];
                row.Position = setInitValueFromAppAddrInfo(info);

                // 位置決め移動モード
                info = PointDataInfo["120"];
                row.MoveMode = setInitValueFromAppAddrInfo(info);
                // The bit columns are derived from the MoveMode just set, so this call must follow
                // the MoveMode assignment.
                updateMoveModeAssign(row);
            }
            catch (Exception)
            {
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
            }

            // unused area 0->12
            var dictionary = new Dictionary<string, string>()
                             {
                                 // dbcode, Column name
                                 {"140", "Option0"}, {"141", "Option1"},
                                 {"142", "Option2"}, {"143", "Option3"},
                                 {"144", "Option4"}, {"145", "Option5"},
                                 {"146", "Option6"}, {"147", "Option7"},
                                 {"148", "Option8"}, {"149", "Option9"},
                                 {"150", "Option10"}, {"151", "Option11"},
                                 {"152", "Option12"}
                             };

            foreach (var element in dictionary)
            {
                string dbCode = element.Key;
                string resultValue = string.Empty;

                // Option fields absent from PointDataInfo are stored as an empty string rather
                // than a zero hex value.
                if (PointDataInfo.ContainsKey(dbCode))
                {
                    resultValue = setInitValueFromAppAddrInfo(PointDataInfo[dbCode]);
                }

                row[element.Value] = resultValue;
            }
        }

        /// <summary>
        /// Init value normal from AppAddrInfo
        /// </summary>
        /// <param name="addrInfo">info</param>
        /// <returns>value normal</returns>
        private string setInitValueFromAppAddrInfo(ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
            var hexValue = string.Empty;

            // Check invalid value
            if (!addrInfo.Row.IsStandardValueNull() && !string.IsNullOrEmpty(addrInfo.Row.StandardValue))
            {
                var stdVal = addrInfo.Row.StandardValue;

                if (CommonUtil.IsDataTypeHex(addrInfo.DataType))
                {
                    // Hex Type
                    hexValue = stdVal;
                }
                else
                {
                    // Decimal Type -> convert to hex
                    var decimalStdVal = Convert.ToDecimal(stdVal);
                    hexValue = AxisUtils.ParameterToHexString(decimalStdVal, addrInfo);
                }
            }
            else
            {
                // Not exit
                hexValue = AxisUtils.ParameterToHexString(0, addrInfo);
            }

            return hexValue;
        }
    }
}
