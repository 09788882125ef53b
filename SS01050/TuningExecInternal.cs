/*
 * Runs repeated internal-command positioning moves on one axis of an amplifier. The form also
 * switches the servo on and off, sets the move pattern, repeat count and rest pause, and reads and
 * writes four condition parameters on the amplifier. onPrepareLoad loads the end-alarm setting and
 * the condition parameters and readies the test mode, OnLoad writes the end-alarm value, and
 * closing or disposing the form ends the test operation and releases the timer. Start builds an
 * OperationInfo and sends a plus or minus move, and each response is dispatched by operation:
 * Continue polls until a move finishes, then the direction flips or the cycle is counted, and the
 * run either stops, moves again at once or arms the rest timer. CommandStatus and runningOperation
 * are the shared run state that the response handlers check, and a stop clears them only when the
 * amplifier acknowledges it.
 */
namespace CalvaVik.SetupSystem.SS01050
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading;
    using System.Windows.Forms;

    using CalvaVik.SetupSystem.SS00000;
    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00001.Extensions;
    using CalvaVik.SetupSystem.SS00001.WinForms;
    using CalvaVik.SetupSystem.SS00002;
    using CalvaVik.SetupSystem.SS00051.Services;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS00090;
    using CalvaVik.SetupSystem.SS00100.Control;
    using CalvaVik.SetupSystem.SS00100.Utils;
    using CalvaVik.SetupSystem.SS00510;
    using CalvaVik.SetupSystem.SS00510.Properties;

    using CalvaVik.SetupSystem.SS04000.Communication;

    using DsTBL010Amp = CalvaVik.SetupSystem.SS00080.DSAmpInfo;
    using TestOperation = CalvaVik.SetupSystem.SS04000.Communication.TestOperationManager;

    /// <summary>
    /// Tuning form that runs repeated internal-command positioning moves. CommandState tracks Idle
    /// -&gt; Running -&gt; StopWaiting -&gt; Idle, and responses from testOperator drive each
    /// transition.
    /// </summary>
    public sealed class TuningExecInternal : TuningExecExternal
    {
        //--------------------------------------------------------------------
        // 定数/Constants
        //--------------------------------------------------------------------
        #region

        private const string DBAppDivTestWork = "150";

        /// <summary>
        /// Used when OperationInfo is given a negative count. The count editor also starts at this
        /// value.
        /// </summary>
        private const int Default_OperationCount = 1;
        /// <summary>
        /// Interval passed to positioningRestTimer.Change, so it is in milliseconds.
        /// </summary>
        private const int Default_OperationRestTime = 1000;

        /// <summary>
        /// Interval passed with PositioningContinue requests, which the request keeps sending until
        /// "0C" arrives.
        /// </summary>
        private const int PositioningContinueInterval = 50;

        /// <summary>
        /// Stored in commandStatus and read through CommandStatus. The Plus, Minus and Continue
        /// response handlers act only while it is Running.
        /// </summary>
        private enum CommandState
        {
            /// <summary>
            /// Start may begin a run only in this state. dMeasureStart_Click throws in any other
            /// state.
            /// </summary>
            Idle,
            /// <summary>
            /// Set by startMeasure before the first move request is sent.
            /// </summary>
            Running,
            /// <summary>
            /// Set by stopMeasure, and kept until a Stop response of "00" calls resetMeasure.
            /// </summary>
            StopWaiting,
        }

        /// <summary>
        /// Selected in dConditionCommandValue. Positive and Negative repeat one direction every
        /// cycle. The two combined values add a leading leg that only flips the direction.
        /// </summary>
        private enum OperationCommand
        {
            Positive,
            Negative,
            PositiveToNegative,
            NegativeToPositive
        }

        /// <summary>
        /// Holds one run's settings and progress. startMeasure creates it and resetMeasure clears
        /// it, so a non-null instance means a run is active or still stopping.
        /// </summary>
        private class OperationInfo
        {
            public OperationInfo(OperationCommand cmd, int count, int restTime)
            {
                ConditionCommand = cmd;
                // A negative count falls back to Default_OperationCount. A count of 0 is kept, and
                // IsCompleted then never turns true, so the moves repeat until stopped.
                ConditionCount = (count < 0) ? Default_OperationCount : count;
                // Stored as given. 0 makes positioningComplete send the next move at once instead
                // of arming the timer.
                ConditionRestTime = restTime;

                // Sets the first direction: plus for Positive and PositiveToNegative, minus for
                // the other two.
                initCommandDirection();
            }

            public OperationCommand ConditionCommand { get; private set; }
            public int ConditionCount { get; private set; }
            public int ConditionRestTime { get; private set; }

            /// <summary>
            /// Direction of the current or next move: true sends Plus and false sends Minus.
            /// positioningComplete inverts it on a leading leg.
            /// </summary>
            public bool CurrentComand { get; set; }
            /// <summary>
            /// Number of counted cycles. Only Increment raises it, and updateMeasureCount shows it.
            /// </summary>
            public int CurrentCount { get; set; }

            /// <summary>
            /// True while on the first leg of a two-way pattern. That leg only flips direction and
            /// does not count. For example, with PositiveToNegative and a count of 2 the moves run
            /// +, - (count 1), +, - (count 2), and then the run stops.
            /// </summary>
            public bool IsLeading
            {
                get
                {
                    bool leading = false;

                    // Positive and Negative match no case here, so they are never leading and
                    // every finished move counts.
                    switch (ConditionCommand)
                    {
                        case OperationCommand.NegativeToPositive:
                            // NegativeToPositive starts with minus, so a minus move is its leading
                            // leg.
                            leading = (CurrentComand == false);
                            break;

                        case OperationCommand.PositiveToNegative:
                            // PositiveToNegative starts with plus, so a plus move is its leading
                            // leg.
                            leading = (CurrentComand == true);
                            break;
                    }

                    return leading;
                }
            }

            public bool IsCompleted
            {
                get
                {
                    // A count of 0 or less means no limit, so the run is never reported complete.
                    if (ConditionCount <= 0)
                        return false;

                    // For example, with ConditionCount 3 this turns true once the third Increment
                    // brings CurrentCount to 3.
                    return (ConditionCount <= CurrentCount);
                }
            }

            /// <summary>
            /// Called by positioningComplete once for each finished move that is not a leading leg.
            /// </summary>
            public void Increment()
            {
                // Wraps to 0 instead of overflowing. This can only be reached in an unlimited run
                // (count 0), because a limited run completes first.
                if (CurrentCount >= int.MaxValue)
                    CurrentCount = 0;
                else
                    CurrentCount++;

                // Each counted cycle starts again from the pattern's first direction. For
                // NegativeToPositive that is minus.
                initCommandDirection();
            }

            /// <summary>
            /// Resets CurrentComand to the pattern's starting direction. It is called from the
            /// constructor and after each counted cycle.
            /// </summary>
            private void initCommandDirection()
            {
                switch (ConditionCommand)
                {
                    // CurrentComand false means a minus move and true means a plus move, as read
                    // by positioningRequest.
                    case OperationCommand.Negative:
                    case OperationCommand.NegativeToPositive:
                        CurrentComand = false;
                        break;

                    case OperationCommand.Positive:
                    // PositiveToNegative also falls into this default, so it starts with a plus
                    // move.
                    default:
                        CurrentComand = true;
                        break;
                }
            }
        }

        #endregion

        //--------------------------------------------------------------------
        // フィールド/Fields
        //--------------------------------------------------------------------
        #region

        IContainer  components;

        /// <summary>
        /// Created in initForm, which subscribes to its Error and OperationResponseReceived events.
        /// terminateTestOperation ends it, disposes it and sets it to null.
        /// </summary>
        TestOperation                                   testOperator;
        /// <summary>
        /// Rest pause between moves. positioningComplete arms it, stopMeasure cancels it and
        /// disposeResources disposes it.
        /// </summary>
        System.Threading.Timer                          positioningRestTimer;
        /// <summary>
        /// Backing field of CommandStatus. It starts at Idle, the first enum member.
        /// </summary>
        CommandState                                    commandStatus;
        /// <summary>
        /// The active run. It is null while the form is idle.
        /// </summary>
        OperationInfo                                   runningOperation;

        /// <summary>
        /// Address of the end-alarm parameter, built by initEndAlarmSetting and written by OnLoad.
        /// </summary>
        ApplicationAddressInfoManager.AppAddrInfo       endAlarmAddrInfo;
        /// <summary>
        /// Value rows for the end-alarm parameter. OnLoad writes the value from its second row.
        /// </summary>
        DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable endAlarmTable;

        #endregion

        //--------------------------------------------------------------------
        // 構築/Construction
        //--------------------------------------------------------------------
        #region

        /// <summary>初期化処理を行います。</summary>
        public TuningExecInternal()
        {
            // Runs first, because initForm configures the controls that the designer code creates.
            InitializeComponent();

            // Only creates objects and wires events. The amplifier is first contacted later, in
            // onPrepareLoad.
            initForm();
        }

        #endregion

        //--------------------------------------------------------------------
        // 会話/Conversation
        //--------------------------------------------------------------------
        #region

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Hides the info part of each of the four condition editors. The lines below also
            // disable it.
            dConditionNumEdit1.InfoVisible = false;
            dConditionNumEdit2.InfoVisible = false;
            dConditionNumEdit3.InfoVisible = false;
            dConditionNumEdit4.InfoVisible = false;

            dConditionNumEdit1.InfoEnabled = false;
            dConditionNumEdit2.InfoEnabled = false;
            dConditionNumEdit3.InfoEnabled = false;
            dConditionNumEdit4.InfoEnabled = false;

            using (TuningExecExternal.MemoryWriteSilenser writeSilenser = new TuningExecExternal.MemoryWriteSilenser(this))
            {
                // Writes the second row of the table loaded in initEndAlarmSetting. That method
                // already rejects tables with fewer than 2 rows, so index 1 exists.
                string endAlarmValue = endAlarmTable[1].TableValue;
                // Writes the table's raw value string. saveConditionParameter instead writes each
                // editor's decimal through WriteParameterValue.
                bool result = AxisUtils.WriteParameter(AxisNo, endAlarmAddrInfo, endAlarmValue);
                // A failed write aborts loading the form with an exception.
                if (result == false)
                {
                    string message = MessageManager.GetMessage(MsgID_WarningCantExec, FunctionName);
                    throw new SetupApplicationException(message);
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // disposeResources is also reached from Dispose. Both paths null the fields after
            // releasing them, so the second call does nothing.
            DecisionClose();

            // Ends the test operation and disposes the rest timer, so the timer cannot start
            // another move after the form closes.
            disposeResources();

            base.OnFormClosed(e);
        }

        #endregion

        //--------------------------------------------------------------------
        // 処理/Operation
        //--------------------------------------------------------------------
        #region

        protected override void onPrepareLoad()
        {
            // Base preparation runs before anything in this form reads the amplifier tables.
            base.onPrepareLoad();

            // Must run before OnLoad, which reads endAlarmAddrInfo and endAlarmTable.
            initEndAlarmSetting();
            // Sets each editor's Tag before loadForm and the later load and save passes rely on
            // it.
            initConditionParameter();

            // Sets the servo buttons from testOperator.ServoState. No run exists yet, so the count
            // shows 0.
            loadForm();

            // Throws when the amplifier refuses the test mode. The message differs for an alarm, a
            // not-ready state or an unsupported function.
            readyTestOperation();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                disposeResources();

                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        //--------------------------------------------------------------------
        // プロパティ/Properties
        //--------------------------------------------------------------------
        #region

        IEnumerable<NumberParameterEdit> ConditionEditors
        {
            // Only NumberParameterEdit children are returned, so dConditionControlPanel and its
            // buttons are left out. The order follows the panel's Controls collection.
            get { return dConditionParameterPanel.Controls.OfType<NumberParameterEdit>(); }
        }

        /// <summary>
        /// Every change to the run state in this class goes through this setter.
        /// </summary>
        CommandState CommandStatus
        {
            get { return commandStatus; }

            set { commandStatus = value; }
        }

        #endregion

        //--------------------------------------------------------------------
        // ヘルパ/Helper
        //--------------------------------------------------------------------
        #region

        private void initForm()
        {
            // FunctionName is taken from the form caption and fills the warning messages built in
            // OnLoad and readyTestOperation.
            FunctionName = this.Text;

            testOperator = new TestOperation(SystemConstant.ApplicationCulture);
            // The Error handler runs on the thread that raises the event. The response handler
            // queues its work to the UI thread.
            testOperator.Error += testOperator_Error;
            testOperator.OperationResponseReceived += testOperator_OperationResponseReceived;

            // The callback runs on a thread-pool thread. positioningResume marshals it back to the
            // UI thread.
            positioningRestTimer = new System.Threading.Timer(positioningResume);

            // Servo off is the starting selection until loadForm applies the real servo state.
            dMeasureServoOff.Checked = true;
            // With AutoCheck off, only startMeasure and updateOperationControlState change the
            // check state. The checkbox then shows a running measurement rather than a user
            // toggle.
            dMeasureStart.AutoCheck = false;
            dMeasureStart.Checked = false;
            dMeasureStop.Enabled = false;
            dMeasureCountValue.Text = string.Empty;

            // The count takes whole numbers from 0 upward. OperationInfo treats 0 as a run with no
            // limit.
            dConditionCountValue.DecimalPlaces = 0;
            dConditionCountValue.Minimum = 0;
            dConditionCountValue.Maximum = int.MaxValue;
            dConditionCountValue.Value = Default_OperationCount;

            // Rest time is in milliseconds, and 0 means the next move is sent with no pause.
            dConditionRestTimeValue.DecimalPlaces = 0;
            dConditionRestTimeValue.Minimum = 0;
            dConditionRestTimeValue.Maximum = int.MaxValue;
            dConditionRestTimeValue.Value = Default_OperationRestTime;

            // Each pair holds an OperationCommand and its localized caption. SelectedValue then
            // yields the enum value that startMeasure casts.
            var commandItems = new[]
            {
                new ValueDispPair<OperationCommand, string>(OperationCommand.Positive, Properties.Resources.OperationCommand_Positive),
                new ValueDispPair<OperationCommand, string>(OperationCommand.Negative, Properties.Resources.OperationCommand_Nagative),
                new ValueDispPair<OperationCommand, string>(OperationCommand.PositiveToNegative, Properties.Resources.OperationCommand_PositiveToNegative),
                new ValueDispPair<OperationCommand, string>(OperationCommand.NegativeToPositive, Properties.Resources.OperationCommand_NegativeToPositive),
            };
            dConditionCommandValue.DisplayMember = CommonUtil.GetPropertyName(() => commandItems[0].Disp);
            // Member names come from lambda expressions, so renaming the pair properties keeps the
            // binding in step.
            dConditionCommandValue.ValueMember = CommonUtil.GetPropertyName(() => (OperationCommand)commandItems[0].Value);
            dConditionCommandValue.DataSource = commandItems;
            // Index 0 is Positive, the default pattern.
            dConditionCommandValue.SelectedIndex = 0;
            dConditionCommandValue.AdjustDropDownWidth();

            // Handlers are attached once here. updateServoControlState detaches and reattaches the
            // two servo radio handlers for a moment.
            dCondCtrlEdit.Click += dCondCtrlEdit_Click;
            dCondCtrlDecision.Click += dCondCtrlDecision_Click;
            dCondCtrlCancel.Click += dCondCtrlCancel_Click;

            dMeasureServoOn.CheckedChanged += dMeasureServoOn_CheckedChanged;
            dMeasureServoOff.CheckedChanged += dMeasureServoOff_CheckedChanged;
            dMeasureStart.Click += dMeasureStart_Click;
            dMeasureStop.Click += dMeasureStop_Click;
        }

        /// <summary>
        /// Puts the form in view mode with the servo and Start/Stop controls matching the servo
        /// state reported by the amplifier.
        /// </summary>
        private void loadForm()
        {
            updateConditionEditState(false);
            updateServoControlState(testOperator.ServoState);
            updateOperationControlState(testOperator.ServoState);
            updateMeasureCount();
        }

        private void initEndAlarmSetting()
        {
            // Selects the end-alarm address row by application division and item code.
            DsTBL010Amp.TBL_500_SetupApplicationAddressRow row = Axis.TBL500SetupApplicationAddress
                .SelectRow(DBAppDivTestWork, "010");
            // The end-alarm setting must exist and have DataTypeCode "10". Anything else is
            // treated as a database error.
            if (row == null || row.DataTypeCode != "10")
            {
                string message = MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent);
                throw new SetupApplicationException(message);
            }

            // The amplifier IDs come from the first TBL010Amp row only.
            string ampMainID = Axis.TBL010Amp[0].AmpMainID;
            string ampSubID = Axis.TBL010Amp[0].AmpSubID;
            string masterCode = row.MasterCode;
            var ampInfo = new DSAmpInfo();
            // MasterCode must parse as a short, otherwise short.Parse throws.
            ampInfo.LoadTBL_121_AmpTableItemValue(ampMainID, ampSubID, short.Parse(masterCode));
            // At least two value rows are needed, because OnLoad reads index 1.
            if (ampInfo.EXT_TBL_121_AmpTableItemValue.Count < 2)
            {
                string message = MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent);
                throw new SetupApplicationException(message);
            }

            // Both fields are assigned only after every check has passed.
            endAlarmAddrInfo = new ApplicationAddressInfoManager.AppAddrInfo(row);
            endAlarmTable = ampInfo.EXT_TBL_121_AmpTableItemValue;
        }

        private void initConditionParameter()
        {
            DsTBL010Amp.TBL_500_SetupApplicationAddressDataTable appAddrTable = Axis.TBL500SetupApplicationAddress;
            // One address row per editor, matched by position to the four codes. A row missing
            // from the table is null here.
            var condParamRows =
                new[] { "310", "320", "330", "340" }
                .Select(code => appAddrTable.SelectRow(DBAppDivTestWork, code))
                .ToArray();

            // Pairs editors with rows by index. ElementAtOrDefault gives null for any editor
            // beyond the fourth code.
            var condParamKvp =
                ConditionEditors.Select((NumberParameterEdit ctrl, int i) =>
                    new { Ctrl = ctrl, Row = condParamRows.ElementAtOrDefault(i) });

            foreach (var paramCond in condParamKvp)
            {
                if (paramCond.Row == null)
                {
                    paramCond.Ctrl.Visible = false;
                    // A null Tag makes loadConditionParameter and saveConditionParameter skip this
                    // editor.
                    paramCond.Ctrl.Tag = null;
                    continue;
                }

                var addrInfo = new ApplicationAddressInfoManager.AppAddrInfo(paramCond.Row);
                ParamUtils.InitNumberEditControl(addrInfo, paramCond.Ctrl, true);
                paramCond.Ctrl.Tag = addrInfo;
                // addrInfo is declared inside the loop, so each handler captures its own row.
                paramCond.Ctrl.LinkClicked += (s, a) => { this.ShowParamHelp(addrInfo); };

                // Builds the name tooltip from the parameter's name, unit and range text.
                string tip = string.Format(Properties.Resources.TipText_ParameterInfo,
                                           addrInfo.ParameterName,
                                           ParamUtils.FormatParamUnit(addrInfo),
                                           ParamUtils.FormatParamRange(addrInfo, false));
                paramCond.Ctrl.NameTip = tip;

                // Return pressed in this editor's text or numeric input then commits through the
                // Decision button.
                attachInputCtrlKeyDown(paramCond.Ctrl);
            }

            // Reads the amplifier values into the editors. A failed read throws IOException out of
            // onPrepareLoad.
            loadConditionParameter();
        }

        private void readyTestOperation()
        {
            // Asks the amplifier to enter the internal test mode for AxisNo. The returned code
            // decides whether the form may open.
            string rspCode = testOperator.Ready(AxisNo, TestOperationTuningService.TestOperationTuningType.Internal, false);
            switch (rspCode)
            {
                // These response codes all let the screen open. "07", "08" and "09" are the same
                // codes that later stop a run.
                case "00":
                case "07":
                case "08":
                case "09":
                    break;      // OK

                case "01":
                    if (isAlarmOccurred() == true)
                    {
                        string message = MessageManager.GetMessage(MsgID_WarningCantExecAlarm, FunctionName);
                        throw new SetupApplicationException(message, SetupApplicationException.ErrorLevel.Warning);
                    }
                    else
                    {
                        string message = MessageManager.GetMessage(MsgID_WarningCantExecNotReady, FunctionName);
                        throw new SetupApplicationException(message, SetupApplicationException.ErrorLevel.Warning);
                    }

                case "02":
                    {
                        string message = MessageManager.GetMessage(MsgID_WarningCantExecNotSupport, FunctionName);
                        throw new SetupApplicationException(message, SetupApplicationException.ErrorLevel.Warning);
                    }

                // Any code not listed above gives the generic cannot-execute warning.
                default:
                    {
                        string message = MessageManager.GetMessage(MsgID_WarningCantExec, FunctionName);
                        throw new SetupApplicationException(message, SetupApplicationException.ErrorLevel.Warning);
                    }
            }
        }

        /// <summary>
        /// Ends the test mode before disposing the manager. The field is then null, so later calls
        /// do nothing.
        /// </summary>
        private void terminateTestOperation()
        {
            if (testOperator != null)
            {
                testOperator.End();
                testOperator.Dispose();
                testOperator = null;
            }
        }

        /// <summary>
        /// Walks the editors in panel order and skips any editor without an address in its Tag.
        /// </summary>
        private void loadConditionParameter()
        {
            foreach (NumberParameterEdit ctrl in ConditionEditors)
            {
                var addrInfo = ctrl.Tag as ApplicationAddressInfoManager.AppAddrInfo;
                if (addrInfo == null)
                    continue;

                decimal? paramValue = AxisUtils.ReadParameterValue(AxisNo, addrInfo);
                // A failed read throws rather than leaving a stale value shown.
                if (paramValue == null)
                    throw new IOException("Parameter read error.");

                ctrl.Value = paramValue.Value;
            }
        }

        private void saveConditionParameter()
        {
            // Every write in the loop runs inside one silencer scope. The first failed write
            // throws, and the editors after it are not written.
            using (new MemoryWriteSilenser(this))
            {
                foreach (NumberParameterEdit ctrl in ConditionEditors)
                {
                    var addrInfo = ctrl.Tag as ApplicationAddressInfoManager.AppAddrInfo;
                    if (addrInfo == null)
                        continue;

                    bool writeResult = AxisUtils.WriteParameterValue(AxisNo, addrInfo, ctrl.Value);
                    if (writeResult == false)
                        throw new IOException("Parameter write error.");
                }
            }
        }

        /// <summary>
        /// true turns on edit mode: values and help links become editable, Edit is disabled, and
        /// Decision and Cancel are enabled. false reverses all of this.
        /// </summary>
        private void updateConditionEditState(bool editState)
        {
            // Redraw and layout are suspended while all editors are toggled, then restored when
            // the scopes end.
            using (new RedrawSuppressor(dConditionParameterPanel))
            using (new LayoutSuspender(dConditionParameterPanel))
            {
                foreach (NumberParameterEdit ctrl in ConditionEditors)
                {
                    ctrl.LinkEnabled = editState;
                    ctrl.ValueEnabled = editState;
                }
            }

            dCondCtrlEdit.Enabled = !editState;
            dCondCtrlDecision.Enabled = editState;
            dCondCtrlCancel.Enabled = editState;
        }

        /// <summary>
        /// Disables the Edit, Decision and Cancel panel as a whole during a run. Each button keeps
        /// the Enabled value that updateConditionEditState gave it.
        /// </summary>
        private void updateConditionCtrlState(bool enabled)
        {
            dConditionControlPanel.Enabled = enabled;
        }

        /// <summary>
        /// Locks the pattern, count and rest time while a run is active or stopping.
        /// </summary>
        private void updateConditionOptionState(bool enabled)
        {
            dConditionCommandValue.Enabled = enabled;
            dConditionCountValue.Enabled = enabled;
            dConditionRestTimeValue.Enabled = enabled;
        }

        /// <summary>
        /// Shows servoState on the radio buttons without sending any servo request.
        /// </summary>
        private void updateServoControlState(bool servoState)
        {
            // Handlers are detached so that checking a button from code does not send a servo on
            // or off request back to the amplifier.
            dMeasureServoOn.CheckedChanged -= dMeasureServoOn_CheckedChanged;
            dMeasureServoOff.CheckedChanged -= dMeasureServoOff_CheckedChanged;

            try
            {
                // Checking one radio button in the group unchecks the other.
                RadioButton ctrl = (servoState) ? dMeasureServoOn : dMeasureServoOff;
                ctrl.Checked = true;
            }
            finally
            {
                // Reattached in finally so a failure while checking cannot leave the buttons dead.
                dMeasureServoOn.CheckedChanged += dMeasureServoOn_CheckedChanged;
                dMeasureServoOff.CheckedChanged += dMeasureServoOff_CheckedChanged;
            }
        }

        /// <summary>
        /// Examples: servo on and Running leaves Start enabled and checked, with Stop enabled.
        /// Servo off disables Start, unchecks it and disables Stop.
        /// </summary>
        private void updateOperationControlState(bool servoState)
        {
            bool idle = (CommandStatus == CommandState.Idle);

            dMeasureStart.Enabled = servoState;
            // Start is cleared whenever the servo is off or no run is active, keeping the check in
            // step with CommandStatus.
            if (servoState == false || idle == true)
                dMeasureStart.Checked = false;

            // Stop is usable only while the servo is on and a run is Running or StopWaiting.
            dMeasureStop.Enabled = (servoState == true && idle == false);
        }

        /// <summary>
        /// Shows 0 when no run exists. During a run it shows the counted cycles.
        /// </summary>
        private void updateMeasureCount()
        {
            int count = 0;
            if (runningOperation != null)
                count = runningOperation.CurrentCount;

            dMeasureCountValue.Text = count.ToString();
        }

        #endregion

        //--------------------------------------------------------------------
        // イベント処理/Event Handler
        //--------------------------------------------------------------------
        #region

        #region Menu Operation

        protected override void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {
            // A failure to open the manual is logged and shown as a message instead of being
            // thrown on.
            try
            {
                WebManager.Instance.Exce_HelpPage(this, Resources_OperatingManual.Manual_ServoTuneExecInternal);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text);
            }
        }
        #endregion

        /// <summary>
        /// Enters edit mode and moves focus to the first editor in panel order, if there is one.
        /// </summary>
        private void dCondCtrlEdit_Click(object sender, EventArgs e)
        {
            updateConditionEditState(true);

            NumberParameterEdit ctrlToFocus = ConditionEditors.FirstOrDefault();
            if (ctrlToFocus != null)
                ctrlToFocus.Focus();
        }

        private void dCondCtrlDecision_Click(object sender, EventArgs e)
        {
            // Nothing is written if any editor reports an invalid value.
            bool error = ConditionEditors.Any((NumberParameterEdit numEdit) => numEdit.ValueError);
            if (error == true)
            {
                MessageManager.Show(MsgID_WarningInvalidValue, this.Text, dConditionGroup.Text);
                return;
            }

            // Reloading after saving shows the values as read back from the amplifier.
            saveConditionParameter();
            loadConditionParameter();

            updateConditionEditState(false);
        }

        /// <summary>
        /// Discards edits by reading the values back from the amplifier. A failed read throws
        /// IOException from this handler.
        /// </summary>
        private void dCondCtrlCancel_Click(object sender, EventArgs e)
        {
            loadConditionParameter();

            updateConditionEditState(false);
        }

        /// <summary>
        /// Acts only on the button that became checked, since CheckedChanged also fires for the one
        /// that was unchecked.
        /// </summary>
        private void dMeasureServoOff_CheckedChanged(object sender, EventArgs e)
        {
            var ctrl = (RadioButton)sender;
            if (ctrl.Checked == false)
                return;

            // The controls are set as if the servo were off right away, before the amplifier
            // replies.
            updateOperationControlState(false);
            // A running move is stopped first, and the servo is turned off once the stop is
            // acknowledged.
            if (runningOperation != null)
                stopMeasure(true);
            else
                requestServoOff();
        }

        /// <summary>
        /// Sends servo on only. The ServoOn response later refreshes the buttons from
        /// testOperator.ServoState.
        /// </summary>
        private void dMeasureServoOn_CheckedChanged(object sender, EventArgs e)
        {
            var ctrl = (RadioButton)sender;
            if (ctrl.Checked == false)
                return;

            requestServoOn();
        }

        private void dMeasureStart_Click(object sender, EventArgs e)
        {
            // Click fires while already checked. Returning here keeps a second click from starting
            // another run.
            if (dMeasureStart.Checked)
                return;

            // A run still present or stopping at this point means the state is out of step, so the
            // handler throws.
            if (runningOperation != null || CommandStatus != CommandState.Idle)
                throw new InvalidOperationException("Illegal state");

            // Discards any unsaved edits and reloads the values, so the run uses what the
            // amplifier holds.
            dCondCtrlCancel.PerformClick();

            startMeasure();
        }

        /// <summary>
        /// Requests a stop without servo off. CommandStatus stays StopWaiting until the Stop
        /// response arrives.
        /// </summary>
        private void dMeasureStop_Click(object sender, EventArgs e)
        {
            stopMeasure(false);
        }

        /// <summary>
        /// One event can carry several responses. They are handled in the order given.
        /// </summary>
        private void testOperator_OperationResponseReceived(object sender, TestOperation.ResponseOperationEventArgs e)
        {
            AsyncUIMethodInvoke(delegate
            {
                // The form may have closed before the queued delegate runs.
                if (this.IsHandleCreated == false || IsClosed == true)
                    return;

                foreach (TestOperation.ResponseData rspData in e.ResponseData)
                    onOperationResponse(rspData);
            });
        }

        /// <summary>
        /// Logs any exception at debug level, then aborts the form with a message built from the
        /// error.
        /// </summary>
        private void testOperator_Error(object sender, TestOperation.TestOperationErrorEventArgs e)
        {
            if (this.IsHandleCreated == false || IsClosed == true)
                return;

            // This handler is not marshalled to the UI thread, unlike the response handler.
            testOperator.StopRequest();

            if (e.Exception != null)
                LogManager.WriteDebugLog(e.Exception);

            string message = getOperationErrorMessage(e);
            AbortForm(message);
        }

        #endregion

        //--------------------------------------------------------------------
        // 通信/Communication
        //--------------------------------------------------------------------
        #region

        private void startMeasure()
        {
            // Set before the first request so that its response passes the Running check in
            // onOperationResponse_PlusMinus.
            CommandStatus = CommandState.Running;
            // Checked from code, because AutoCheck is off.
            dMeasureStart.Checked = true;

            // Both condition panels stay locked until resetMeasure enables them again.
            updateConditionCtrlState(false);
            updateConditionOptionState(false);

            var condCommand = (OperationCommand)dConditionCommandValue.SelectedValue;
            // The NumericUpDown limits are 0 to int.MaxValue, so the casts to int cannot overflow.
            runningOperation = new OperationInfo(condCommand, (int)dConditionCountValue.Value, (int)dConditionRestTimeValue.Value);

            // Shows 0 before the first move finishes.
            updateMeasureCount();

            // Sends the first move in the pattern's starting direction.
            positioningRequest();
        }

        /// <summary>
        /// With servoOff true, servo off follows once the stop is acknowledged. With false, the run
        /// is only stopped.
        /// </summary>
        private void stopMeasure(bool servoOff)
        {
            // StopWaiting is set first so that any positioning responses still in flight are
            // ignored.
            CommandStatus = CommandState.StopWaiting;
            // Cancels a pending rest pause so that no new move starts after a stop.
            positioningRestTimer.Change(Timeout.Infinite, Timeout.Infinite);

            if (servoOff)
            {
                requestStopAndServoOff();
            }
            else
            {
                requestStop();
            }
        }

        /// <summary>
        /// Reached only when a stop is acknowledged with "00". It returns the form to its editable
        /// idle state.
        /// </summary>
        private void resetMeasure()
        {
            // Re-enables the condition controls. The Start and Stop states are set afterwards by
            // onOperationResponse_Stop through updateOperationControlState.
            CommandStatus = CommandState.Idle;
            updateConditionCtrlState(true);
            updateConditionOptionState(true);

            // Clearing the run lets the next Start pass its state check.
            runningOperation = null;
        }

        /// <summary>
        /// Sends one move in the direction of CurrentComand. Its response returns through
        /// onOperationResponse_PlusMinus.
        /// </summary>
        private void positioningRequest()
        {
            if (runningOperation.CurrentComand)
                requestPlusPositioning();
            else
                requestMinusPositioning();
        }

        /// <summary>
        /// Runs on "0C", when a move has finished. It flips direction on a leading leg, otherwise
        /// it counts the cycle and checks for completion.
        /// </summary>
        private void positioningComplete()
        {
            OperationInfo operation = runningOperation;

            bool completed = false;
            // Trace for NegativeToPositive with count 1: the first move is minus. When it finishes
            // it is a leading leg, so the direction flips to plus. When the plus move finishes,
            // Increment sets the count to 1 and the direction back to minus, IsCompleted is true,
            // and the run stops.
            if (operation.IsLeading)
            {
                operation.CurrentComand = !operation.CurrentComand;
            }
            else
            {
                operation.Increment();
                updateMeasureCount();

                completed = operation.IsCompleted;
            }

            if (completed == true)
            {
                // Completion sends Stop. The run returns to Idle when the Stop reply is "00".
                stopMeasure(false);
            }
            else if (operation.ConditionRestTime == 0)
            {
                // With no rest time, the next move is sent directly from this UI-thread call.
                positioningRequest();
            }
            else
            {
                // One-shot timer. Timeout.Infinite as the period means positioningResume runs
                // once.
                positioningRestTimer.Change(runningOperation.ConditionRestTime, Timeout.Infinite);
            }
        }

        private void positioningResume(object obj)
        {
            AsyncUIMethodInvoke(delegate
            {
                // The timer can still fire after the form has closed, because it is disposed only
                // when the form closes.
                if (this.IsHandleCreated == false || IsClosed == true)
                    return;

                // A stop or servo off may have happened during the pause, so no new move is sent
                // then.
                if (CommandStatus != CommandState.Running || testOperator.ServoState == false)
                    return;

                positioningRequest();
            });
        }

        private void requestServoOff()
        {
            testOperator.RequestOperation(TestOperation.Operation.ServoOff);
        }

        private void requestServoOn()
        {
            testOperator.RequestOperation(TestOperation.Operation.ServoOn);
        }

        /// <summary>
        /// Plus and Minus responses both reach onOperationResponse_PlusMinus.
        /// </summary>
        private void requestPlusPositioning()
        {
            testOperator.RequestOperation(TestOperation.Operation.Plus);
        }

        private void requestMinusPositioning()
        {
            testOperator.RequestOperation(TestOperation.Operation.Minus);
        }

        private void requestPositioningContinue()
        {
            // The callback receives each response code and returns false on "0C", which ends the
            // repeated Continue requests.
            testOperator.RequestOperation(
                TestOperation.Operation.Continue, PositioningContinueInterval,
                rspCode => rspCode != "0C");
        }

        private void requestStop()
        {
            testOperator.RequestOperation(TestOperation.Operation.Stop);
        }

        private void requestStopAndServoOff()
        {
            // Retried every 500 ms. When "00" is returned the callback sends servo off and returns
            // false. Any other code returns true.
            testOperator.RequestOperation(TestOperation.Operation.Stop, 500, rspCode =>
                {
                    if (rspCode == "00")
                    {
                        requestServoOff();
                        return false;
                    }

                    return true;
                });
        }

        /// <summary>
        /// Dispatches by the request that the response answers. An operation not listed here aborts
        /// the form.
        /// </summary>
        private void onOperationResponse(TestOperation.ResponseData rspData)
        {
            switch (rspData.RequestOperation)
            {
                case TestOperation.Operation.ServoOn:
                    onOperationResponse_ServoOn(rspData);
                    break;

                case TestOperation.Operation.ServoOff:
                    onOperationResponse_ServoOff(rspData);
                    break;

                case TestOperation.Operation.Plus:
                case TestOperation.Operation.Minus:
                    onOperationResponse_PlusMinus(rspData);
                    break;

                case TestOperation.Operation.Continue:
                    onOperationResponse_Continue(rspData);
                    break;

                case TestOperation.Operation.Stop:
                    onOperationResponse_Stop(rspData);
                    break;

                default:
                    AbortForm(getUnexpectedErrorMessage(rspData));
                    return;
            }
        }

        /// <summary>
        /// Refreshes both the servo radio buttons and the Start/Stop controls from the manager's
        /// servo state.
        /// </summary>
        private void onOperationResponse_ServoOn(TestOperation.ResponseData rspData)
        {
            updateServoControlState(testOperator.ServoState);
            updateOperationControlState(testOperator.ServoState);
        }

        private void onOperationResponse_ServoOff(TestOperation.ResponseData rspData)
        {
            // Only the radio buttons are refreshed here, not the Start/Stop controls.
            updateServoControlState(testOperator.ServoState);
        }

        private void onOperationResponse_PlusMinus(TestOperation.ResponseData rspData)
        {
            // A response that arrives after stopMeasure belongs to a run that is being stopped.
            if (CommandStatus != CommandState.Running)
                return; // Waiting for stop.

            switch (rspData.ResultCode)
            {
                case "00":
                    // "00" means the move was accepted. Progress is then polled with
                    // PositioningContinue until "0C".
                    requestPositioningContinue();
                    break;

                case "0C":
                    positioningComplete();
                    break;

                case "09":
                    stopMeasure(false);
                    break;

                // "07" and "08" stop the run and also turn the servo off, while "09" only stops
                // it.
                case "07":
                case "08":
                    stopMeasure(true);
                    break;

                default:
                    AbortForm(getUnexpectedErrorMessage(rspData));
                    return;
            }

            // Not reached after AbortForm, because the default case returns early.
            updateServoControlState(testOperator.ServoState);
            updateOperationControlState(testOperator.ServoState);
        }

        /// <summary>
        /// Only "00", "0C" and "09" are handled. Other codes abort the form, including "07" and
        /// "08", which stop the run in onOperationResponse_PlusMinus.
        /// </summary>
        private void onOperationResponse_Continue(TestOperation.ResponseData rspData)
        {
            if (CommandStatus != CommandState.Running)
                return; // Waiting for stop.

            switch (rspData.ResultCode)
            {
                case "00":
                    // The move is still in progress, so nothing changes until "0C".
                    break;

                case "0C":
                    positioningComplete();
                    break;

                case "09":
                    stopMeasure(false);
                    break;

                default:
                    AbortForm(getUnexpectedErrorMessage(rspData));
                    return;
            }
        }

        /// <summary>
        /// Handled in any state, since a Stop reply arrives while the run is StopWaiting.
        /// </summary>
        private void onOperationResponse_Stop(TestOperation.ResponseData rspData)
        {
            switch (rspData.ResultCode)
            {
                case "00":
                    // Only "00" returns the run to Idle. The other codes leave CommandStatus at
                    // StopWaiting.
                    resetMeasure();
                    break;

                case "07":
                case "08":
                    // The stop ended with "07" or "08", so the servo is also turned off.
                    requestServoOff();
                    break;

                default:
                    AbortForm(getUnexpectedErrorMessage(rspData));
                    break;
            }

            // Runs after every case, including after AbortForm.
            updateServoControlState(testOperator.ServoState);
            updateOperationControlState(testOperator.ServoState);
        }

        #endregion

        //--------------------------------------------------------------------
        // 内部判定/Internal Method
        //--------------------------------------------------------------------
        #region

        private void disposeResources()
        {
            // Ends and disposes the test manager first, then disposes the timer. Both fields are
            // set to null, so a repeat call does nothing.
            terminateTestOperation();

            if (positioningRestTimer != null)
            {
                positioningRestTimer.Dispose();
                positioningRestTimer = null;
            }
        }

        private bool isAlarmOccurred()
        {
            // Used only to pick the warning text for response code "01" in readyTestOperation.
            return AxisUtils.IsAlarmOccurred(AxisNo, Axis.TBL500SetupApplicationAddress);
        }

        /// <summary>
        /// Errors that carry an exception get the generic cannot-execute text. Other errors get a
        /// message showing the request and result codes.
        /// </summary>
        private string getOperationErrorMessage(TestOperation.TestOperationErrorEventArgs errArgs)
        {
            string message = null;

            // Always true here, since message was just set to null.
            if (message == null)
            {
                if (errArgs.Exception != null)
                {
                    message = MessageManager.GetMessage(MsgID_WarningCantExec, FunctionName);
                }
                else
                {
                    message = string.Format(Properties.Resources.Msg_ErrUnexpectResultError,
                                            errArgs.RequestCode, errArgs.ResultCode);
                }
            }

            return message;
        }

        /// <summary>
        /// Formats the operation's request code and the result code into the unexpected-result
        /// message used by AbortForm.
        /// </summary>
        private string getUnexpectedErrorMessage(TestOperation.ResponseData rspData)
        {
            string message = null;

            if (message == null)
            {
                message = string.Format(Properties.Resources.Msg_ErrUnexpectResultError,
                                        TestOperation.GetOperationRequestCode(rspData.RequestOperation), rspData.ResultCode);
            }

            return message;
        }

        private void attachInputCtrlKeyDown(NumberParameterEdit condCtrl)
        {
            // Attaches conditionEditKeyDown to each TextBox and NumericUpDown that ApplyDescendant
            // passes to the lambda.
            condCtrl.ApplyDescendant(ctrl =>
                {
                    // Only the text and numeric inner inputs get Return handling. It commits the
                    // edits through the Decision button.
                    if (ctrl is TextBox || ctrl is NumericUpDown)
                    {
                        ctrl.KeyDown += conditionEditKeyDown;
                    }
                });
        }

        private void conditionEditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // PerformClick does nothing while Decision is disabled, so Return outside edit
                // mode saves nothing.
                dCondCtrlDecision.PerformClick();
            }
        }

        #endregion

        //--------------------------------------------------------------------
        // コード自動生成/Automatically generated code
        //--------------------------------------------------------------------
        #region Windows Form Designer generated code

        private System.Windows.Forms.Panel dInternalCommandPanel;
        /// <summary>
        /// Shows runningOperation.CurrentCount, as written by updateMeasureCount.
        /// </summary>
        private System.Windows.Forms.Label dMeasureCountValue;
        private System.Windows.Forms.GroupBox dMeasureExcitationGroup;
        /// <summary>
        /// The servo radio buttons. Their CheckedChanged handlers send servo requests, except while
        /// updateServoControlState has them detached.
        /// </summary>
        private System.Windows.Forms.RadioButton dMeasureServoOff;
        private System.Windows.Forms.RadioButton dMeasureServoOn;
        private System.Windows.Forms.Label dMeasureCountCaption;
        private System.Windows.Forms.GroupBox dMeasureCommandGroup;
        private System.Windows.Forms.Button dMeasureStop;
        private System.Windows.Forms.CheckBox dMeasureStart;
        private System.Windows.Forms.GroupBox dConditionGroup;
        private System.Windows.Forms.Panel dConditionOptionPanel;
        private System.Windows.Forms.Label dConditionCommandCaption;
        private System.Windows.Forms.Label dConditionRestTimeUnit;
        /// <summary>
        /// Rest time in milliseconds, read by startMeasure.
        /// </summary>
        private System.Windows.Forms.NumericUpDown dConditionRestTimeValue;
        /// <summary>
        /// Pattern choice, bound to the OperationCommand pairs in initForm.
        /// </summary>
        private System.Windows.Forms.ComboBox dConditionCommandValue;
        private System.Windows.Forms.Label dConditionRestTimeCaption;
        private System.Windows.Forms.Label dConditionCountCaption;
        /// <summary>
        /// Repeat count, read by startMeasure; 0 means no limit.
        /// </summary>
        private System.Windows.Forms.NumericUpDown dConditionCountValue;
        /// <summary>
        /// Holds the four editors and the control panel. ConditionEditors picks out only the
        /// editors.
        /// </summary>
        private System.Windows.Forms.Panel dConditionParameterPanel;
        private System.Windows.Forms.Panel dConditionControlPanel;
        private System.Windows.Forms.Button dCondCtrlCancel;
        private System.Windows.Forms.Button dCondCtrlDecision;
        private System.Windows.Forms.Button dCondCtrlEdit;
        /// <summary>
        /// Added to the panel in this order after dConditionControlPanel, so initConditionParameter
        /// pairs them with the four codes in turn.
        /// </summary>
        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit dConditionNumEdit1;
        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit dConditionNumEdit2;
        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit dConditionNumEdit3;
        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit dConditionNumEdit4;
        private CalvaVik.SetupSystem.SS00020.StraightLineLabel dConditionSeparator;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TuningExecInternal));
            this.dInternalCommandPanel = new System.Windows.Forms.Panel();
            this.dMeasureCountValue = new System.Windows.Forms.Label();
            this.dMeasureExcitationGroup = new System.Windows.Forms.GroupBox();
            this.dMeasureServoOff = new System.Windows.Forms.RadioButton();
            this.dMeasureServoOn = new System.Windows.Forms.RadioButton();
            this.dMeasureCountCaption = new System.Windows.Forms.Label();
            this.dMeasureCommandGroup = new System.Windows.Forms.GroupBox();
            this.dMeasureStop = new System.Windows.Forms.Button();
            this.dMeasureStart = new System.Windows.Forms.CheckBox();
            this.dConditionGroup = new System.Windows.Forms.GroupBox();
            this.dConditionOptionPanel = new System.Windows.Forms.Panel();
            this.dConditionCommandCaption = new System.Windows.Forms.Label();
            this.dConditionRestTimeUnit = new System.Windows.Forms.Label();
            this.dConditionSeparator = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
            this.dConditionRestTimeValue = new System.Windows.Forms.NumericUpDown();
            this.dConditionCommandValue = new System.Windows.Forms.ComboBox();
            this.dConditionRestTimeCaption = new System.Windows.Forms.Label();
            this.dConditionCountCaption = new System.Windows.Forms.Label();
            this.dConditionCountValue = new System.Windows.Forms.NumericUpDown();
            this.dConditionParameterPanel = new System.Windows.Forms.Panel();
            this.dConditionControlPanel = new System.Windows.Forms.Panel();
            this.dCondCtrlCancel = new System.Windows.Forms.Button();
            this.dCondCtrlDecision = new System.Windows.Forms.Button();
            this.dCondCtrlEdit = new System.Windows.Forms.Button();
            this.dConditionNumEdit1 = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.dConditionNumEdit2 = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.dConditionNumEdit3 = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.dConditionNumEdit4 = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.pnlBase.SuspendLayout();
            this.dInternalCommandPanel.SuspendLayout();
            this.dMeasureExcitationGroup.SuspendLayout();
            this.dMeasureCommandGroup.SuspendLayout();
            this.dConditionGroup.SuspendLayout();
            this.dConditionOptionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dConditionSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dConditionRestTimeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dConditionCountValue)).BeginInit();
            this.dConditionParameterPanel.SuspendLayout();
            this.dConditionControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dBasicTuningPanel
            // 
            resources.ApplyResources(this.dBasicTuningPanel, "dBasicTuningPanel");
            // 
            // dOptionPanel
            // 
            resources.ApplyResources(this.dOptionPanel, "dOptionPanel");
            // 
            // dDetailTuningPanel
            // 
            resources.ApplyResources(this.dDetailTuningPanel, "dDetailTuningPanel");
            // 
            // dBasicTuningModeTab
            // 
            resources.ApplyResources(this.dBasicTuningModeTab, "dBasicTuningModeTab");
            // 
            // dInternalCommandPanel
            // 
            this.dInternalCommandPanel.Controls.Add(this.dMeasureCountValue);
            this.dInternalCommandPanel.Controls.Add(this.dMeasureExcitationGroup);
            this.dInternalCommandPanel.Controls.Add(this.dMeasureCountCaption);
            this.dInternalCommandPanel.Controls.Add(this.dMeasureCommandGroup);
            this.dInternalCommandPanel.Controls.Add(this.dConditionGroup);
            resources.ApplyResources(this.dInternalCommandPanel, "dInternalCommandPanel");
            this.dInternalCommandPanel.Name = "dInternalCommandPanel";
            // 
            // dMeasureCountValue
            // 
            this.dMeasureCountValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dMeasureCountValue, "dMeasureCountValue");
            this.dMeasureCountValue.Name = "dMeasureCountValue";
            // 
            // dMeasureExcitationGroup
            // 
            this.dMeasureExcitationGroup.Controls.Add(this.dMeasureServoOff);
            this.dMeasureExcitationGroup.Controls.Add(this.dMeasureServoOn);
            resources.ApplyResources(this.dMeasureExcitationGroup, "dMeasureExcitationGroup");
            this.dMeasureExcitationGroup.Name = "dMeasureExcitationGroup";
            this.dMeasureExcitationGroup.TabStop = false;
            // 
            // dMeasureServoOff
            // 
            resources.ApplyResources(this.dMeasureServoOff, "dMeasureServoOff");
            this.dMeasureServoOff.Checked = true;
            this.dMeasureServoOff.Name = "dMeasureServoOff";
            this.dMeasureServoOff.TabStop = true;
            // 
            // dMeasureServoOn
            // 
            resources.ApplyResources(this.dMeasureServoOn, "dMeasureServoOn");
            this.dMeasureServoOn.Name = "dMeasureServoOn";
            // 
            // dMeasureCountCaption
            // 
            resources.ApplyResources(this.dMeasureCountCaption, "dMeasureCountCaption");
            this.dMeasureCountCaption.Name = "dMeasureCountCaption";
            // 
            // dMeasureCommandGroup
            // 
            this.dMeasureCommandGroup.Controls.Add(this.dMeasureStop);
            this.dMeasureCommandGroup.Controls.Add(this.dMeasureStart);
            resources.ApplyResources(this.dMeasureCommandGroup, "dMeasureCommandGroup");
            this.dMeasureCommandGroup.Name = "dMeasureCommandGroup";
            this.dMeasureCommandGroup.TabStop = false;
            // 
            // dMeasureStop
            // 
            resources.ApplyResources(this.dMeasureStop, "dMeasureStop");
            this.dMeasureStop.ForeColor = System.Drawing.Color.White;
            this.dMeasureStop.Image = global::CalvaVik.SetupSystem.SS01050.Properties.Resources.ButtonFace_Stop;
            this.dMeasureStop.Name = "dMeasureStop";
            this.dMeasureStop.UseVisualStyleBackColor = false;
            // 
            // dMeasureStart
            // 
            resources.ApplyResources(this.dMeasureStart, "dMeasureStart");
            this.dMeasureStart.Name = "dMeasureStart";
            // 
            // dConditionGroup
            // 
            this.dConditionGroup.Controls.Add(this.dConditionOptionPanel);
            this.dConditionGroup.Controls.Add(this.dConditionParameterPanel);
            resources.ApplyResources(this.dConditionGroup, "dConditionGroup");
            this.dConditionGroup.Name = "dConditionGroup";
            this.dConditionGroup.TabStop = false;
            // 
            // dConditionOptionPanel
            // 
            this.dConditionOptionPanel.Controls.Add(this.dConditionCommandCaption);
            this.dConditionOptionPanel.Controls.Add(this.dConditionRestTimeUnit);
            this.dConditionOptionPanel.Controls.Add(this.dConditionSeparator);
            this.dConditionOptionPanel.Controls.Add(this.dConditionRestTimeValue);
            this.dConditionOptionPanel.Controls.Add(this.dConditionCommandValue);
            this.dConditionOptionPanel.Controls.Add(this.dConditionRestTimeCaption);
            this.dConditionOptionPanel.Controls.Add(this.dConditionCountCaption);
            this.dConditionOptionPanel.Controls.Add(this.dConditionCountValue);
            resources.ApplyResources(this.dConditionOptionPanel, "dConditionOptionPanel");
            this.dConditionOptionPanel.Name = "dConditionOptionPanel";
            // 
            // dConditionCommandCaption
            // 
            resources.ApplyResources(this.dConditionCommandCaption, "dConditionCommandCaption");
            this.dConditionCommandCaption.Name = "dConditionCommandCaption";
            // 
            // dConditionRestTimeUnit
            // 
            resources.ApplyResources(this.dConditionRestTimeUnit, "dConditionRestTimeUnit");
            this.dConditionRestTimeUnit.Name = "dConditionRestTimeUnit";
            // 
            // dConditionSeparator
            // 
            this.dConditionSeparator.LineColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.dConditionSeparator, "dConditionSeparator");
            this.dConditionSeparator.Name = "dConditionSeparator";
            // 
            // dConditionRestTimeValue
            // 
            resources.ApplyResources(this.dConditionRestTimeValue, "dConditionRestTimeValue");
            this.dConditionRestTimeValue.Name = "dConditionRestTimeValue";
            this.dConditionRestTimeValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dConditionCommandValue
            // 
            this.dConditionCommandValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dConditionCommandValue.FormattingEnabled = true;
            resources.ApplyResources(this.dConditionCommandValue, "dConditionCommandValue");
            this.dConditionCommandValue.Name = "dConditionCommandValue";
            // 
            // dConditionRestTimeCaption
            // 
            resources.ApplyResources(this.dConditionRestTimeCaption, "dConditionRestTimeCaption");
            this.dConditionRestTimeCaption.Name = "dConditionRestTimeCaption";
            // 
            // dConditionCountCaption
            // 
            resources.ApplyResources(this.dConditionCountCaption, "dConditionCountCaption");
            this.dConditionCountCaption.Name = "dConditionCountCaption";
            // 
            // dConditionCountValue
            // 
            resources.ApplyResources(this.dConditionCountValue, "dConditionCountValue");
            this.dConditionCountValue.Name = "dConditionCountValue";
            this.dConditionCountValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dConditionParameterPanel
            // 
            this.dConditionParameterPanel.Controls.Add(this.dConditionControlPanel);
            this.dConditionParameterPanel.Controls.Add(this.dConditionNumEdit1);
            this.dConditionParameterPanel.Controls.Add(this.dConditionNumEdit2);
            this.dConditionParameterPanel.Controls.Add(this.dConditionNumEdit3);
            this.dConditionParameterPanel.Controls.Add(this.dConditionNumEdit4);
            resources.ApplyResources(this.dConditionParameterPanel, "dConditionParameterPanel");
            this.dConditionParameterPanel.Name = "dConditionParameterPanel";
            // 
            // dConditionControlPanel
            // 
            this.dConditionControlPanel.Controls.Add(this.dCondCtrlCancel);
            this.dConditionControlPanel.Controls.Add(this.dCondCtrlDecision);
            this.dConditionControlPanel.Controls.Add(this.dCondCtrlEdit);
            resources.ApplyResources(this.dConditionControlPanel, "dConditionControlPanel");
            this.dConditionControlPanel.Name = "dConditionControlPanel";
            // 
            // dCondCtrlCancel
            // 
            resources.ApplyResources(this.dCondCtrlCancel, "dCondCtrlCancel");
            this.dCondCtrlCancel.Name = "dCondCtrlCancel";
            this.dCondCtrlCancel.UseVisualStyleBackColor = true;
            // 
            // dCondCtrlDecision
            // 
            resources.ApplyResources(this.dCondCtrlDecision, "dCondCtrlDecision");
            this.dCondCtrlDecision.Name = "dCondCtrlDecision";
            this.dCondCtrlDecision.UseVisualStyleBackColor = true;
            // 
            // dCondCtrlEdit
            // 
            resources.ApplyResources(this.dCondCtrlEdit, "dCondCtrlEdit");
            this.dCondCtrlEdit.Name = "dCondCtrlEdit";
            this.dCondCtrlEdit.UseVisualStyleBackColor = true;
            // 
            // dConditionNumEdit1
            // 
            resources.ApplyResources(this.dConditionNumEdit1, "dConditionNumEdit1");
            this.dConditionNumEdit1.LinkEnabled = true;
            this.dConditionNumEdit1.Name = "dConditionNumEdit1";
            this.dConditionNumEdit1.NameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dConditionNumEdit1.RangeVisible = false;
            this.dConditionNumEdit1.ValueEnabled = true;
            this.dConditionNumEdit1.ValueWidth = 140;
            // 
            // dConditionNumEdit2
            // 
            resources.ApplyResources(this.dConditionNumEdit2, "dConditionNumEdit2");
            this.dConditionNumEdit2.LinkEnabled = true;
            this.dConditionNumEdit2.Name = "dConditionNumEdit2";
            this.dConditionNumEdit2.NameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dConditionNumEdit2.RangeVisible = false;
            this.dConditionNumEdit2.ValueEnabled = true;
            this.dConditionNumEdit2.ValueWidth = 140;
            // 
            // dConditionNumEdit3
            // 
            resources.ApplyResources(this.dConditionNumEdit3, "dConditionNumEdit3");
            this.dConditionNumEdit3.LinkEnabled = true;
            this.dConditionNumEdit3.Name = "dConditionNumEdit3";
            this.dConditionNumEdit3.NameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dConditionNumEdit3.RangeVisible = false;
            this.dConditionNumEdit3.ValueEnabled = true;
            this.dConditionNumEdit3.ValueWidth = 140;
            // 
            // dConditionNumEdit4
            // 
            resources.ApplyResources(this.dConditionNumEdit4, "dConditionNumEdit4");
            this.dConditionNumEdit4.LinkEnabled = true;
            this.dConditionNumEdit4.Name = "dConditionNumEdit4";
            this.dConditionNumEdit4.NameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dConditionNumEdit4.RangeVisible = false;
            this.dConditionNumEdit4.ValueEnabled = true;
            this.dConditionNumEdit4.ValueWidth = 140;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dInternalCommandPanel);
            this.Name = "TuningExecInternal";
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.dInternalCommandPanel, 0);
            this.Controls.SetChildIndex(this.dBasicTuningModeTab, 0);
            this.Controls.SetChildIndex(this.dBasicTuningPanel, 0);
            this.Controls.SetChildIndex(this.dOptionPanel, 0);
            this.Controls.SetChildIndex(this.dDetailTuningPanel, 0);
            this.pnlBase.ResumeLayout(false);
            this.dInternalCommandPanel.ResumeLayout(false);
            this.dMeasureExcitationGroup.ResumeLayout(false);
            this.dMeasureCommandGroup.ResumeLayout(false);
            this.dConditionGroup.ResumeLayout(false);
            this.dConditionOptionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dConditionSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dConditionRestTimeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dConditionCountValue)).EndInit();
            this.dConditionParameterPanel.ResumeLayout(false);
            this.dConditionControlPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
