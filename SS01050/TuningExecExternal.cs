/*
 * Shows and edits the servo tuning parameters of one amplifier axis: rigidity and feed-forward
 * values, with an optional KP and its recommended value; a monitor group and a settings group,
 * switched by an Auto/Manual tab; and a detail area that can be collapsed and is built from
 * database group tables. PrepareLoad runs onPrepareLoad, which reads address rows from the axis's
 * application-address table, builds the controls and loads their values from the amplifier. OnLoad
 * then subscribes to connection and memory-written events and starts periodic monitoring unless
 * the mode is Manual. The form's own writes run inside MemoryWriteSilenser, so only other writes
 * set ampExtUpdated, and ConfirmAmpMemoryUpdateReload offers a reload on activation and at the
 * start of the edit, cancel and detail-toggle handlers. Each Edit button's text holds its own
 * edit-or-decide state, and deciding saves the values and then reads them back. Monitor results
 * reach the UI through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Dialog;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS01050.Data;
using CalvaVik.SetupSystem.SS06100;
using ResourcesS01050 = CalvaVik.SetupSystem.SS01050.Properties.Resources;
using ResourcesOPMAN = CalvaVik.SetupSystem.SS00510.Properties.Resources_OperatingManual;
using DSAddrInfo = CalvaVik.SetupSystem.SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressRow;
using AddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;
using ParamMonitor = CalvaVik.SetupSystem.SS00100.Utils.ParameterValueMonitor<CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo, decimal>;
using ExternalResources = CalvaVik.SetupSystem.SS00004.ExternalResourceManager;

#pragma warning disable 169 // field is never used

namespace CalvaVik.SetupSystem.SS01050
{
    // ReSharper disable once InconsistentNaming
    public partial class TuningExecExternal : FrmSS00101
    {
        /// <summary>
        /// Message IDs that MessageManager resolves to text. They are protected so that derived
        /// forms show the same messages.
        /// </summary>
        protected const string MsgID_ConfirmExecute = "MSG_C060";
        protected const string MsgID_ConfirmExit = "MSG_C069";
        protected const string MsgID_ErrorIllegalDatabaseContent = "MSG_E020";
        protected const string MsgID_WarningCantExec = "MSG_W062";
        protected const string MsgID_WarningCantExecAlarm = "MSG_W064";
        protected const string MsgID_WarningCantExecNotReady = "MSG_W060";
        protected const string MsgID_WarningCantExecNotSupport = "MSG_W061";
        protected const string MsgID_WarningInvalidValue = "MSG_W310";
        protected const string MsgID_ConfirmReloadAmpMemory = "MSG_C121";
        // TableAppDivision code for related parameter
        private const string DBAppDivTuneCond = "301";
        /// <summary>
        /// Rows under this division give the status check (000), the basic parameters (010,
        /// 020-023), the monitor/setting pairs (040-079) and the detail definitions (080/081 plus
        /// their code blocks). DBAppDivTuneCond is used only for the mode rows 052 and 053.
        /// </summary>
        private const string DBAppDivTuneExec = "302";

        // Amplifier status code for operation execution
        private const string AmpStatus_Executable = "01";

        // Monitor parameter update interval[ms]
        private const int ParamMonitorInterval = 1000;

        // Form size value[point]
        private const int Default_DetailHeight = 200;
        /// <summary>
        /// Lower limit that updateFormSize applies when the detail area is expanded. A saved
        /// detailAreaHeight of 20 becomes 50, so expanding never leaves an almost empty area.
        /// Default_DetailHeight (200) sets only the height on first load.
        /// </summary>
        private const int Minimum_DetailHeight = 50;

        // Control size value[pixel]
        private const int DetailParamUnitWidth = 120;
        /// <summary>
        /// Subtracted in updateTabParamEditMode when sizing the Manual setting group. For example,
        /// a parameter group 300 high, a monitor group 250 high and a control panel 40 high give a
        /// maximum of 300 - (40 + 18) = 242.
        /// </summary>
        private const int SettingGroupBorderHeight = 18;

        // Message ID
        private const string SetModeConfirmMessageID = "EXT_SS01050_ID0001";

        /// <summary>
        /// These numbers are cast directly from and to the amplifier value behind tuneModeInfo. A
        /// value read from the amplifier that matches no member still gets cast and matches no case
        /// in initTuneMode, so the tab stays where initForm put it.
        /// </summary>
        protected enum TuneMode
        {
            Auto = 0,
            /// <summary>
            /// Written by dBasicTuningModeTab_SelectedIndexChanged when the user accepts the Auto
            /// tab. Auto (0) is used only as the default when the mode can't be read, and as the
            /// forced value when no setting rows exist.
            /// </summary>
            Auto_JRAT = 1,
            Manual = 2
        }

        // AmpExclusiveKBN enumerator.
        public override FORM_TYPE ExclusiveForms { get { return FORM_TYPE.TestOperation | FORM_TYPE.Autotuning | FORM_TYPE.Tuning | FORM_TYPE.SystemAnalysis
            | FORM_TYPE.OperationTrace | FORM_TYPE.OperationScroll | FORM_TYPE.MotorAutoSetting | FORM_TYPE.BackupRecover
            | FORM_TYPE.ListParameter | FORM_TYPE.FuncParameter | FORM_TYPE.ParamCompare | FORM_TYPE.ServoTuning | FORM_TYPE.ParamInit; } }

        /// <summary>
        /// initForm sets this to true. While it is true, PrepareLoad asks a Yes/No question before
        /// anything is read from the amplifier; a caller can clear it after construction to skip
        /// the question.
        /// </summary>
        public bool StartupConfirm { get; set; }

        /// <summary>
        /// Starts as the caption applied by InitializeComponent (see initForm). It fills the
        /// startup confirmation, the exit confirmation and the generic failure message.
        /// </summary>
        public string FunctionName { get; protected set; }

        /// <summary>
        /// Raised by LaunchModalFunction. The subscriber decides whether the child form is opened
        /// and reports this through ChildFormOpenArgs.Launched.
        /// </summary>
        public event EventHandler<ChildFormOpenArgs> RequireModelessLaunch;

        /// <summary>
        /// Kept in fields because the detail area's expanded or collapsed state is read back by
        /// comparing the reference dOptDetailToggle.Image with ToCollapseImage. The designer's
        /// Icon_Plus image is replaced in loadForm so that this comparison works from the start.
        /// </summary>
        private readonly Image ToCollapseImage = ResourcesS01050.Icon_Minus;
        private readonly Image ToExpandImage = ResourcesS01050.Icon_Plus;
        /// <summary>
        /// The Edit buttons' Text doubles as their state. The handlers compare it with
        /// ToDecisionText to know whether the controls are currently being edited.
        /// </summary>
        private readonly String ToEditText = ResourcesS01050.ButtonLabel_ToEdit;
        private readonly String ToDecisionText = ResourcesS01050.ButtonLabel_ToDecide;

        /// <summary>
        /// Form size with the detail area collapsed: the window border plus dOptionPanel's right
        /// and bottom edges. updateCompactSize also makes it the MinimumSize.
        /// </summary>
        private Size compactSize;
        /// <summary>
        /// Client height below dOptionPanel, saved when the area collapses or when the tab changes
        /// while it is expanded. updateFormSize restores it on the next expansion.
        /// </summary>
        private int detailAreaHeight;
        /// <summary>
        /// Re-entry guard for ConfirmAmpMemoryUpdateReload. While its question is open or a reload
        /// is running, a nested call (for example from OnActivated when the form gets focus back)
        /// returns false at once.
        /// </summary>
        private bool checkingExternalUpdate;
        /// <summary>
        /// Set by CommunicationManager_MemoryWritten for writes to this axis made outside
        /// MemoryWriteSilenser. It is cleared as soon as the reload question is shown.
        /// </summary>
        private bool ampExtUpdated;
        /// <summary>
        /// Set by DecisionClose in OnFormClosed. Queued monitor callbacks and reload checks test it
        /// so they stop touching the form once it is closed.
        /// </summary>
        private bool isClosed;
        /// <summary>
        /// Set by FatalClose so that OnFormClosing skips the exit confirmation. It is volatile so
        /// that reads through IsFatalClosing see the latest value without a lock.
        /// </summary>
        private volatile bool fatalClosing;
        /// <summary>
        /// Text shown in an error box after the form has closed, when FatalClose supplied one.
        /// </summary>
        private string fatalMessage;

        /// <summary>
        /// Address of the tuning mode parameter. initTuneMode reads it and saveTuneMode writes it.
        /// </summary>
        private AddrInfo tuneModeInfo;
        private TuneMode tuneMode;
        /// <summary>
        /// Selects feed-forward row 022 instead of 021, turns on the KP rows 023 and 010, and
        /// selects detail definition 081 with base code 200 instead of 080 with base code 100.
        /// </summary>
        private bool mechCtrlTrackingMode;

        private AddrInfo rigidityAddrInfo;
        private AddrInfo feedForwardAddrInfo;
        /// <summary>
        /// Null when the KP row is not used. The load, save, enable and error-check code all test
        /// this field before touching the KP controls.
        /// </summary>
        private AddrInfo kpAddrInfo;
        /// <summary>
        /// Assigned only in tracking mode and added to dParamMonitor. dParamMonitor_ReceiveValue
        /// routes its values to the recommended KP label instead of the monitor group.
        /// </summary>
        private AddrInfo recommendKpAddrInfo;
        /// <summary>
        /// Created in initDetailTuningParam. It supplies the choice lists for table-type detail
        /// items, both when they are created and on every reload.
        /// </summary>
        private DSTableItemManager tableItemMngr;
        /// <summary>
        /// Maps a monitor row to its setting row, only where both rows of a pair exist.
        /// expansionBasicTuneSettingGroups uses it to copy monitor values into the settings.
        /// </summary>
        private Dictionary<AddrInfo, AddrInfo> cnvMonSetInfos;

        /// <summary>
        /// Only lays out the controls and wires handlers. Nothing reads the amplifier until
        /// PrepareLoad runs onPrepareLoad.
        /// </summary>
        public TuningExecExternal()
        {
            InitializeComponent();
            initForm();
        }

        ///////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Exclusive start judgment
        /// </summary>
        /// <param name="axisMngr">axis manager object</param>
        /// <param name="errMsg">error message</param>
        /// <returns>Error free is true</returns>
        public static Boolean IsAmpStatusExecutable(AxisManager axisMngr, out String errMsg)
        {
            //Amplifier status confirmation: Application address information setup code (302, 000)
            var setupRow = axisMngr.TBL500SetupApplicationAddress;

            // Row 000 gives the address of the status parameter and, in MasterCode, the table ID
            // used to find a display name when the status is not executable.
            var addrRow = setupRow.SelectRow(DBAppDivTuneExec, "000");
            // A missing row or a missing MasterCode counts as a database error, not as a
            // non-executable status.
            if (addrRow == null || addrRow.IsMasterCodeNull())
            {
                errMsg = MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent);
                return false;
            }

            // AxisNo is hexadecimal text; for example "0A" parses to axis 10.
            var axisNo = Byte.Parse(axisMngr.AxisNo, System.Globalization.NumberStyles.HexNumber);
            var curStatusCode = AxisUtils.ReadParameter(axisNo, addrRow);

            // Only the code "01" lets the operation start. Any other code goes on to the name
            // lookup below.
            if (AmpStatus_Executable == curStatusCode)
            {
                errMsg = null;
                return true;
            }
            else
            {
                //Error display after searching for amplifier status code name
                var tableID = short.Parse(addrRow.MasterCode);
                // AmpId is split into a four-character main ID and the rest as sub ID, so
                // Substring requires at least four characters.
                var ampID = axisMngr.AmpId.Substring(0, 4);
                var ampSubID = axisMngr.AmpId.Substring(4);

                var amp = new DSAmpInfo();
                // Loads the table item rows for this amplifier whose value matches the current
                // status code.
                amp.LoadTBL_121_AmpTableItemValue(ampID, ampSubID, tableID, curStatusCode);

                // When no name is found, a generic resource message is returned. Otherwise the
                // first row's name text becomes errMsg, and the result is false in both cases.
                if (0 >= amp.EXT_TBL_121_AmpTableItemValue.Count)
                {
                    errMsg = ResourcesS01050.Msg_ErrCantExecAmpStatus;
                    return false;
                }

                errMsg = amp.EXT_TBL_121_AmpTableItemValue[0].TableValueNameString;
                return false;
            }
        }

        /// <summary>
        /// Start judgment of the child form. Exclusive control at change of Axis
        /// </summary>
        /// <param name="openingForm">child form object</param>
        /// <returns>If TRUE is opened, it becomes all exclusion</returns>
        public override Boolean IsNewFormOpen(FrmSS00101 openingForm)
        {
            // Blocks only a form that opens for an amplifier on the same axis and whose exclusive
            // set includes ServoTuning. Every other form may open.
            if (openingForm.OpenKBN == OPEN_KBN.AMP
            && null != openingForm.Axis
            && openingForm.Axis.AxisNo == Axis.AxisNo
            && 0 != (openingForm.ExclusiveForms & FORM_TYPE.ServoTuning))
            {
                // Opening another instance of this same type is refused without a message. A
                // different type gets the exclusive-operation message.
                if (!GetType().Equals(openingForm.GetType()))
                {
                    ShowExclusiveMessage();
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Initial process before displaying the form
        /// </summary>
        /// <returns>This result is true</returns>
        public override Boolean PrepareLoad()
        {
            //Operation confirmation
            if (StartupConfirm)
            {
                // Fills the confirmation text with FunctionName.
                var confirmMsg = String.Format(ResourcesS01050.Msg_ConfirmExecute,
                    FunctionName);
                var confirmResult = MessageBox.Show(confirmMsg, Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any answer other than Yes stops the load before any amplifier access.
                if (DialogResult.Yes != confirmResult)
                {
                    return false;
                }
            }

            // ret becomes true only when onPrepareLoad returns normally. Any exception is reported
            // here, and returning false stops the form from opening.
            var ret = false;
            try
            {
                onPrepareLoad();
                ret = true;
            }
            catch (SetupApplicationException ex)
            {
                // A Warning error level maps to a warning dialog; every other level maps to an
                // error dialog.
                var msgType = SetupApplicationException.ErrorLevel.Warning == ex.ErrorType
                    ? MessageManager.MessageType.Warning : MessageManager.MessageType.Error;
                MessageManager.Show(ex.Message, Text, msgType);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                // Unexpected exceptions are logged and shown only as the generic "can't execute"
                // message naming FunctionName.
                MessageManager.Show(MsgID_WarningCantExec, Text, FunctionName);
            }
            return ret;
        }

        /// <summary>
        /// Read by the UI callbacks and the reload check so that they do nothing after
        /// OnFormClosed.
        /// </summary>
        protected bool IsClosed { get { return isClosed; } }

        protected bool IsFatalClosing { get { return fatalClosing; } }

        protected string FatalMessage { get { return fatalMessage; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer there is no axis or communication manager, so subscribing and
            // monitoring are skipped.
            if (DesignMode)
            {
                return;
            }

            // Both handlers are detached in disposeResources, which runs from OnFormClosed and
            // from Dispose.
            Axis.ConnectStateChanged += axis_ConnectStateChanged;
            ApplicationSettingsManager.Instance
                .CommunicationManager.MemoryWritten += CommunicationManager_MemoryWritten;

            // In Manual mode the monitor group is hidden, so polling waits until
            // dBasicTuningModeTab_SelectedIndexChanged starts it on a switch to Auto.
            if (TuneMode.Manual != tuneMode)
            {
                dParamMonitor.Start();
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // Every time the form gets focus back, pending external writes lead to the reload
            // question.
            ConfirmAmpMemoryUpdateReload();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // FatalClose must not be blocked by a confirmation, so closing is forced.
            if (IsFatalClosing)
            {
                e.Cancel = false;
                return;
            }

            // Without a connection there is nothing left to protect, so the form closes without
            // asking.
            if (!Axis.IsConnected)
            {
                return;
            }

            var ret = MessageManager.Show(this, MsgID_ConfirmExit, Text, FunctionName);
            // Any answer other than OK keeps the form open.
            e.Cancel = (DialogResult.OK != ret); // End conditions
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Marks the form closed before the message box below, because that box processes
            // messages and could run queued monitor callbacks.
            DecisionClose();
            disposeResources();

            // The fatal message is shown only after the form has closed, so the user sees it
            // without the broken form behind it.
            if (null != FatalMessage)
            {
                MessageBox.Show(FatalMessage, Text, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Initial process before displaying the form
        /// </summary>
        protected virtual void onPrepareLoad()
        {
            // A failed password check throws a Warning-level exception, which PrepareLoad shows as
            // a warning and which stops the form from opening.
            var checkPass = Axis.PasswordCheck(this);
            if (!checkPass)
            {
                throw new SetupApplicationException(ResourcesS01050.Msg_ErrCantExecProtect,
                    SetupApplicationException.ErrorLevel.Warning);
            }

            // Order matters. initMechCtrlMode must come before initBasicTuningParam and
            // initDetailTuningParam because both branch on mechCtrlTrackingMode.
            // initParamMonitorSetting may force tuneMode back to Auto. loadForm comes last because
            // it measures the controls created above.
            initTuneMode();
            initMechCtrlMode();
            initBasicTuningParam();
            initParamMonitorSetting();
            initDetailTuningParam();
            loadForm();
        }

        /// <summary>
        /// Reloads the basic and detail values only; the monitor and setting groups are not read
        /// again here. ConfirmAmpMemoryUpdateReload calls it after the user agrees.
        /// </summary>
        protected virtual void onReloadParameter()
        {
            loadBasicTuneParameter();
            loadDetailTuneParameter();
        }

        protected void DecisionClose()
        {
            isClosed = true;
        }

        /// <summary>
        /// Sets both flags before Close so that OnFormClosing skips the confirmation and
        /// OnFormClosed shows the message. It must run on the UI thread; AbortForm takes care of
        /// that for other threads.
        /// </summary>
        protected void FatalClose(string errMsg)
        {
            fatalClosing = true;
            fatalMessage = errMsg;
            Close();
        }

        /// <summary>
        /// Queues action on the UI thread with BeginInvoke, so the caller does not wait. Nothing is
        /// queued when the window handle is missing or the form is closed.
        /// </summary>
        protected void AsyncUIMethodInvoke(MethodInvoker action)
        {
            MethodInvoker monitorEventHandler = null;

            if (!IsHandleCreated || IsClosed)
            {
                return;
            }

            try
            {
                if (null == monitorEventHandler)
                {
                    monitorEventHandler = () => { action.Invoke(); };
                }

                // The action runs later and may find the form already closed, so the action must
                // check IsClosed itself, as dParamMonitor_ReceiveValue does. Exceptions from
                // BeginInvoke, such as a handle destroyed after the check, are only logged at
                // debug level.
                BeginInvoke(monitorEventHandler);
            }
            catch (Exception ex)
            {
                LogManager.WriteDebugLog(ex);
            }
        }

        /// <summary>
        /// Returns true only when a subscriber to RequireModelessLaunch sets Launched. With no
        /// subscriber, funcForm is never shown and false is returned.
        /// </summary>
        protected bool LaunchModalFunction(FrmSS00101 funcForm)
        {
            var ret = false;

            if (null != RequireModelessLaunch)
            {
                var openArgs = new ChildFormOpenArgs(funcForm);
                // The handler runs synchronously, so openArgs.Launched is already final when it is
                // read.
                RequireModelessLaunch(this, openArgs);
                ret = openArgs.Launched;
            }

            return ret;
        }

        protected void ShowParamHelp(AddrInfo addrInfo)
        {
            using (var helpForm = new ParamHelpForm())
            {
                // Assumes the amplifier table has at least one row; index 0 supplies the pattern
                // code.
                helpForm.PatternCode = Axis.TBL010Amp[0].PatternCode;
                helpForm.AmpID = Axis.AmpId;
                helpForm.AmpModel = Axis.AmpModel;
                helpForm.MotorModel = Axis.MotorModel;
                helpForm.ParameterHelpInfo = new ApplicationAddressInfoManager.AppAddrHelpItem(addrInfo);
                // The parameter address is shown only at the maintenance operation level.
                helpForm.ShowAddress = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
                helpForm.ShowStandardValue = true;
                helpForm.ShowRange = true;
                helpForm.StartPosition = FormStartPosition.CenterParent;
                // Modal. The using block disposes the help form once the user closes it.
                helpForm.ShowDialog(this);
            }
        }

        protected void ShowErrorMessage(Exception ex)
        {
            // SetupApplicationException carries text meant for the user, so it is shown as a plain
            // warning and logged only at debug level. Other exceptions go through MessageManager.
            if (ex is SetupApplicationException)
            {
                LogManager.WriteDebugLog(ex);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            else
            {
                MessageManager.Show(ex, Text);
            }
        }

        /// <summary>
        /// Returns true only when an external write was pending and the user chose Yes, even if the
        /// reload then failed. Callers return early on true so that a click does not save or cancel
        /// over values the user just chose to reload.
        /// </summary>
        protected bool ConfirmAmpMemoryUpdateReload()
        {
            var updated = false;

            // Re-entry while a question is open, or a check after closing, returns false and lets
            // the caller go on.
            if (checkingExternalUpdate || IsClosed)
            {
                return updated;
            }

            try
            {
                checkingExternalUpdate = true;

                if (ampExtUpdated)
                {
                    // Cleared before asking, so answering No discards the notice until the next
                    // external write.
                    ampExtUpdated = false;

                    var reloadMsg = MessageManager.GetMessage(MsgID_ConfirmReloadAmpMemory);
                    var result = MessageBox.Show(this, reloadMsg, Text,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    // Only Yes has a case. Any other answer leaves updated false, and the caller
                    // goes on with the values shown now.
                    switch (result)
                    {
                        case DialogResult.Yes:
                            try
                            {
                                using (new CursorChanger(this, Cursors.WaitCursor))
                                {
                                    // Reload errors are shown to the user and not passed on, so
                                    // the caller still sees true.
                                    onReloadParameter();
                                }
                            }
                            catch (Exception ex)
                            {
                                ShowErrorMessage(ex);
                            }
                            updated = true;
                            break;
                    }
                }
            }
            finally
            {
                // Releases the guard even when showing the question or reloading throws.
                checkingExternalUpdate = false;
            }

            return updated;
        }

        /// <summary>
        /// May be called from any thread. Off the UI thread, FatalClose is posted with BeginInvoke
        /// and this method returns at once; on the UI thread the form closes directly.
        /// </summary>
        protected void AbortForm(string message)
        {
            MethodInvoker callback = null;

            if (InvokeRequired)
            {
                try
                {
                    if (null == callback)
                    {
                        callback = () => { FatalClose(message); };
                    }

                    BeginInvoke(callback);
                }
                catch (Exception ex)
                {
                    // If the handle is already gone, BeginInvoke throws; the abort is then only
                    // logged, because the form is closing or closed anyway.
                    LogManager.WriteDebugLog(ex);
                }
                return;
            }

            FatalClose(message);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Also detaches the event handlers here, in case Dispose runs without
                // OnFormClosed.
                disposeResources();
                // components owns dToolTip and dParamMonitor, which the designer created with this
                // container, so disposing it releases both.
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// initialization when starting programm
        /// </summary>
        private void initForm()
        {
            // Text already holds the caption applied by InitializeComponent from resources.
            FunctionName = Text;
            StartupConfirm = true;

            // The range column is hidden in both basic groups. The detail groups do the same in
            // their own InitEditItem handler.
            dBasTuneMonitorGroup.InitEditItem += (s, a) =>
            {
                a.EditItem.RangeVisible = false;
            };
            dBasTuneSettingGroup.InitEditItem += (s, a) =>
            {
                a.EditItem.RangeVisible = false;
            };

            dTopMenu_HelpManual.Click += dTopMenu_HelpManual_Click;
            dBasTuneParam_Edit.Click += dBasTuneParam_Edit_Click;
            dBasTuneParam_Cancel.Click += dBasTuneParam_Cancel_Click;
            dBasTuneParamManual_Edit.Click += dBasTuneParamManual_Edit_Click;
            dBasTuneParamManual_Cancel.Click += dBasTuneParamManual_Cancel_Click;
            // Selecting shows the confirmation and can cancel the switch. SelectedIndexChanged
            // then writes the new mode once the switch has been accepted.
            dBasicTuningModeTab.Selecting += dBasicTuningModeTab_Selecting;
            dBasicTuningModeTab.SelectedIndexChanged += dBasicTuningModeTab_SelectedIndexChanged;
            dOptDetailToggle.Click += dOptDetailToggle_Click;
            dOptDetailCaption.MouseDoubleClick += dOptDetailCaption_MouseDoubleClick;
            dOptLaunchTrace.Click += dOptLaunchTrace_Click;

            // Starts on the Auto page layout: parameter controls and monitor group shown, Manual
            // settings panel hidden. initTuneMode and initParamMonitorSetting may change this
            // later.
            dBasicTuningModeTab.SelectedTab = dBasicTuningModeAuto;
            dBasTuneParamCtrlPanel.Visible = true;
            dBasTuneMonitorGroup.Visible = true;
            dBasTuneSettingPanel.Visible = false;
        }

        private void loadForm()
        {
            // 編集モード表示幅の調整
            updateTabParamEditMode(dBasicTuningModeTab.SelectedTab);
            // Forces layout so that the sizes measured below reflect the visibility just set.
            this.PerformLayoutDescendant();

            updateCompactSize();
            // Adds the initial detail height, e.g. 200, to the compact height before collapsing.
            Height = compactSize.Height + Default_DetailHeight;
            // Collapsing first stores ClientSize.Height - dOptionPanel.Bottom, about the 200 just
            // added, as detailAreaHeight, so the first expansion restores that height.
            updateDetailParamVisible(false);
            // Both basic edit areas start read-only, with their buttons showing the edit caption.
            updateBasicParamEdit(false);
            updateManualParamEdit(false);
            // Clicks on passive areas of the detail panel validate the current input and then move
            // focus to the panel.
            setClickFocusing(dDetailTuningPanel, null);
        }

        /// <summary>
        /// Limits come from the address row's LimitUpper and LimitLower, parsed by its data type.
        /// The number box and the slider get the same range.
        /// </summary>
        private void initBarNumericCtrl(AddrInfo addrInfo,
            NumericUpDown numCtrl, GradientSlideBar barCtrl, LinkLabel captionCtrl)
        {
            // 設定値範囲（上下限値）の取得
            var maxValue = AxisUtils.ParseNumericDataTypeValue(
                addrInfo.Row.LimitUpper, addrInfo.Row);
            var minValue = AxisUtils.ParseNumericDataTypeValue(
                addrInfo.Row.LimitLower, addrInfo.Row);

            numCtrl.Maximum = maxValue;
            numCtrl.Minimum = minValue;

            // DecimalPlaces comes from the address info, so the box shows as many digits as the
            // parameter defines.
            numCtrl.DecimalPlaces = (int)addrInfo.DecimalPlaces;
            // The two ValueChanged handlers keep the box and the slider in step. NumericUpDown
            // raises ValueChanged only when the value actually changes, which ends the echo from
            // the slider.
            numCtrl.ValueChanged += (s, a) =>
                {
                    barCtrl.Value = numCtrl.Value;
                };

            barCtrl.MaxValue = maxValue;
            barCtrl.MinValue = minValue;
            barCtrl.ValueChanged += (s, a) =>
                {
                    numCtrl.Value = barCtrl.Value;
                };

            // 有効桁数・単位値の設定
            captionCtrl.Text = addrInfo.ParameterName;
            // The captured addrInfo makes each caption link open help for its own parameter.
            captionCtrl.LinkClicked += (s, a) =>
                {
                    ShowParamHelp(addrInfo);
                };
        }

        /// <summary>
        /// Read automatic adjustment mode
        /// and change tabPage
        /// </summary>
        private void initTuneMode()
        {
            var setupRow = Axis.TBL500SetupApplicationAddress;

            // パラメータアドレスリストの読込
            var tuneModeRow = setupRow.SelectRow(DBAppDivTuneCond, "052");
            // A missing mode row is a database error and stops PrepareLoad.
            if (null == tuneModeRow)
            {
                var msg = MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent);
                throw new SetupApplicationException(msg);
            }

            tuneModeInfo = new AddrInfo(tuneModeRow);

            // 調整モード
            tuneMode = TuneMode.Auto;
            // A null read keeps Auto.
            var data = AxisUtils.ReadParameterValue(AxisNo, tuneModeInfo);

            if (null != data)
            {
                // The value is cast through int; for example 2 becomes Manual and selects the
                // Manual tab below.
                tuneMode = (TuneMode)(int)data.Value;
            }

            // 現在モードによって表示画面を切り替える
            switch (tuneMode)
            {
                case TuneMode.Auto:
                case TuneMode.Auto_JRAT:
                    dBasicTuningModeTab.SelectedTab = dBasicTuningModeAuto;
                    break;
                case TuneMode.Manual:
                    dBasicTuningModeTab.SelectedTab = dBasicTuningModeManual;
                    break;
            }
        }

        private void initMechCtrlMode()
        {
            var setupRow = Axis.TBL500SetupApplicationAddress;

            // 調整モードアドレス情報を取得
            var mechCtrlModeRow = setupRow.SelectRow(DBAppDivTuneCond, "053");
            // Row 053 is required even though a null read of its value is allowed.
            if (null == mechCtrlModeRow)
            {
                var msg = MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent);
                throw new SetupApplicationException(msg);
            }

            // メカコン機能
            mechCtrlTrackingMode = false;
            var data = AxisUtils.ReadParameterValue(AxisNo, mechCtrlModeRow);
            if (null != data)
            {
                // The raw value is narrowed to byte, and TuningCommonInfo decides whether it means
                // tracking. A null read leaves tracking off.
                var mechCtrlMode = (byte)data.Value;
                mechCtrlTrackingMode = TuningCommonInfo.IsMechControlTracking(mechCtrlMode);
            }
        }

        private void initBasicTuningParam()
        {
            var setupRow = Axis.TBL500SetupApplicationAddress;

            // パラメータアドレス情報の取得
            var rigidityRow = setupRow.SelectRow(DBAppDivTuneExec, "020");
            // In tracking mode the feed-forward value comes from row 022 instead of 021.
            var feedForwardRow = mechCtrlTrackingMode
                ? setupRow.SelectRow(DBAppDivTuneExec, "022")
                : setupRow.SelectRow(DBAppDivTuneExec, "021");

            // Both rows are required; a missing one stops PrepareLoad with a database error.
            if (null == rigidityRow || null == feedForwardRow)
            {
                var msg = MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent);
                throw new SetupApplicationException(msg);
            }

            rigidityAddrInfo = new AddrInfo(rigidityRow);
            feedForwardAddrInfo = new AddrInfo(feedForwardRow);

            initBarNumericCtrl(rigidityAddrInfo, dBasTuneParam_RigidityValue,
                dBasTuneParam_RigidityValueBar, dBasTuneParam_RigidityCaption);
            initBarNumericCtrl(feedForwardAddrInfo, dBasTuneParam_VFFValue,
                dBasTuneParam_VFFValueBar, dBasTuneParam_VFFCaption);

            // KP推奨値モニタの設定
            kpAddrInfo = null;

            // KP and recommended KP exist only in tracking mode, and both rows are then required.
            if (mechCtrlTrackingMode)
            {
                var kpRow = setupRow.SelectRow(DBAppDivTuneExec, "023");
                var recommendKpRow = setupRow.SelectRow(DBAppDivTuneExec, "010");

                if (null == kpRow || null == recommendKpRow)
                {
                    var msg = MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent);
                    throw new SetupApplicationException(msg);
                }

                kpAddrInfo = new AddrInfo(kpRow);
                recommendKpAddrInfo = new AddrInfo(recommendKpRow);
                initBarNumericCtrl(kpAddrInfo, dBasTuneParam_KPValue,
                    dBasTuneParam_KPValueBar, dBasTuneParam_KPCaption);
                // Recommended KP is polled together with the monitor rows added later in
                // initParamMonitorSetting.
                dParamMonitor.Add(recommendKpAddrInfo);
            }
            // The KP panel is shown only when KP is in use.
            dBasTuneParam2Panel.Visible = (null != kpAddrInfo);

            // A failed read throws an IOException, which PrepareLoad reports as the generic "can't
            // execute" message.
            loadBasicTuneParameter();
        }

        private void initParamMonitorSetting()
        {
            // Twenty rows of codes. The first ten pair a monitor code (040-049) with a setting
            // code (060-069); the last ten (070-079) are settings without a monitor partner.
            var cnvMonSetKeys = new[,]
            {
                {"040", "060"}, {"041", "061"}, {"042", "062"}, {"043", "063"},
                {"044", "064"}, {"045", "065"}, {"046", "066"}, {"047", "067"},
                {"048", "068"}, {"049", "069"}, {null ,"070"}, {null ,"071"},
                {null ,"072"}, {null ,"073"}, {null ,"074"}, {null ,"075"},
                {null ,"076"}, {null ,"077"}, {null ,"078"}, {null ,"079"},
            };

            var monitorInfos = new List<AddrInfo>();
            var settingInfos = new List<AddrInfo>();
            var mapCnvRowInfo = cnvMonSetInfos = new Dictionary<AddrInfo, AddrInfo>();

            var appAddrTable = Axis.TBL500SetupApplicationAddress;
            var settingCount = 0;

            // Rows missing from the database are skipped silently. For example, without "045" the
            // row "065" is still a setting but gets no pair.
            for (var i = 0; i < cnvMonSetKeys.GetLength(0); i++ )
            {
                var monRow = (AddrInfo)null;
                var setRow = (AddrInfo)null;

                if (null != cnvMonSetKeys[i, 0])
                {
                    var row = appAddrTable.SelectRow(DBAppDivTuneExec, cnvMonSetKeys[i, 0]);
                    if (null != row)
                    {
                        monRow = new AddrInfo(row);
                        monitorInfos.Add(monRow);
                    }
                }

                if (null != cnvMonSetKeys[i, 1])
                {
                    var row = appAddrTable.SelectRow(DBAppDivTuneExec, cnvMonSetKeys[i, 1]);
                    if (null != row)
                    {
                        setRow = new AddrInfo(row);
                        settingInfos.Add(setRow);
                        settingCount++;
                    }
                }

                // Only rows where both codes exist go into cnvMonSetInfos, e.g. "040" with "060".
                if (null != monRow && null != setRow)
                {
                    mapCnvRowInfo.Add(monRow, setRow);
                }
            }

            // AxisNo and Interval are set here, after initBasicTuningParam may already have added
            // recommended KP.
            dParamMonitor.AxisNo = AxisNo;
            dParamMonitor.Interval = ParamMonitorInterval;
            monitorInfos.ForEach(info =>
                {
                    dParamMonitor.Add(info);
                });
            dParamMonitor.ReceiveValue += dParamMonitor_ReceiveValue;

            dBasTuneMonitorGroup.InfoVisible = false;
            dBasTuneMonitorGroup.InfoEnable = false;
            dBasTuneSettingGroup.InfoVisible = false;
            dBasTuneSettingGroup.InfoEnable = false;

            // EditParams sets which items each group shows and the keys used by SetValue and
            // GetValue.
            dBasTuneMonitorGroup.EditParams = monitorInfos.ToArray();
            dBasTuneSettingGroup.EditParams = settingInfos.ToArray();

            // With no setting rows, Manual mode has nothing to edit. tuneMode is forced to Auto in
            // memory only and the tab is hidden, so OnLoad will start polling.
            if (0 == settingCount)
            {
                tuneMode = TuneMode.Auto;
                dBasicTuningModeTab.SelectedTab = dBasicTuningModeAuto;
                dBasicTuningModeTab.Visible = false;
                loadBasicTuneMonitorGroup();
            }
            else
            {
                dBasicTuningModeTab.Visible = true;
                loadBasicTuneMonitorGroup();
                loadBasicTuneSettingGroup();
            }
        }

        private void initDetailTuningParam()
        {
            var appAddrTable = Axis.TBL500SetupApplicationAddress;

            // 調整パラメータ設定グループのアドレスコード情報を取得
            var defCode = mechCtrlTrackingMode
                ? new {DefTable = "081", BaseCode = 200}
                : new {DefTable = "080", BaseCode = 100};
            // The definition row's Value holds the table ID of the detail groups.
            var defRow = appAddrTable.SelectRow(DBAppDivTuneExec, defCode.DefTable);

            // A missing row or a null Value stops PrepareLoad with a database error.
            if (null == defRow || defRow.IsValueNull())
            {
                var msg = MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent);
                throw new SetupApplicationException(msg);
            }

            // テーブル項目の取得
            var pattCode = Axis.TBL010Amp[0].PatternCode;
            var ampMainID = Axis.TBL010Amp[0].AmpMainID;
            // The Value text must parse as a 16-bit integer.
            var tableID = (short)Int16.Parse(defRow.Value);
            // Returns group number to group name, sorted by number, or null when the table has no
            // entry.
            var items = loadDBTableItems(pattCode, ampMainID, tableID);

            if (null == items || 0 >= items.Count)
            {
                var msg = MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent);
                throw new SetupApplicationException(msg);
            }

            // Note: for compali.
            tableItemMngr = new DSTableItemManager(
                pattCode, Axis.AmpId, ApplicationSettingsManager.Instance.DbLanguageCode);

            // グループごとに設定項目を生成
            foreach (var keyValue in items)
            {
                var groupNo = keyValue.Key;
                var groupName = keyValue.Value;

                // Group numbers of 5 or more are skipped, so at most five groups (0-4) appear.
                if (0 > groupNo || 5 <= groupNo)
                {
                    continue;
                }

                // Each group owns ten consecutive codes. Without tracking, group 2 gives 120-129,
                // formatted as "120".."129"; with tracking, group 0 gives 200-209.
                var baseCode = defCode.BaseCode + (10 * groupNo);
                var groupCodes = Enumerable.Range(baseCode, 10);
                var groupInfoRows = groupCodes
                    .Select(code => appAddrTable.SelectRow(DBAppDivTuneExec, code.ToString("D3")))
                    .Where(addrRow => addrRow != null &&
                        // Note: Skip data type "Table", "Bit Table", "Special".
                        addrRow.DataTypeCode != "20" &&
                        addrRow.DataTypeCode != "30" &&
                        addrRow.DataTypeCode != "08");

                // A group with no usable rows gets no control.
                var groupInfos = groupInfoRows.Select(addrRow => new AddrInfo(addrRow)).ToArray();
                if (0 >= groupInfos.Length)
                {
                    continue;
                }

                var editCtrl = new ParameterEditGroup();

                // Note: for compali., special edit item using table item.
                editCtrl.InitEditItem += (s, a) =>
                {
                    // Each detail item hides its range and gets a fixed unit width.
                    a.EditItem.RangeVisible = false;
                    a.EditItem.UnitWidth = DetailParamUnitWidth;

                    var tableCtrl = a.EditItem as TableParameterEdit;

                    if (tableCtrl != null)
                    {
                        var itemTableID = Int16.Parse(a.AddresInfo.Row.MasterCode);
                        // Table-type items get their choice list from tableItemMngr. The callback
                        // lets it read other parameters of this axis when building the list.
                        var tableItems = tableItemMngr.GetContextTableItems(itemTableID, (addr) =>
                            AxisUtils.ReadParameter(AxisNo, addr, 1));

                        tableCtrl.ValueSourceDisplayMember = tableItems.NameColumn.ColumnName;
                        tableCtrl.ValueSourceValueMember = tableItems.ValueColumn.ColumnName;
                        tableCtrl.ValueSource = tableItems;
                        // The unit column is hidden, and its width is given to the value column.
                        tableCtrl.ValueWidth += tableCtrl.UnitWidth;
                        tableCtrl.UnitVisible = false;
                    }
                };

                editCtrl.LinkClicked += detailTuningParams_LinkClicked;
                editCtrl.EditOperate += detailTuningParams_EditOperate;

                editCtrl.GroupTitle = groupName;
                editCtrl.ShowOperate = true;
                editCtrl.LinkEnabled = true;
                editCtrl.EditParams = groupInfos;
                // TabIndex follows the group number.
                editCtrl.TabIndex = groupNo;
                editCtrl.Dock = DockStyle.Top;
                dDetailTuningPanel.Controls.Add(editCtrl);
                // With Dock Top, the control in front docks last. Bringing each new group to the
                // front therefore stacks the groups top to bottom in ascending group number.
                editCtrl.BringToFront();
            }

            // A failed read throws an IOException and stops PrepareLoad.
            loadDetailTuneParameter();
        }

        private void updateTabParamEditMode(TabPage page)
        {
            // 編集モードの表示を切り替える
            if (page == dBasicTuningModeAuto)
            {
                // The Auto page removes the monitor group's size limit.
                dBasTuneMonitorGroup.setMaximumSize(Size.Empty);
                dBasTuneParamGroup.Visible = true;
                dBasTuneMonitorGroup.Visible = true;
                dBasTuneSettingPanel.Visible = false;
            }
            else if (page == dBasicTuningModeManual)
            {
                // The Manual settings get the taller of the two Auto-page groups' heights, minus
                // the button panel and border (see SettingGroupBorderHeight), so the page keeps
                // about the same height.
                var editHeight = (dBasTuneParamGroup.Height > dBasTuneMonitorGroup.Height)
                    ? dBasTuneParamGroup.Height : dBasTuneMonitorGroup.Height;

                editHeight -= dBasTuneParamCtrlPanel.Height + SettingGroupBorderHeight;
                var editSize = new Size(dBasTuneSettingGroup.Width, editHeight);
                dBasTuneSettingGroup.setMaximumSize(editSize);
                dBasTuneSettingPanel.Visible = true;
                dBasTuneParamGroup.Visible = false;
                dBasTuneMonitorGroup.Visible = false;
            }
        }

        private void updateDetailParamVisible(bool visible)
        {
            // 詳細表示部の状態と切り替え用のボタン表示
            if (visible)
            {
                dOptDetailToggle.Image = ToCollapseImage;
            }
            else
            {
                // On collapse, the current detail height is saved before the form shrinks; on
                // expand, the saved value is used as is.
                detailAreaHeight = ClientSize.Height - dOptionPanel.Bottom;
                dOptDetailToggle.Image = ToExpandImage;
            }

            // updateFormSize reads the state from the toggle image, so the image must be set
            // first.
            updateFormSize();
        }

        private void updateBasicParamEdit(bool editState)
        {
            // 調整用パラメータの編集モードを切り替える
            dBasTuneParam_RigidityValue.Enabled = editState;
            dBasTuneParam_RigidityValueBar.Enabled = editState;
            dBasTuneParam_RigidityCaption.Enabled = editState;
            dBasTuneParam_VFFValue.Enabled = editState;
            dBasTuneParam_VFFValueBar.Enabled = editState;
            dBasTuneParam_VFFCaption.Enabled = editState;

            // KP controls are switched only when KP is in use; otherwise they stay hidden with
            // their panel.
            if (null != kpAddrInfo)
            {
                dBasTuneParam_KPValue.Enabled = editState;
                dBasTuneParam_KPValueBar.Enabled = editState;
                dBasTuneParam_KPCaption.Enabled = editState;
            }

            // 決定/編集、取消ボタンの設定
            dBasTuneParam_Edit.Text = editState ? ToDecisionText : ToEditText;
            dBasTuneParam_Cancel.Enabled = editState;
        }

        private void updateManualParamEdit(bool editState)
        {
            // 調整用パラメータの編集モードを切り替える
            dBasTuneSettingGroup.ReadOnly = !editState;

            // 決定/編集、取消ボタンの設定
            dBasTuneParamManual_Edit.Text = editState ? ToDecisionText : ToEditText;
            dBasTuneParamManual_Cancel.Enabled = editState;
        }

        private void updateCompactSize()
        {
            // レイアウトサイズの再計算
            this.PerformLayoutDescendant();

            // タイトルバー・フレームを含むフォームサイズ
            var borderWidth = (Width - ClientSize.Width);
            var borderHeight = (Height - ClientSize.Height);
            compactSize.Width = borderWidth + dOptionPanel.Right;
            compactSize.Height = borderHeight + dOptionPanel.Bottom;

            // この状態を最小サイズとする
            MinimumSize = compactSize;
        }

        private void updateFormSize()
        {
            // Maximum width equals minimum width, so the form can't be resized sideways; the
            // height has no upper limit.
            var maxSize = new Size(MinimumSize.Width, Int32.MaxValue);
            MaximumSize = maxSize;

            // Expanded is recognised by reference equality with ToCollapseImage.
            var detailVisible = (dOptDetailToggle.Image == ToCollapseImage);

            if (detailVisible)
            {
                var height = detailAreaHeight;

                // Applies the 50-point floor to the restored detail height.
                if (Minimum_DetailHeight > height)
                {
                    height = Minimum_DetailHeight;
                }

                Height = compactSize.Height + height;
            }
            else
            {
                // When collapsed, the height is fixed to the compact size, and MaximumSize is set
                // to the current size so that it can't be dragged taller.
                Height = compactSize.Height;
                MaximumSize = Size;
            }
        }

        private void changeViewTabPage(TabPage page)
        {
            // The layout is switched first because the compact size depends on which basic panel
            // is visible.
            updateTabParamEditMode(page);
            var detailVisible = (dOptDetailToggle.Image == ToCollapseImage);

            if (detailVisible)
            {
                //Save temp current area height
                detailAreaHeight = ClientSize.Height - dOptionPanel.Bottom;
            }
            // updateCompactSize changes MinimumSize, and updateFormSize then resets Height from
            // the saved detail height.
            updateCompactSize();
            updateFormSize();
        }

        /// <summary>
        /// Writes the current tuneMode value. A failed write throws an IOException, which the tab
        /// handler does not catch.
        /// </summary>
        private void saveTuneMode()
        {
            using (new MemoryWriteSilenser(this))
            {
                var ret = AxisUtils.WriteParameterValue(AxisNo, tuneModeInfo, (decimal)tuneMode);
                if (!ret)
                {
                    throw new System.IO.IOException("Parameter write error.");
                }
            }
        }

        private void loadBasicTuneParameter()
        {
            // Both values must be readable; a null result is treated as a read failure.
            var rigidityValue = AxisUtils.ReadParameterValue(AxisNo, rigidityAddrInfo);
            var feedForwardValue = AxisUtils.ReadParameterValue(AxisNo, feedForwardAddrInfo);

            if (null == rigidityValue || null == feedForwardValue)
            {
                throw new System.IO.IOException("Parameter read error.");
            }

            // The box and the slider are both set explicitly, without relying on the sync
            // handlers.
            dBasTuneParam_RigidityValue.Value = (Decimal)rigidityValue;
            dBasTuneParam_RigidityValueBar.Value = (Decimal)rigidityValue;
            dBasTuneParam_VFFValue.Value = (Decimal)feedForwardValue;
            dBasTuneParam_VFFValueBar.Value = (Decimal)feedForwardValue;

            if (null != kpAddrInfo)
            {
                var kpValue = AxisUtils.ReadParameterValue(AxisNo, kpAddrInfo);
                var recommendValue = AxisUtils.ReadParameterValue(AxisNo, recommendKpAddrInfo);

                if (null == kpValue || null == recommendValue)
                {
                    throw new System.IO.IOException("Parameter read error.");
                }

                dBasTuneParam_KPValue.Value = (Decimal)kpValue;
                dBasTuneParam_KPValueBar.Value = (Decimal)kpValue;
                // Recommended KP is shown as text formatted for its address;
                // dParamMonitor_ReceiveValue keeps updating it later.
                dBasTuneParam_RecommendKPValue.Text =
                    AxisUtils.ParameterToDispString((Decimal)recommendValue, recommendKpAddrInfo);
            }
        }

        private void saveBasicTuneParameter()
        {
            using (new MemoryWriteSilenser(this))
            {
                // 調整パラメータ
                var rigidityValue = dBasTuneParam_RigidityValue.Value;
                var feedForwardValue = dBasTuneParam_VFFValue.Value;
                // Both writes are attempted before either result is checked.
                var rigidityResult = AxisUtils.WriteParameterValue(AxisNo, rigidityAddrInfo, rigidityValue);
                var feedForwardResult = AxisUtils.WriteParameterValue(AxisNo, feedForwardAddrInfo, feedForwardValue);

                if (!rigidityResult || !feedForwardResult)
                {
                    throw new System.IO.IOException("Parameter write error.");
                }

                // KP is written only in tracking mode; a failure throws after rigidity and
                // feed-forward are already written.
                if (null != kpAddrInfo)
                {
                    var kpValue = dBasTuneParam_KPValue.Value;
                    var kpResult = AxisUtils.WriteParameterValue(AxisNo, kpAddrInfo, kpValue);

                    if (!kpResult)
                    {
                        throw new System.IO.IOException("Parameter write error.");
                    }
                }
            }
        }

        private void loadBasicTuneMonitorGroup()
        {
            var addrInfos = dBasTuneMonitorGroup.EditParams;

            // Unlike the basic parameters, an unreadable item is skipped and keeps its earlier
            // value.
            foreach (var addrInfo in addrInfos)
            {
                var paramValue = AxisUtils.ReadParameterValue(AxisNo, addrInfo);

                if (null != paramValue)
                {
                    dBasTuneMonitorGroup.SetValue(addrInfo, (Decimal)paramValue);
                }
            }
        }

        private void loadBasicTuneSettingGroup()
        {
            var addrInfos = dBasTuneSettingGroup.EditParams;

            foreach (var addrInfo in addrInfos)
            {
                var paramValue = AxisUtils.ReadParameterValue(AxisNo, addrInfo);

                if (null != paramValue)
                {
                    dBasTuneSettingGroup.SetValue(addrInfo, (Decimal)paramValue);
                }
            }
        }

        private void saveBasicTuneSettingGroup()
        {
            using (new MemoryWriteSilenser(this))
            {
                var addrInfos = dBasTuneSettingGroup.EditParams;

                // Stops at the first failed write; items written before it stay written in the
                // amplifier.
                foreach (var addrInfo in addrInfos)
                {
                    var paramValue = dBasTuneSettingGroup.GetValue(addrInfo);
                    var storeResult = AxisUtils.WriteParameterValue(
                        AxisNo, addrInfo, paramValue);

                    if (!storeResult)
                    {
                        throw new System.IO.IOException("Parameter write error.");
                    }
                }
            }
        }

        private void expansionBasicTuneSettingGroups()
        {
            // Copies each monitor value into its paired setting, so Manual mode starts from the
            // values last shown in Auto. Only the UI changes here;
            // dBasicTuningModeTab_SelectedIndexChanged writes them.
            foreach (var relInfo in cnvMonSetInfos)
            {
                var monValue = dBasTuneMonitorGroup.GetValue(relInfo.Key);
                dBasTuneSettingGroup.SetValue(relInfo.Value, monValue);
            }
        }

        private void loadDetailTuneParameter()
        {
            // Only the ParameterEditGroup children that initDetailTuningParam added are visited.
            var ctrlList = dDetailTuningPanel.Controls.OfType<ParameterEditGroup>();

            foreach (var ctrl in ctrlList)
            {
                loadDetailTuneGroupParam(ctrl);
            }
        }

        private void loadDetailTuneGroupParam(ParameterEditGroup grpCtrl)
        {
            var addrInfos = grpCtrl.EditParams;

            foreach (var addrInfo in addrInfos)
            {
                var editCtrl = grpCtrl[addrInfo];

                // 編集用コントロールとパラメータの操作内容
                var numCtrl = editCtrl as NumberParameterEdit;
                if (numCtrl != null)
                {
                    // Numeric items must be readable; a null result stops the load with an
                    // IOException.
                    var paramValue = AxisUtils.ReadParameterValue(AxisNo, addrInfo);

                    if (null == paramValue)
                    {
                        throw new System.IO.IOException("Parameter read error.");
                    }

                    numCtrl.InfoVisible = false;
                    numCtrl.InfoEnabled = false;
                    numCtrl.Value = paramValue.Value;
                }
                else
                {
                    var tableCtrl = editCtrl as TableParameterEdit;

                    if (tableCtrl != null)
                    {
                        var tableID = Int16.Parse(addrInfo.Row.MasterCode);
                        // The choice list is rebuilt before the value is set, because it is read
                        // from the amplifier at that moment.
                        var items = tableItemMngr.GetContextTableItems(tableID,
                            (addr) => AxisUtils.ReadParameter(AxisNo, addr, 1));
                        tableCtrl.ValueSource = items;

                        // Table items take the raw parameter value as text, not a decimal.
                        var paramValue = AxisUtils.ReadParameter(AxisNo, addrInfo);
                        if (null == paramValue)
                        {
                            throw new System.IO.IOException("Parameter read error.");
                        }
                        tableCtrl.Value = paramValue;
                    }
                }
            }
        }

        private void saveDetailTuneParameter()
        {
            var ctrlList = dDetailTuningPanel.Controls.OfType<ParameterEditGroup>();

            foreach (var ctrl in ctrlList)
            {
                saveDetailTuneGroupParam(ctrl);
            }
        }

        private void saveDetailTuneGroupParam(ParameterEditGroup grpCtrl)
        {
            // One silencer covers the whole group, so none of these writes set ampExtUpdated.
            using (new MemoryWriteSilenser(this))
            {
                var addrInfos = grpCtrl.EditParams;

                foreach (var addrInfo in addrInfos)
                {
                    var editCtrl = grpCtrl[addrInfo];

                    // 編集用コントロールとパラメータの操作内容
                    var numCtrl = editCtrl as NumberParameterEdit;
                    if (numCtrl != null)
                    {
                        var paramValue = numCtrl.Value;
                        var writeResult = AxisUtils.WriteParameterValue(
                            AxisNo, addrInfo, paramValue);

                        if (!writeResult)
                        {
                            throw new System.IO.IOException("Parameter write error.");
                        }

                        numCtrl.InfoVisible = false;
                        numCtrl.InfoEnabled = false;
                    }
                    else
                    {
                        var tableCtrl = editCtrl as TableParameterEdit;

                        if (tableCtrl != null)
                        {
                            // Table items write their selected Value as text; a value that isn't a
                            // string reaches the write as null.
                            var writeResult = AxisUtils.WriteParameter(
                                AxisNo, addrInfo, tableCtrl.Value as string);

                            if (!writeResult)
                            {
                                throw new System.IO.IOException("Parameter write error.");
                            }
                        }
                    }
                }
            }
        }

        private void CommunicationManager_MemoryWritten(object sender, CommunicationThreadManager.MemoryWrittenEventArgs e)
        {
            // Only writes to this form's axis are considered.
            if (null != Axis && AxisNo == e.Request.Axis)
            {
                // With the watch filter off, any write to this axis counts. With it on, only
                // writes that touch the axis's NV RAM range count.
                var validChange = !ApplicationSettingsManager.Instance.MemoryWriteWatchFilter ||
                    e.IsAreaWritten(Axis.MemoryNvRamAddress, Axis.MemoryNvRamSize);

                if (validChange)
                {
                    ampExtUpdated = true;
                }
            }
        }

        private void dParamMonitor_ReceiveValue(object sender, ParamMonitor.ReceiveValueEventArgs e)
        {
            // The monitor's result is applied on the UI thread through AsyncUIMethodInvoke.
            AsyncUIMethodInvoke(() =>
                {
                    // Checked again because the callback can run after the form has closed.
                    if (!IsHandleCreated || IsClosed)
                    {
                        return;
                    }

                    foreach (var valueData in e.ReceiveData)
                    {
                        var info = valueData.Key;
                        var monitorValue = valueData.Value;

                        // Note: for compali.
                        if (recommendKpAddrInfo == info)
                        {
                            if (recommendKpAddrInfo != null)
                            {
                                // 有効桁数・単位値変換済み
                                dBasTuneParam_RecommendKPValue.Text =
                                    AxisUtils.ParameterToDispString(monitorValue.Value, recommendKpAddrInfo);
                            }
                        }
                        else
                        {
                            // All other monitored rows go to the monitor group by their address
                            // info.
                            dBasTuneMonitorGroup.SetValue(info, monitorValue.Value);
                        }
                    }
                });
        }

        private void axis_ConnectStateChanged(object sender, EventArgs e)
        {
            // Polling stops when the connection is lost and is not restarted here when it returns.
            if (!Axis.IsConnected)
            {
                dParamMonitor.Stop();
            }
        }

        /// <summary>
        /// During Selecting, SelectedTab is still the page being left, not the page being entered.
        /// Every check below tests the page being entered, taken from e.TabPage.
        /// </summary>
        private void dBasicTuningModeTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            var page = e.TabPage;

            // 編集モードの表示を切り替える
            changeViewTabPage(page);

            // Entering Auto while the Manual settings are being edited reloads the settings and
            // ends editing. This happens before the confirmation, so cancelling still leaves the
            // edit discarded.
            if (page == dBasicTuningModeAuto)
            {
                // 自動調整設定画面を決定状態で閉じた場合、変更を元に戻す
                if (dBasTuneParamManual_Edit.Text == ToDecisionText)
                {
                    loadBasicTuneSettingGroup();
                    updateManualParamEdit(false);
                }
            }
            else if (page == dBasicTuningModeManual)
            {
                // パラメータ調整画面を決定状態で閉じた場合、変更を元に戻す
                if (dBasTuneParam_Edit.Text == ToDecisionText)
                {
                    loadBasicTuneParameter();
                    updateBasicParamEdit(false);
                }
            }

            // Uses text from the external resource file when one is present, otherwise the
            // built-in warning.
            var confirmText = ExternalResources.Instance.GetString(SetModeConfirmMessageID)
                ?? ResourcesS01050.Msg_WrnTuneModeChange;
            var confirm = MessageBox.Show(confirmText, Text,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (DialogResult.OK == confirm)
            {
                // On entering Manual, polling stops and the paired monitor values are copied into
                // the settings, which SelectedIndexChanged then writes.
                if (page == dBasicTuningModeManual)
                {
                    dParamMonitor.Stop();
                    expansionBasicTuneSettingGroups();
                }
            }
            else
            {
                // Cancelling keeps the old tab. changeViewTabPage already switched the layout to
                // the new page, so the layout of the page being left is restored.
                e.Cancel = true;

                if (page == dBasicTuningModeAuto)
                {
                    changeViewTabPage(dBasicTuningModeManual);
                }
                else if (page == dBasicTuningModeManual)
                {
                    changeViewTabPage(dBasicTuningModeAuto);
                }
            }
        }

        private void dBasicTuningModeTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            var page = dBasicTuningModeTab.SelectedTab;

            if (page == dBasicTuningModeAuto)
            {
                // Choosing Auto writes Auto_JRAT (1), not Auto (0), and starts polling again.
                tuneMode = TuneMode.Auto_JRAT;
                saveTuneMode();
                dParamMonitor.Start();
            }
            else if (page == dBasicTuningModeManual)
            {
                tuneMode = TuneMode.Manual;
                // Choosing Manual writes the mode, then writes the copied settings and reads them
                // back. Write failures throw out of this handler.
                saveTuneMode();
                saveBasicTuneSettingGroup();
                loadBasicTuneSettingGroup();
            }
        }

        /// <summary>
        /// Help failures are logged and shown as a generic error.
        /// </summary>
        protected virtual void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                //Application help open
                WebManager.Instance.Exce_HelpPage(this, ResourcesOPMAN.Manual_ServoTuneExecExternal);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", Text);
            }
        }

        private void dBasTuneParam_Edit_Click(object sender, EventArgs e)
        {
            // When the user just reloaded, this click is ignored so that it doesn't save over the
            // fresh values.
            var updated = ConfirmAmpMemoryUpdateReload();
            if (updated) return;

            // The button's text tells whether this click starts editing or decides.
            var storeMode = (dBasTuneParam_Edit.Text == ToDecisionText);

            if (storeMode)
            {
                // 入力パラメータの確認
                var valid = dBasTuneParam_RigidityValue.IsError || dBasTuneParam_VFFValue.IsError;

                if (null != kpAddrInfo)
                {
                    valid |= dBasTuneParam_KPValue.IsError;
                }

                if (valid)
                {
                    var targetLabel = dBasTuneParamGroup.Text;
                    MessageManager.Show(this, MsgID_WarningInvalidValue, Text, targetLabel);
                    return;
                }

                // Save to amplifier memory.
                saveBasicTuneParameter();
                // ReLoad to UI.
                loadBasicTuneParameter();
            }

            // Edit enters edit mode; Decide leaves it after a successful save.
            updateBasicParamEdit(!storeMode);
        }

        private void dBasTuneParam_Cancel_Click(object sender, EventArgs e)
        {
            var updated = ConfirmAmpMemoryUpdateReload();
            if (updated) return;

            // Load from amplifier memory.
            loadBasicTuneParameter();
            updateBasicParamEdit(false);
        }

        private void dBasTuneParamManual_Edit_Click(object sender, EventArgs e)
        {
            var updated = ConfirmAmpMemoryUpdateReload();
            if (updated) return;

            // Unlike the basic edit, no per-item error check runs before saving.
            var storeMode = (dBasTuneParamManual_Edit.Text == ToDecisionText);

            if (storeMode)
            {
                // Save to amplifier memory.
                saveBasicTuneSettingGroup();
                // ReLoad to UI.
                loadBasicTuneSettingGroup();
            }

            updateManualParamEdit(!storeMode);
        }

        private void dBasTuneParamManual_Cancel_Click(object sender, EventArgs e)
        {
            var updated = ConfirmAmpMemoryUpdateReload();
            if (updated) return;

            // Load from amplifier memory.
            loadBasicTuneSettingGroup();
            updateManualParamEdit(false);
        }

        private void detailTuningParams_LinkClicked(object sender,
            ParameterEditGroup.LinkClickedEventArgs e)
        {
            // Each detail link opens help for the parameter that was clicked.
            ShowParamHelp(e.AddresInfo);
        }

        private void detailTuningParams_EditOperate(object sender,
            ParameterEditGroup.EditOperateEventArgs e)
        {
            var isUpdated = ConfirmAmpMemoryUpdateReload();
            if (isUpdated) return;

            var controller = (ParameterEditGroup)sender;

            switch (e.Operate)
            {
                case ParameterEditGroup.Operation.Dicide:
                    // A group with invalid input is not saved, and e.Cancel keeps it in edit mode.
                    if (controller.ContainsError)
                    {
                        MessageManager.Show(this, MsgID_WarningInvalidValue, Text, dBasTuneParamGroup.Text);
                        e.Cancel = true;
                        return;
                    }

                    saveDetailTuneGroupParam(controller);
                    // All groups are read back after saving one, since the other groups' values
                    // and choice lists come from the amplifier too.
                    loadDetailTuneParameter();
                    break;
                case ParameterEditGroup.Operation.Cancel:
                    // Cancel reads back only the group being cancelled.
                    loadDetailTuneGroupParam(controller);
                    break;
                case ParameterEditGroup.Operation.Edit:
                    // Starting an edit asks every other group to cancel, so only one group edits
                    // at a time. The loop stops at the first other group whose Edit(Cancel)
                    // returns false.
                    foreach (var ctrl in dDetailTuningPanel.Controls.OfType<ParameterEditGroup>())
                    {
                        if (ctrl != controller)
                        {
                            var isEditting = ctrl.Edit(ParameterEditGroup.Operation.Cancel);

                            if (!isEditting)
                            {
                                break;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private void dOptDetailToggle_Click(object sender, EventArgs e)
        {
            var updated = ConfirmAmpMemoryUpdateReload();
            if (updated) return;

            // The next state is the opposite of the one the toggle image shows.
            var detailVisible = (dOptDetailToggle.Image == ToCollapseImage);
            updateDetailParamVisible(!detailVisible);
        }

        private void dOptDetailCaption_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the caption acts like the button, including the reload check.
            dOptDetailToggle.PerformClick();
        }

        private void dOptLaunchTrace_Click(object sender, EventArgs e)
        {
            // 表示
            var frm = new FrmOperationTrace
            {
                OpenKBN = OPEN_KBN.AMP,
                Axis = Axis,
            };

            // The trace form opens for the same axis through RequireModelessLaunch; whether it
            // opened is ignored.
            LaunchModalFunction(frm);
        }

        private void setClickFocusing(Control baseCtrl, Control alterCtrl)
        {
            // With no alterCtrl, baseCtrl itself gets focus.
            var focusCtrl = alterCtrl ?? baseCtrl;

            EventHandler clickHandler = (s, a) =>
            {
                // Validate(true) checks the control that has focus; focus moves only if that
                // passes, so invalid input keeps focus.
                var validate = Validate(true);
                if (validate)
                {
                    focusCtrl.Focus();
                }
            };

            Action<Control> clickAssignment = (ctrl) =>
            {
                // Only passive controls get the handler, so buttons and edit boxes keep their own
                // click behaviour.
                if (ctrl is Label || ctrl is GroupBox || ctrl is PictureBox || ctrl is Panel || ctrl is UserControl)
                {
                    ctrl.Click += clickHandler;
                }
            };

            // The handler is attached to the controls that ApplyDescendant visits under baseCtrl
            // at the moment of this call.
            baseCtrl.ApplyDescendant(clickAssignment);
        }

        private static string toSqlLiteral(string value)
        {
            // Doubles single quotes so a value fits inside '...' in the SQL below; e.g. a'b
            // becomes a''b. A null stays null, and String.Format writes it as an empty string.
            return null == value ? null : value.Replace("'", "''");
        }

        private SortedDictionary<byte, string> loadDBTableItems(
            string patternCode, string ampMainID, short tableID)
        {
            using (var ds = new DataSet())
            {
                var dataMngr = new DataManager();
                try
                {
                    // テーブルIDの存在チェック
                    dataMngr.Open();

                    // Table item rows for this pattern whose AmpMainID is blank or matches, with
                    // KanriID equal to tableID.
                    String sqlStrTableItem = String.Format(
                        "SELECT * FROM TBL_022_TableItem " +
                        "WHERE PatternCode = '{0}' " +
                        "AND   AmpMainID IN ('', '{1}') " +
                        "AND   KanriID = {2}", toSqlLiteral(patternCode), toSqlLiteral(ampMainID), tableID);

                    dataMngr.ExecuteSelectSQL(sqlStrTableItem, ds, "TableItem");
                    var table = ds.Tables["TableItem"];

                    // No rows returns null, which the caller treats as a database error.
                    if (null == table || 0 >= table.Rows.Count)
                    {
                        return null;
                    }

                    var code = (string)table.Rows[0]["Code"];
                    // Code is read in two-character pieces, rounding up; "000102" gives
                    // "00","01","02", and "0001A" gives "00","01","A".
                    var codeLen = code.Length / 2 + (code.Length % 2);
                    var codes = new String[codeLen];

                    for (var i = 0; i < codeLen; i++)
                    {
                        codes[i] = code.Substring(i * 2, Math.Min(2, code.Length - i * 2));
                    }

                    // Group names in the configured language for the same pattern, amplifier and
                    // table, limited to the SubIDs taken from Code.
                    String sqlStrDataName = String.Format(
                        "SELECT * FROM TBL_901_DataName " +
                        "WHERE Division = {0} " +
                        "  AND PatternCode = '{1}' " +
                        "  AND AmpMainID IN ('', '{2}') " +
                        "  AND KanriID = {3} " +
                        "  AND SubID in ({4}) " +
                        "  AND LanguageCode = {5}",
                        (Byte)SS00000.DatabaseConstants.DataNameDivision.Group,
                        toSqlLiteral(patternCode),
                        toSqlLiteral(ampMainID),
                        tableID,
                        "'" + String.Join("','", codes.Select(c => toSqlLiteral(c))) + "'",
                        ApplicationSettingsManager.Instance.DbLanguageCode);

                    dataMngr.ExecuteSelectSQL(sqlStrDataName, ds, "DataName");
                    var table2 = ds.Tables["DataName"];
                    if (null == table2)
                    {
                        return null;
                    }

                    var groups = new SortedDictionary<byte, string>();

                    foreach (var code2 in codes)
                    {
                        // Each piece is parsed as hex; "0A" gives group 10, which the caller then
                        // skips. A repeated piece makes Add throw, because the key already exists.
                        var groupNo = Byte.Parse(code2, System.Globalization.NumberStyles.HexNumber);
                        // A group without a name row gets an empty name instead of being dropped.
                        var groupName = table2.Select("SubID = '" + toSqlLiteral(code2) + "'");
                        var nameStr = 0 >= groupName.Length ? String.Empty
                            : (string)groupName[0]["NameString"];
                        groups.Add(groupNo, nameStr);
                    }

                    // SortedDictionary keeps the groups in ascending order, which sets the order
                    // of the detail panel.
                    return groups;
                }
                finally
                {
                    try
                    {
                        // Errors from Close are swallowed so that they neither replace the result
                        // nor hide an earlier exception.
                        dataMngr.Close();
                    }
                    catch
                    {
                        //On purpose, empty catch.
                    }
                }
            }
        }

        private void disposeResources()
        {
            // Checked for null because this can run from Dispose before an axis was ever assigned.
            if (null != Axis)
            {
                Axis.ConnectStateChanged -= axis_ConnectStateChanged;
            }

            if (null != ApplicationSettingsManager.Instance)
            {
                ApplicationSettingsManager.Instance
                    .CommunicationManager.MemoryWritten -= CommunicationManager_MemoryWritten;
            }
        }

        /// <summary>
        /// Detaches the owner's memory-written handler while it is alive, so the form's own writes
        /// inside a using block do not set ampExtUpdated. The lambda given to DisposeProcessor
        /// re-attaches the handler.
        /// </summary>
        public class MemoryWriteSilenser : DisposeProcessor
        {
            public MemoryWriteSilenser(TuningExecExternal owner)
                : base(() =>
                    {
                        ApplicationSettingsManager.Instance.CommunicationManager.MemoryWritten
                            += owner.CommunicationManager_MemoryWritten;
                    })
            {
                // Detaching happens in the constructor, before any write in the using block
                // starts.
                ApplicationSettingsManager.Instance.CommunicationManager.MemoryWritten
                    -= owner.CommunicationManager_MemoryWritten;
            }
        }
    }
}
