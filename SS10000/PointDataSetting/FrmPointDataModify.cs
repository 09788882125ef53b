/*
 * Edits one row of point data in a modal dialog. The caller sets PointData and PointDataNum before
 * showing the form. OnLoad picks that row and builds edit controls for the speed, position,
 * move-mode and option groups, using address codes that map to column names. It then fills the
 * controls from the row's hex strings. OK writes every control back into the same row as hex
 * strings and closes with DialogResult.OK; Cancel closes without touching the row. Changing a
 * table-type move-mode assign control packs all assign values bitwise into the move-mode control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Dialog;
using CalvaVik.SetupSystem.SS10000.UIParts;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;
using AppAddrHelpItem = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrHelpItem;
using TBL_PointDataValueRow = CalvaVik.SetupSystem.SS10000.Data.DSPointData.TBL_PointDataValueRow;

namespace CalvaVik.SetupSystem.SS10000.PointDataSetting
{
    public partial class FrmPointDataModify : Form
    {
        /// <summary>
        /// Must be assigned before the form loads, because OnLoad indexes its PointDataValue rows
        /// with PointDataNum. Every lookup of address info, column names and help data goes through
        /// it.
        /// </summary>
        public PointDataManager PointData;
        /// <summary>
        /// Row index into PointData.PointDataValue. It is also formatted into the window title.
        /// </summary>
        public int PointDataNum;
        /// <summary>
        /// The typed DataRow being edited. OK writes into this row object directly, so the caller
        /// sees the edits through PointData without a separate copy-back step.
        /// </summary>
        private TBL_PointDataValueRow pointDataValueRow;

        /// <summary>
        /// Maps each address code (key) to the row column that holds its value. The key looks up
        /// the AppAddrInfo and the value names the column to read or write. Codes with no address
        /// info are skipped everywhere.
        /// </summary>
        private Dictionary<string, string> tblSpeedInfo = new Dictionary<string, string>() { 
            { "100", "Speed" }, 
        };

        private Dictionary<string, string> tblPositionInfo = new Dictionary<string, string>() { 
            { "110", "Position" }, 
        };

        /// <summary>
        /// Not passed to the generic helpers: the move-mode value is read and written through the
        /// row's typed MoveMode property, and its code is looked up directly in
        /// initEditCtrlGroupMoveMode.
        /// </summary>
        private Dictionary<string, string> tblMoveMode = new Dictionary<string, string>() { 
            { "120", "MoveMode" }, 
        };

        /// <summary>
        /// Address codes of the move-mode assign fields. Each maps to its own column through
        /// getColumnNameMoveModeAssign and to a bit position through getMoveModeAssignBitInfo.
        /// </summary>
        private string[] moveModeAssignDbCodes = new string[] { "121", "122", "123", "124", "125", "126", "127", "128" };

        /// <summary>
        /// Thirteen option codes, each mapped to a column from Option0 to Option12.
        /// </summary>
        private Dictionary<string, string> tblOptionInfo = new Dictionary<string, string>() { 
            { "140", "Option0" }, 
            { "141", "Option1" }, 
            { "142", "Option2" }, 
            { "143", "Option3" }, 
            { "144", "Option4" }, 
            { "145", "Option5" }, 
            { "146", "Option6" }, 
            { "147", "Option7" }, 
            { "148", "Option8" }, 
            { "149", "Option9" }, 
            { "150", "Option10" }, 
            { "151", "Option11" }, 
            { "152", "Option12" }, 
        };

        /// <summary>
        /// initForm runs after InitializeComponent because it configures the designer-created
        /// groups. Binding to data waits until OnLoad, since PointData is assigned only after
        /// construction.
        /// </summary>
        public FrmPointDataModify()
        {
            InitializeComponent();

            initForm();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Cast to the typed row. A PointDataNum outside the table's row range throws here,
            // before any control is built.
            pointDataValueRow = (TBL_PointDataValueRow)PointData.PointDataValue.Rows[PointDataNum];
            this.Text = string.Format(Properties.Resources.PointDataModifyTitle, PointDataNum);

            setDispPointData();
        }

        /// <summary>
        /// Gives the speed, position and option groups the same setup: editable, operate and link
        /// off, info button routed to ShowParamHelp, and the range hidden on each item the group
        /// creates. The move-mode group is not set up here; its help is wired per control in
        /// initEditCtrlGroupMoveMode.
        /// </summary>
        private void initForm()
        {
            // Skips loading the application icon while the form is hosted in the designer.
            if (!DesignMode)
            {
                Icon = CommonImages.ApplicationIcon;
            }

            parameterEditGroup_Speed.ReadOnly = false;
            parameterEditGroup_Speed.ShowOperate = false;
            parameterEditGroup_Speed.LinkEnabled = false;
            parameterEditGroup_Speed.InfoEnabled = true;
            parameterEditGroup_Speed.InfoClicked += (s, a) => ShowParamHelp(a.AddresInfo);
            parameterEditGroup_Speed.InitEditItem += (s, a) => { a.EditItem.RangeVisible = false; };
            parameterEditGroup_Speed.MiniSizeChangeable = true;

            parameterEditGroup_Position.ReadOnly = false;
            parameterEditGroup_Position.ShowOperate = false;
            parameterEditGroup_Position.LinkEnabled = false;
            parameterEditGroup_Position.InfoEnabled = true;
            parameterEditGroup_Position.InfoClicked += (s, a) => ShowParamHelp(a.AddresInfo);
            parameterEditGroup_Position.InitEditItem += (s, a) => { a.EditItem.RangeVisible = false; };
            parameterEditGroup_Position.MiniSizeChangeable = true;

            parameterEditGroup_Option.ReadOnly = false;
            parameterEditGroup_Option.ShowOperate = false;
            parameterEditGroup_Option.LinkEnabled = false;
            parameterEditGroup_Option.InfoEnabled = true;
            parameterEditGroup_Option.InfoClicked += (s, a) => ShowParamHelp(a.AddresInfo);
            parameterEditGroup_Option.InitEditItem += (s, a) => { a.EditItem.RangeVisible = false; };
            parameterEditGroup_Option.MiniSizeChangeable = true;

            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnOK.Click += new EventHandler(btnOK_Click);
        }

        #region button events
        /// <summary>
        /// Returns without writing anything, so the row keeps the values it had at load.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Writes all groups into the row before closing. setPointDataValueMoveMode writes the
        /// assign columns first and the MoveMode column last.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            setPointDataValue(parameterEditGroup_Speed, tblSpeedInfo);
            setPointDataValue(parameterEditGroup_Position, tblPositionInfo);
            setPointDataValueMoveMode();
            setPointDataValue(parameterEditGroup_Option, tblOptionInfo);

            // ok
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Attached only to table-type assign controls, through makeEditCtrlDetailInfo, so
        /// number-type assign controls do not trigger a recompute.
        /// </summary>
        private void movemodeAssignChangedHandler(object sender, EventArgs e)
        {
            updateMoveMode();
        }

        #endregion

        #region Display Input Controls

        /// <summary>
        /// Builds before filling: the update methods fetch controls by editGroup[addrInfo], which
        /// only works once EditParams has been assigned.
        /// </summary>
        private void setDispPointData()
        {
            if (PointData == null) { return; }

            // make input contorols and coresspond params
            initEditCtrlGroup(parameterEditGroup_Speed, tblSpeedInfo);
            initEditCtrlGroup(parameterEditGroup_Position, tblPositionInfo);
            initEditCtrlGroupMoveMode();
            initEditCtrlGroup(parameterEditGroup_Option, tblOptionInfo);

            // set value to the input contorols
            updatePointDataValue(parameterEditGroup_Speed, tblSpeedInfo);
            updatePointDataValue(parameterEditGroup_Position, tblPositionInfo);
            updatePointDataValueMoveMode();
            updatePointDataValue(parameterEditGroup_Option, tblOptionInfo);
        }

        /// <summary>
        /// Number controls only get their info button shown or hidden. Table controls additionally
        /// get their selection list from the table items of the parameter's master code, fold the
        /// unit width into the value width, and optionally get a change handler. Other control
        /// types are left as they are.
        /// </summary>
        private void makeEditCtrlDetailInfo(AppAddrInfo info, IParameterEditControl editCtrl, EventHandler valueChanged, bool hasHelp)
        {
            var numberEdit = editCtrl as NumberParameterEdit;
            if (numberEdit != null)
            {
                numberEdit.InfoVisible = hasHelp;
                numberEdit.InfoEnabled = hasHelp;
                return;
            }

            var tableEdit = editCtrl as TableParameterEdit;
            if (tableEdit != null)
            {
                // short.Parse throws FormatException if MasterCode is not a number.
                var masterCode = short.Parse(info.Row.MasterCode);

                var tblItem = PointData.tblItemMngr.GetContextTableItems(masterCode, null);
                tableEdit.ValueSourceDisplayMember = tblItem.NameColumn.ColumnName;
                tableEdit.ValueSourceValueMember = tblItem.ValueColumn.ColumnName;
                tableEdit.ValueSource = tblItem;

                tableEdit.InfoVisible = hasHelp;
                tableEdit.InfoEnabled = hasHelp;
                // Widens the value area by the unit width before hiding the unit, so the value box
                // takes the freed space.
                tableEdit.ValueWidth += tableEdit.UnitWidth;
                tableEdit.UnitVisible = false;

                if (valueChanged != null)
                {
                    tableEdit.ValueChanged += valueChanged;
                }
            }
        }

        /// <summary>
        /// Collects the AppAddrInfo for each code, drops codes that resolve to null, assigns the
        /// array as EditParams, and then fetches each param's control from the group to finish its
        /// setup with help enabled.
        /// </summary>
        private void initEditCtrlGroup(ParameterEditGroup_PointData editGroup, Dictionary<string, string> dataTbl)
        {
            List<AppAddrInfo> infoList = new List<AppAddrInfo>();
            foreach (var info in dataTbl)
            {
                AppAddrInfo addrInfo = PointData.GetPointDataAppAddrInfo(info.Key);
                if (addrInfo != null) infoList.Add(addrInfo);
            }
            editGroup.EditParams = infoList.ToArray();
            foreach (var addrInfo in editGroup.EditParams)
            {
                var editCtrl = editGroup[addrInfo];
                makeEditCtrlDetailInfo(addrInfo, editCtrl, null, true);
            }
        }

        private void initEditCtrlGroupMoveMode()
        {
            // Make EditParams of MoveModeEditGroup
            MoveModeEditGroup.TypeEditParam editParams = new MoveModeEditGroup.TypeEditParam();

            // moveMode
            editParams.MoveModeInfo = PointData.GetPointDataAppAddrInfo("120");

            // moveModeAssigns
            var assignList = new List<AppAddrInfo>();
            foreach (var addrName in moveModeAssignDbCodes)
            {
                AppAddrInfo assignInfo = PointData.GetPointDataAppAddrInfo(addrName);
                if (assignInfo != null) assignList.Add(assignInfo);
            }
            editParams.MoveModeAssignInfo = assignList.ToArray();

            // Set Params to MoveModeEditGroup
            parameterEditGroup_MoveMode.EditParams = editParams;

            // moveModeInfo
            {
                AppAddrInfo moveModeParam = parameterEditGroup_MoveMode.EditParams.MoveModeInfo;

                IParameterEditControl addCtrl = parameterEditGroup_MoveMode[moveModeParam];
                makeEditCtrlDetailInfo(moveModeParam, addCtrl, null, true);
                // Help for the move-mode control is wired here because initForm attaches no
                // handler to this group. The assign controls below pass hasHelp false, so their
                // info buttons are hidden and disabled.
                addCtrl.InfoClicked += (s, a) => ShowParamHelp(moveModeParam);

                foreach (var addrInfo in parameterEditGroup_MoveMode.EditParams.MoveModeAssignInfo)
                {
                    addCtrl = parameterEditGroup_MoveMode[addrInfo];
                    makeEditCtrlDetailInfo(addrInfo, addCtrl, movemodeAssignChangedHandler, false);
                }
            }
        }
        #endregion

        #region Update PointData Value

        /// <summary>
        /// For each code, reads the column as a string, zero-pads it to DataLen, parses it as a hex
        /// parameter value into a decimal, and puts that value in the matching control.
        /// </summary>
        private void updatePointDataValue(ParameterEditGroup_PointData editGroup, Dictionary<string, string> dataTbl)
        {
            foreach (var info in dataTbl)
            {
                AppAddrInfo addrInfo = PointData.GetPointDataAppAddrInfo(info.Key);
                if (addrInfo == null) { continue; }

                IParameterEditControl editCtrl = editGroup[addrInfo];
                string valueStr = PointDataUtil.AddZeroPadding(pointDataValueRow[info.Value].ToString(), addrInfo.DataLen);
                decimal value = AxisUtils.ParseParameterHexValue(valueStr, addrInfo);

                PointDataUtil.SetEditControlValue(editCtrl, value);
            }

        }

        private void updatePointDataValueMoveMode()
        {
            AppAddrInfo addrInfo = parameterEditGroup_MoveMode.EditParams.MoveModeInfo;
            IParameterEditControl editCtrl = parameterEditGroup_MoveMode[addrInfo];
            // The move-mode value comes from the typed MoveMode property rather than a dictionary
            // lookup.
            string valueStr = PointDataUtil.AddZeroPadding(pointDataValueRow.MoveMode, addrInfo.DataLen);
            decimal value = AxisUtils.ParseParameterHexValue(valueStr, addrInfo);

            PointDataUtil.SetEditControlValue(editCtrl, value);

            foreach (string moveModeAssignDbCode in moveModeAssignDbCodes)
            {
                addrInfo = PointData.GetPointDataAppAddrInfo(moveModeAssignDbCode);
                if (addrInfo != null)
                {
                    editCtrl = parameterEditGroup_MoveMode[addrInfo];
                    // Assign values are extracted from the row by PointData for each code, not
                    // read from a column by this form.
                    valueStr = PointData.GetMoveModeAssignValue(moveModeAssignDbCode, pointDataValueRow);
                    valueStr = PointDataUtil.AddZeroPadding(valueStr, addrInfo.DataLen);
                    value = AxisUtils.ParseParameterHexValue(valueStr, addrInfo);

                    PointDataUtil.SetEditControlValue(editCtrl, value);
                }
            }

        }
        #endregion

        #region Set PointData Value
        /// <summary>
        /// Writes each control back as a hex string. When the control yields null, the padded
        /// standard value of the parameter is stored instead, so a cleared field resets to the
        /// standard value.
        /// </summary>
        private void setPointDataValue(ParameterEditGroup_PointData editGroup, Dictionary<string, string> dataTbl)
        {
            foreach (var info in dataTbl)
            {
                AppAddrInfo addrInfo = PointData.GetPointDataAppAddrInfo(info.Key);
                if (addrInfo == null) { continue; }

                string valueStr = PointDataUtil.AddZeroPadding(addrInfo.Row.StandardValue, addrInfo.DataLen);

                IParameterEditControl editCtrl = editGroup[addrInfo];
                decimal? value = PointDataUtil.GetEditControlValue(editCtrl);
                if (value != null)
                {
                    valueStr = AxisUtils.ParameterToHexString(value.Value, addrInfo);
                }

                pointDataValueRow[info.Value] = valueStr;
            }
        }

        private void setPointDataValueMoveMode()
        {
            AppAddrInfo addrInfo = null;
            IParameterEditControl editCtrl = null;
            string valStr = string.Empty;
            decimal? value = null;

            foreach (var moveModeAssignDbCode in moveModeAssignDbCodes)
            {
                addrInfo = PointData.GetPointDataAppAddrInfo(moveModeAssignDbCode);
                if (addrInfo != null)
                {
                    editCtrl = parameterEditGroup_MoveMode[addrInfo];
                    // Assign fields fall back to a zero-padded "0" rather than the standard value
                    // used by the other groups.
                    valStr = PointDataUtil.AddZeroPadding("0", addrInfo.DataLen);
                    value = PointDataUtil.GetEditControlValue(editCtrl);
                    if (value != null)
                    {
                        valStr = AxisUtils.ParameterToHexString((decimal)value, addrInfo);
                    }

                    string columnName = PointData.getColumnNameMoveModeAssign(moveModeAssignDbCode);
                    pointDataValueRow[columnName] = valStr;
                }
            }

            // The move-mode control is written last. updateMoveMode keeps it in step with the
            // table-type assign controls.
            addrInfo = parameterEditGroup_MoveMode.EditParams.MoveModeInfo;
            valStr = PointDataUtil.AddZeroPadding(addrInfo.Row.StandardValue, addrInfo.DataLen);
            editCtrl = parameterEditGroup_MoveMode[addrInfo];
            value = PointDataUtil.GetEditControlValue(editCtrl);
            if (value != null)
            {
                valStr = AxisUtils.ParameterToHexString((decimal)value, addrInfo);
            }

            pointDataValueRow.MoveMode = valStr;
        }

        /// <summary>
        /// Packs the assign values into the move-mode control. Each non-null assign is shifted left
        /// by its bit position and ORed in. Example: an assign of 1 at bitPos 0 and an assign of 3
        /// at bitPos 4 give 1 | 0x30 = 0x31 = 49. Assigns with null values add nothing, and the
        /// move-mode control is overwritten completely, so bits that no assign covers become 0.
        /// </summary>
        private void updateMoveMode()
        {
            AppAddrInfo addrInfo = null;

            ulong value = 0;
            foreach (string moveModeAssignDbCode in moveModeAssignDbCodes)
            {
                addrInfo = PointData.GetPointDataAppAddrInfo(moveModeAssignDbCode);
                if (addrInfo != null)
                {
                    IParameterEditControl editCtrl = parameterEditGroup_MoveMode[addrInfo];
                    decimal? num = PointDataUtil.GetEditControlValue(editCtrl);
                    if (num != null)
                    {
                        PointDataUtil.MoveModeAssignBitInfo bitInfo = PointData.getMoveModeAssignBitInfo(moveModeAssignDbCode);
                        // The boxed decimal goes through Convert, which rounds fractions and
                        // throws OverflowException for negative values.
                        ulong n = Convert.ToUInt64(num);
                        n = (n << bitInfo.bitPos);
                        value = (value | n);
                    }
                }
            }

            addrInfo = parameterEditGroup_MoveMode.EditParams.MoveModeInfo;
            {
                IParameterEditControl editCtrl = parameterEditGroup_MoveMode[addrInfo];
                PointDataUtil.SetEditControlValue(editCtrl, value);
            }
        }


        #endregion

        #region Help
        /// <summary>
        /// Opens the parameter help dialog modally over this form and disposes it afterwards. The
        /// dialog gets the pattern code from the first amp row, plus the amp ID, amp model and
        /// motor model. It shows the standard value and range but hides the address.
        /// </summary>
        protected void ShowParamHelp(AppAddrInfo addrInfo)
        {
            using (ParamHelpForm dlg = new ParamHelpForm())
            {
                dlg.PatternCode = PointData.dsAmpInfo.TBL_010_Amp[0][PointData.dsAmpInfo.TBL_010_Amp.PatternCodeColumn].ToString();
                dlg.AmpID = PointData.AmpID;
                dlg.AmpModel = PointData.AmpType;
                dlg.MotorModel = PointData.MotType;
                dlg.ParameterHelpInfo = new AppAddrHelpItem(addrInfo);
                dlg.ShowStandardValue = true;
                dlg.ShowAddress = false;
                dlg.ShowRange = true;
                dlg.ShowDialog(this);
            }
        }
        #endregion
    }
}
