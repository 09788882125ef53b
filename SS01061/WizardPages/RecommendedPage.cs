/*
 * Shows, for a frequency-tuning wizard, which parameters differ between a before-tuning parameter
 * file and an after-tuning file. On page entry, loadRecommendedParamter reads both files into
 * DSParameter sets through ParameterFileManager, driving one progress bar whose 0–200 range is
 * split into two halves. The lazily built recommended table then takes NowValue from the before
 * set and InputValue from the after set, matched by Address. Rows with no after value are dropped
 * before the table is bound to the grid. A checkbox filter and a CellFormatting handler decide
 * which rows show and which are coloured, and table-type parameters fetch referenced values
 * through a cache that each entry clears.
 */
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Data;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01061.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01061.WizardPages
{
    public partial class RecommendedPage : PageBase
    {
        /// <summary>
        /// Applied in CellFormatting to every cell of a row whose recommended and current display
        /// strings differ, so the whole row turns pink.
        /// </summary>
        private static readonly Color DiffParamBackColor = Color.Pink;
        /// <summary>
        /// Built on first use by RecommendedParameters and kept for the page's lifetime; the
        /// filter, the entry loop and the grid all work on its TBL_ParameterInfo.
        /// </summary>
        private DSParameter recommendedParams = null;
        /// <summary>
        /// Built once by TypeDictionary; maps a row's DataTypeCode to the type object used when
        /// NowValue is updated.
        /// </summary>
        private Dictionary<string, DataTypeBase> typeDictCache = null;
        /// <summary>
        /// Address to value read from the axis for table-type parameters. Only successful reads are
        /// stored, and the cache is cleared on each page entry so values are reread.
        /// </summary>
        private Dictionary<int, string> tableParentCache = new Dictionary<int, string>();
        /// <summary>
        /// Set through the ref argument of readAp1FileParamter when the before-tuning file is read;
        /// supplies each matched row's NowValue.
        /// </summary>
        private DSParameter ap1ParamsBeforeTuning = null;
        /// <summary>
        /// Set the same way from the after-tuning file; supplies each matched row's InputValue.
        /// </summary>
        private DSParameter ap1ParamsAfterTuning = null;

        public RecommendedPage()
        {
            // The designer controls must exist before initFormControls sets their bindings and
            // events.
            InitializeComponent();
            initFormControls();
        }

        protected override void OnPrepareLoad()
        {
            // Reading RecommendedParameters inside the filter method also builds the table if it
            // does not exist yet.
            updateParameterListFilter(dOptShowOnlyModify.Checked);
        }

        /// <summary>
        /// Returns false and sends the wizard to its error exit when either file fails to load or
        /// an after-tuning value cannot be turned into display text.
        /// </summary>
        protected override bool OnPageEntering(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            bool isOk;

            // The wait cursor is restored when the changer is disposed, including on the early
            // returns below.
            using (CursorChanger cursorChanger = new CursorChanger(WizardHost, Cursors.WaitCursor))
            {
                // 用clearTableParentValue方法清理缓存
                clearTableParentValue();

                this.dAmpMotorModel.AmpTypeName = Axis.AmpModel;
                this.dAmpMotorModel.MotorTypeName = Axis.MotorModel;

                // Both parameter sets must be loaded here, because the loop below reads
                // ap1ParamsBeforeTuning and ap1ParamsAfterTuning.
                isOk = this.loadRecommendedParamter();
                if (!isOk)
                {
                    WizardHost.NavigateExit_Error();
                    return false;
                }

                // The table is built once per page instance, so on re-entry the same rows are
                // updated again, and rows removed on an earlier entry stay removed.
                DSParameter.TBL_ParameterInfoDataTable table = this.RecommendedParameters;
                Dictionary<string, DataTypeBase> typeDict = this.TypeDictionary;

                using (DataTableLoadingSilencer loadingLock = new DataTableLoadingSilencer(table))
                {
                    foreach (DSParameter.TBL_ParameterInfoRow row in table.Cast<DSParameter.TBL_ParameterInfoRow>())
                    {
                        using (DataRowEditSilencer silencer = new DataRowEditSilencer(row))
                        {
                            {
                                // The filter is the address column's name, "=", and the row's
                                // Address. For example, a row at address 48 finds the
                                // before-tuning row whose address is 48; only the first match is
                                // used.
                                var rows = ap1ParamsBeforeTuning.TBL_ParameterInfo
                                        .Select(ap1ParamsBeforeTuning.TBL_ParameterInfo.AddressColumn.ColumnName + "=" + row.Address)
                                    as DSParameter.TBL_ParameterInfoRow[];
                                if (rows.Length > 0)
                                {
                                    row.NowValue = rows[0].NowValue;

                                    // A DataTypeCode with no entry in the dictionary makes this
                                    // indexer throw KeyNotFoundException, which this method does
                                    // not catch.
                                    DataTypeBase dtype = typeDict[row.DataTypeCode];
                                    dtype.EditParameterDiplayColumn(row);
                                }
                            }

                            {
                                var rows = ap1ParamsAfterTuning.TBL_ParameterInfo
                                        .Select(ap1ParamsAfterTuning.TBL_ParameterInfo.AddressColumn.ColumnName + "=" + row.Address)
                                    as DSParameter.TBL_ParameterInfoRow[];
                                if (rows.Length > 0)
                                {
                                    // InputValue is the after-tuning file's current value. Its
                                    // text comes from FromValStrToDisplayText rather than from the
                                    // data type object.
                                    row.InputValue = rows[0].NowValue;

                                    var text = FromValStrToDisplayText(row.InputValue, row, this.Axis);
                                    // Null or empty means an unhandled type code or a table value
                                    // with no symbol. Returning inside the using blocks still
                                    // disposes the silencers and the cursor changer.
                                    if (string.IsNullOrEmpty(text))
                                    {
                                        MessageBox.Show(this, Resources.Msg_ErrParamInit, this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        WizardHost.NavigateExit_Error();
                                        return false;
                                    }

                                    row.InputValueDisplayString = text;
                                }
                            }

                            // A missing GroupID becomes 255, the largest byte value, so those rows
                            // sort after every real group under the "GroupID asc" sort.
                            row.GroupID = (row.IsGroupIDNull()) ? (byte)255 : row.GroupID;
                        }
                    }
                }

                // Rows the after-tuning file did not match keep a null InputValue. Removing them
                // leaves only parameters found in both the recommended table and that file; a
                // missing before value does not remove a row.
                DataRow[] rowsToDelete = table.Select(table.InputValueColumn + " IS NULL");
                foreach (DataRow r in rowsToDelete)
                {
                    table.Rows.Remove(r);
                }

                // Binding a DataTable shows its DefaultView, so the RowFilter and Sort set by
                // updateParameterListFilter apply to the grid.
                this.dRecommendedList.DataSource = table;
            }

            return true;
        }

        private DSParameter.TBL_ParameterInfoDataTable RecommendedParameters
        {
            get
            {
                // The first access builds the set from the first TBL010Amp row of Axis, so Axis
                // must have at least one such row. Later accesses return the same table.
                if (null == this.recommendedParams)
                {
                    this.recommendedParams = new DSParameter();
                    this.recommendedParams.PatternCode = this.Axis.TBL010Amp[0].PatternCode;
                    this.recommendedParams.AmpMainID = this.Axis.TBL010Amp[0].AmpMainID;
                    this.recommendedParams.AmpSubID = this.Axis.TBL010Amp[0].AmpSubID;
                    this.recommendedParams.LanguageCode = ApplicationSettingsManager.Instance.DbLanguageCode;
                    this.recommendedParams.VarType1_DecimalPlaces = this.Axis.VariableDecimalPlace1;
                    this.recommendedParams.VarType1_Unit = this.Axis.VariableUnit1;
                    this.recommendedParams.VarType2_DecimalPlaces = this.Axis.VariableDecimalPlace2;
                    this.recommendedParams.VarType2_Unit = this.Axis.VariableUnit2;

                    // 取得周波数评价和最优调谐支援的相关参数表
                    this.recommendedParams.LoadAddressList("602");

                    // 移除没有标准值的参数
                    DataRow[] rows_ToRemove = this.recommendedParams.TBL_ParameterInfo.Select(
                        this.recommendedParams.TBL_ParameterInfo.StandardValueColumn + " IS NULL");
                    // The rows are collected by Select into an array first, so the Rows collection
                    // is not changed while it is being enumerated.
                    foreach (var r in rows_ToRemove)
                    {
                        this.recommendedParams.TBL_ParameterInfo.Rows.Remove(r);
                    }
                }

                return this.recommendedParams.TBL_ParameterInfo;
            }
        }

        private Dictionary<string, DataTypeBase> TypeDictionary
        {
            get
            {
                // Built once from the pattern code, the AmpId and the database language.
                if (null == this.typeDictCache)
                {
                    this.typeDictCache = DataTypeManager.CreateDataTypeDictionary(
                        this.Axis.TBL010Amp[0].PatternCode, this.Axis.AmpId,
                        ApplicationSettingsManager.Instance.DbLanguageCode);

                    // 共通参照表参的参数定义，需另外处理
                    var tabletType = this.TypeDictionary["10"] as DataTypeTable;
                    // The TypeDictionary read just above returns the cache that was just assigned,
                    // so it does not recurse. The handler is attached only once, because this
                    // block runs only while the cache is null.
                    if (null != tabletType)
                    {
                        // Table-type parameters ask for a referenced parameter's value through
                        // this event, and getTableParentValue answers it from the cache or from
                        // the axis.
                        tabletType.RequireParamValue += (addr) => getTableParentValue(addr);
                    }
                }

                return this.typeDictCache;
            }
        }
        private void initFormControls()
        {
            var propName = CommonUtil.CreatePropertyNameGetter<DSParameter.TBL_ParameterInfoRow>();

            this.dRecommendedList_GroupColumn.DataPropertyName
                = propName(o => o.GroupName);

            // The ID column shows the group's parameter ID (TBL_200 GroupParamID, held as ID).
            this.dRecommendedList_IDColumn.DataPropertyName
                = propName(o => o.ID);

            this.dRecommendedList_NameColumn.DataPropertyName
                = propName(o => o.Name);

            this.dRecommendedList_CurrentValueColumn.DataPropertyName
                = propName(o => o.NowValueDisplayString);

            this.dRecommendedList_RecommendedValueColumn.DataPropertyName
                = propName(o => o.InputValueDisplayString);

            this.dRecommendedList_UnitColumn.DataPropertyName
                = propName(o => o.Unit);

            // Without this, binding the table would add generated columns next to the six designer
            // columns.
            this.dRecommendedList.AutoGenerateColumns = false;
            this.dRecommendedList.CellFormatting += dInitParametersList_CellFormatting;
            this.dOptShowOnlyModify.CheckedChanged += (s, a) =>
            {
                // Each toggle re-filters the same DefaultView that the grid shows.
                updateParameterListFilter(dOptShowOnlyModify.Checked);
            };
        }

        private void dInitParametersList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Guards the Rows indexer, since the event can carry indexes outside the data rows.
            if (0 <= e.RowIndex && e.RowIndex < this.dRecommendedList.RowCount)
            {
                var v = this.dRecommendedList.Rows[e.RowIndex].DataBoundItem as DataRowView;
                DSParameter.TBL_ParameterInfoRow row = (null == v) ? null : v.Row as DSParameter.TBL_ParameterInfoRow;
                if ((null != row)
                        && !row.IsInputValueDisplayStringNull() && !row.IsNowValueDisplayStringNull())
                {
                    // Compares display strings, as the filter does, so coloured rows are exactly
                    // those the "only modified" filter keeps. For example, "1.50" and "1.5" count
                    // as different.
                    if (row.InputValueDisplayString != row.NowValueDisplayString)
                    {
                        e.CellStyle.BackColor = DiffParamBackColor;
                    }
                }

                // 把选中时的颜色设置为默认色
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                // Making the selection colours equal to the normal colours keeps the pink visible
                // on selected rows.
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
        }
        /// <summary>
        /// 读取被表参参照的参数值，读取失败时返回null。
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        private string getTableParentValue(int addr)
        {
            // A null return means the read failed. Failed reads are not cached, so a later request
            // for the same address reads the axis again.
            string val = null;

            // 为程序不再频繁读写，故暂时加入cache
            if (!this.tableParentCache.TryGetValue(addr, out val))
            {
                val = AxisUtils.ReadParameter(this.AxisNo, addr, 0x01);

                if (null != val)
                {
                    this.tableParentCache[addr] = val;
                }
            }

            return val;
        }
        private void clearTableParentValue()
        {
            this.tableParentCache.Clear();
        }
        /// <summary>
        /// With onlyModify, the filter keeps rows whose two display-string columns differ;
        /// otherwise every row shows. The sort is set either way.
        /// </summary>
        private void updateParameterListFilter(bool onlyModify)
        {
            var table = this.RecommendedParameters;

            if (onlyModify)
            {
                table.DefaultView.RowFilter = table.InputValueDisplayStringColumn.ColumnName + " <> " + table.NowValueDisplayStringColumn.ColumnName;
            }
            else
            {
                table.DefaultView.RowFilter = null;
            }

            // The sort names the GroupID and ID columns literally, unlike the filter, which takes
            // its column names from the table.
            table.DefaultView.Sort = "GroupID asc, ID asc";
        }

        /// <summary>
        /// 把16进制字符串转换成数值文本
        /// </summary>
        public static string FromValStrToDisplayText(string hex, DSParameter.TBL_ParameterInfoRow row, AxisManager axis)
        {
            // Numeric codes go through getDecimalDisplayText, the next group passes the hex text
            // through unchanged, and "10" looks up a table symbol. Any other code returns null,
            // which the caller treats as a failure.
            var dataTypeCode = row.DataTypeCode;

            string rtn = string.Empty;
            switch (dataTypeCode)
            {
                case "02":
                case "01":
                case "40":
                case "80":
                case "81":
                    rtn = getDecimalDisplayText(hex, row);
                    break;

                case "03":
                case "04":
                case "08":
                case "20":
                    rtn = hex;
                    break;

                case "10":
                    var dsAmp = new DSAmpInfo();
                    // AmpId is split into two four-character halves, for example "12345678" into
                    // "1234" and "5678", so it must be at least eight characters long. MasterCode
                    // must also parse as a short.
                    dsAmp.LoadTBL_121_AmpTableItemValue(
                        axis.AmpId.Substring(0, 4),
                        axis.AmpId.Substring(4, 4),
                        short.Parse(row.MasterCode), hex);

                    if (dsAmp.EXT_TBL_121_AmpTableItemValue.Count > 0)
                    {
                        // For example, a hex value of "0003" whose first looked-up row has symbol
                        // "S" gives "0003:S".
                        rtn = hex + ":" + dsAmp.EXT_TBL_121_AmpTableItemValue[0].TableSymbol;
                    }
                    else
                    {
                        return null;
                    }
                    break;

                default:
                    return null;
            }

            return rtn;
        }

        private static string getDecimalDisplayText(string hex, DSParameter.TBL_ParameterInfoRow row)
        {
            string rtn = string.Empty;
            // Decimal places come from PointUnderLen and default to 0 when it is null. Signedness
            // comes from the data type code.
            string dataType = row.DataTypeCode;

            bool isSigned = CommonUtil.IsDataTypeSigned(dataType);

            byte decimals = 0;

            if (!row.IsPointUnderLenNull())
            {
                decimals = row.PointUnderLen;
            }

            decimal val = ConvertUtil.ToNumber(hex, decimals, isSigned);

            if (decimals > 0)
            {
                // Pads to a fixed number of places. With 2 decimals the format is "0.00", so 1.5
                // shows as "1.50".
                rtn = val.ToString("0." + new string('0', decimals));
            }
            else
            {
                rtn = val.ToString();
            }

            return rtn;
        }

        /// <summary>
        /// 读取每个轴参
        /// </summary>
        /// <returns></returns>
        private bool loadRecommendedParamter()
        {
            // The bar runs from 0 to 200. The before-tuning file uses 1 to 99 and the after-tuning
            // file 101 to 199.
            bool rtn = false;
            using (var bar = new FrmProcessBar())
            {
                bar.MaxValue = 200;
                bar.Show(this.WizardHost);
                bar.Value = 0;

                try
                {
                    rtn = this.readBeforeTuningParameter(bar);
                    if (false == rtn)
                    {
                        return false;
                    }

                    bar.Value = 100;
                    rtn = this.readAfterTuningParameter(bar);
                    if (false == rtn)
                    {
                        return false;
                    }
                }
                finally
                {
                    // Runs even when a read fails, so the bar ends full before it is disposed.
                    bar.Value = bar.MaxValue;
                }
            }

            return rtn;
        }

        private bool readBeforeTuningParameter(FrmProcessBar bar)
        {
            bar.Value = 1;

            string fileName = Resources.Name_File_BeforeTuning;
            // The before-tuning file is read from the Temporary folder under DataFolder, with both
            // names taken from resources.
            string dir = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, Resources.Name_Directory_Temporary);
            string tuningPath = Path.Combine(dir, fileName);

            using (var axisParam = new ParameterFileManager())
            {
                try
                {
                    // Open the parameter file of axis tuning data.
                    try
                    {
                        axisParam.Open(tuningPath, true);
                    }
                    catch (Exception exp)
                    {
                        LogManager.WriteErrorLog(exp);
                        MessageManager.Show("MSG_W030", this.WizardHost.Text);
                        // A failed open is logged and reported with MSG_W030. The finally block
                        // below still closes the manager.
                        return false;
                    }

                    // GetFile Data And Change to Dataset
                    if (false == this.readAp1FileParamter(bar, axisParam, ref ap1ParamsBeforeTuning)) return false;
                }
                finally
                {
                    // Runs on every return path, including a failed open, before the using block
                    // disposes the manager.
                    axisParam.Close();
                }
            }

            bar.Value = 99;

            return true;
        }

        private bool readAfterTuningParameter(FrmProcessBar bar)
        {
            // Starts the second half of the bar, mirroring the 1 used for the first file.
            bar.Value = 100 + 1;

            string fileName = Resources.NameFreqExtOutputFile01;
            // The after-tuning file is read from the "freqA" folder under DataFolder.
            string dir = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA");
            string tuningPath = Path.Combine(dir, fileName);

            using (var axisParam = new ParameterFileManager())
            {
                try
                {
                    // Open the parameter file of axis tuning data.
                    try
                    {
                        // 读采用UTF8编码，TRAVEL POSITION中文字符为“原点”。而不是“?"
                        axisParam.OpenUTF8(tuningPath, true);
                    }
                    catch (Exception exp)
                    {
                        LogManager.WriteErrorLog(exp);
                        MessageManager.Show("MSG_W030", this.WizardHost.Text);
                        return false;
                    }

                    // GetFile Data And Change to Dataset
                    if (false == this.readAp1FileParamter(bar, axisParam, ref ap1ParamsAfterTuning)) return false;
                }
                finally
                {
                    axisParam.Close();
                }
            }

            bar.Value = 199;

            return true;
        }

        /// <summary>
        /// The file header gives the EEPROM data version, which LoadParameter needs later. The
        /// file's amp is then checked against the database and against the axis's amp family, and a
        /// parameter set is built and filled. Progress rises by 32, then 32, then up to 32 inside
        /// LoadParameter. Starting from 1, the bar reaches at most 97, and the caller sets 99.
        /// </summary>
        private bool readAp1FileParamter(FrmProcessBar bar, ParameterFileManager mng, ref DSParameter dsParams)
        {
            int eepromDataVersion = 0;
            try
            {
                eepromDataVersion = mng.LoadFileInfo();
            }
            catch (SetupApplicationException fe)
            {
                MessageManager.Show(fe.Message, this.WizardHost.Text, MessageManager.MessageType.Error);
                return false;
            }

            bar.Value += 32;

            DSAmpInfo ds = new DSAmpInfo();

            //额外推出的放大器暂时不检查是否存在
            if (!ApplicationSettingsManager.Instance.IsExtraAmpList(mng.AmpID))
            {
                // Padding to eight characters keeps Substring(4, 4) in range. For example, "1234"
                // becomes "12340000".
                string ampID2 = mng.AmpID.PadRight(8, '0');
                ds.LoadTBL_010_Amp(ampID2.Substring(0, 4), ampID2.Substring(4, 4));

                if (ds.TBL_010_Amp.Count <= 0)
                {
                    MessageManager.Show("MSG_W501", this.WizardHost.Text);
                    return false;
                }
            }

            // Only the first four characters of the axis AmpId and the file's AmpID are compared.
            if (!((this.Axis.AmpId.Substring(0, 4)).Equals(mng.AmpID.Substring(0, 4))))
            {
                MessageManager.Show("MSG_W502", this.WizardHost.Text);
                return false;
            }

            // parameter master data
            try
            {
                // GetParameterDataSet reads TBL_010_Amp[0] only when the axis is not a special amp;
                // for amps on the extra list that table was never loaded.
                dsParams = this.GetParameterDataSet(mng, ds);
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog(exp);
                MessageManager.Show("MSG_E021", this.WizardHost.Text);
                return false;
            }

            // dsParams is already assigned at this point, so a later LoadParameter failure returns
            // false with the caller's field holding a set that was not filled.
            bar.Value += 32;

            // parameter value setting
            try
            {
                mng.LoadParameter(bar, 32, dsParams, eepromDataVersion);
            }
            catch (SetupApplicationException fe)
            {
                LogManager.WriteErrorLog(fe);
                MessageManager.Show(fe.Message, this.WizardHost.Text, MessageManager.MessageType.Error);
                return false;
            }
            return true;
        }

        private DSParameter GetParameterDataSet(ParameterFileManager mng, DSAmpInfo dsAmp)
        {
            string strPatternCode = "";
            int eepromAddrFrom = 0;
            int eepromAddrTo = 0;

            // For special amps the pattern code stays "" and the EEPROM range stays 0 to 0.
            // Otherwise both EEPROM bounds are parsed as hex, for example "1A0" becomes 416.
            if (!this.Axis.IsSpecialAmp)
            {
                DataRow row = dsAmp.TBL_010_Amp[0];
                strPatternCode = (string)(row[dsAmp.TBL_010_Amp.PatternCodeColumn]);
                eepromAddrFrom = int.Parse((string)(row[dsAmp.TBL_010_Amp.EEPROMFromColumn]), System.Globalization.NumberStyles.HexNumber);
                eepromAddrTo = int.Parse((string)(row[dsAmp.TBL_010_Amp.EEPROMToColumn]), System.Globalization.NumberStyles.HexNumber);
            }

            // The variable decimal places and units come from the file, not from Axis. Load runs
            // before LoadAddressAux.
            ParameterTable iniTbl = new ParameterTable(strPatternCode, mng.AmpID, eepromAddrFrom, eepromAddrTo, ApplicationSettingsManager.Instance.DbLanguageCode, mng.VariableDecimal1Point, mng.VariableDecimal1Unit, mng.VariableDecimal2Point, mng.VariableDecimal2Unit);
            iniTbl.Load();
            iniTbl.LoadAddressAux();

            return iniTbl.DSParameter;
        }
    }
}
