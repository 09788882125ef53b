/*
 * A Windows Forms panel that shows up to four on/off lamps and six formatted values for one axis,
 * each read from an address through a single-command request. InitParamterInfo binds each slot to
 * a row of the axis's application address table, chosen by Division and Code. Binding shows the
 * slot and builds its read command once. Monitor then sends one request per visible slot, parses
 * the reply by the row's data length and passes the text to setMonitorAlarmLamp or setMonitorData,
 * which move the update onto the UI thread. Lamp2 also feeds a latched torque limit status, which
 * StartMonitorTorqueLimitStatus resets and EndMonitorTorqueLimitStatus returns.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06300.UIParts;
using CalvaVik.SetupSystem.SS06300.ScreenMain;

namespace CalvaVik.SetupSystem.SS06300.Running
{
    /// <summary>
    /// The base class provides the container whose Axis is used when InitParamterInfo gets no
    /// manager.
    /// </summary>
    public class CtrlExtMonitor : UserControlWithContainer
    {
        /// <summary>
        /// Keys for the four lamp slots. initControlInfo maps lamp1 to lamp4 onto the name and lamp
        /// labels with the same number, and lamp2 also drives the torque limit status.
        /// </summary>
        public enum IDX_AlarmLamp
        {
            lamp1,
            lamp2,
            lamp3,
            lamp4
        }

        /// <summary>
        /// Keys for the six value slots, which initControlInfo maps onto ctrlMonitorData1 to
        /// ctrlMonitorData6.
        /// </summary>
        public enum IDX_MonitorData
        {
            data1,
            data2,
            data3,
            data4,
            data5,
            data6
        }

        /// <summary>
        /// Division and Code together select one row of the application address table.
        /// </summary>
        public struct MdbAppInfo
        {
            public string Division;
            public string Code;
        }

        /// <summary>
        /// Pairs a name label with a lamp label and the address row bound to them. Both labels stay
        /// hidden until SetAppAddrRow runs.
        /// </summary>
        private class InfoAlarmLamp
        {
            public InfoAlarmLamp(Label name, Label lamp)
            {
                this.Name = name;
                this.Name.Visible = false;

                this.Lamp = lamp;
                this.Lamp.Visible = false;

                this.Info = null;
            }

            public Label Name { get; private set; }
            public Label Lamp { get; private set; }
            public DSAmpInfo.TBL_500_SetupApplicationAddressRow Info { get; private set; }
            /// <summary>
            /// The prebuilt read command. It stays null until a row is bound, and Monitor sends it
            /// as it is.
            /// </summary>
            public string Command { get; private set; }

            /// <summary>
            /// The row stores the length as text. byte.Parse throws if it is not a number from 0 to
            /// 255. With no row the length is 0.
            /// </summary>
            public byte DataLen
            {
                get
                {
                    if (this.Info != null)
                    {
                        return byte.Parse(this.Info.DataLen);
                    }

                    return 0;
                }
            }

            /// <summary>
            /// A lamp counts as configured once it is shown, and only shown lamps are polled.
            /// </summary>
            public bool Visible
            {
                get
                {
                    return this.Lamp.Visible;
                }
            }

            /// <summary>
            /// info must not be null, because its ParameterName is read before anything else.
            /// DataLen must also parse, since it goes into the command built below.
            /// </summary>
            public void SetAppAddrRow(DSAmpInfo.TBL_500_SetupApplicationAddressRow info)
            {
                this.Info = info;
                this.Name.Text = this.Info.ParameterName;
                this.Name.Visible = true;
                this.Lamp.Visible = true;

                if (this.Info != null)
                {
                    // The address goes out as six uppercase hex digits, e.g. 0x1A2B becomes
                    // "001A2B".
                    Command = AddressParameterReadService.CreateSendServiceString(
                        this.Info.Address.ToString("X6"),
                        DataLen
                        );
                }
            }

            /// <summary>
            /// Image index 0 is the gray lamp and 1 the yellow one, matching the key order in
            /// imgsLamp.
            /// </summary>
            public void SetLampStatus(bool sts)
            {
                int idx = sts ? 1 : 0;
                this.Lamp.ImageIndex = idx;
            }

        }

        /// <summary>
        /// Wraps one value display and its bound row the same way InfoAlarmLamp wraps a lamp,
        /// except that the display is initialised from the row itself.
        /// </summary>
        private class InfoMonitorData
        {
            public InfoMonitorData(CtrlParameterDisp ctrl)
            {
                this.Ctrl = ctrl;
                this.Ctrl.Visible = false;

                this.Info = null;
            }

            public CtrlParameterDisp Ctrl { get; private set; }
            public DSAmpInfo.TBL_500_SetupApplicationAddressRow Info { get; private set; }
            public string Command { get; private set; }

            /// <summary>
            /// Follows the same rule as the lamp's DataLen. The byte is passed both when the
            /// command is built and when the reply is parsed.
            /// </summary>
            public byte DataLen
            {
                get
                {
                    if (this.Info != null)
                    {
                        return byte.Parse(this.Info.DataLen);
                    }

                    return 0;
                }
            }

            /// <summary>
            /// As with lamps, a shown display marks a bound slot, and Monitor polls only those.
            /// </summary>
            public bool Visible
            {
                get
                {
                    return this.Ctrl.Visible;
                }
            }

            /// <summary>
            /// info must not be null. ControlInit receives the row and its name before the display
            /// is made visible.
            /// </summary>
            public void SetAppAddrRow(DSAmpInfo.TBL_500_SetupApplicationAddressRow info)
            {
                this.Info = info;
                this.Ctrl.ControlInit(this.Info.ParameterName, this.Info);
                this.Ctrl.Visible = true;


                if (this.Info != null)
                {
                    Command = AddressParameterReadService.CreateSendServiceString(
                        this.Info.Address.ToString("X6"),
                        DataLen
                        );
                }
            }

            /// <summary>
            /// Called from setMonitorData once that method is on the UI thread.
            /// </summary>
            public void SetValue(string val)
            {
                this.Ctrl.Value = val;
            }
        }

        /// <summary>
        /// Set by InitParamterInfo and null before that call. It supplies the axis number for every
        /// request and the address table for the row lookups.
        /// </summary>
        private AxisManager axisMng;

        /// <summary>
        /// Both dictionaries are filled in initControlInfo with one entry for every enum value, so
        /// indexing them by any key succeeds.
        /// </summary>
        private Dictionary<IDX_AlarmLamp, InfoAlarmLamp> monLamps;
        private Dictionary<IDX_MonitorData, InfoMonitorData> monDatas;



        /// <summary>
        /// Holds 0 or 1. setTorqueLimit writes it on whichever thread runs Monitor or
        /// StartMonitorTorqueLimitStatus, without a lock.
        /// </summary>
        private decimal torqueLimitStatus;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpMonitor;
        private System.Windows.Forms.Panel pnlAlarmLamp;
        private System.Windows.Forms.TableLayoutPanel layoutMonitorData;
        private System.Windows.Forms.TableLayoutPanel layoutAlarmLamp;
        private System.Windows.Forms.Label lblAlarmLamp1;
        private System.Windows.Forms.ImageList imgsLamp;
        private System.Windows.Forms.Label lblAlarmName1;
        private System.Windows.Forms.Label lblAlarmLamp2;
        private System.Windows.Forms.Label lblAlarmLamp3;
        private System.Windows.Forms.Label lblAlarmLamp4;
        private System.Windows.Forms.Label lblAlarmName2;
        private System.Windows.Forms.Label lblAlarmName4;
        private System.Windows.Forms.Label lblAlarmName3;
        private CtrlParameterDisp ctrlMonitorData1;
        private CtrlParameterDisp ctrlMonitorData6;
        private CtrlParameterDisp ctrlMonitorData5;
        private CtrlParameterDisp ctrlMonitorData4;
        private CtrlParameterDisp ctrlMonitorData3;
        private CtrlParameterDisp ctrlMonitorData2;


        /// <summary>
        /// After construction every slot is hidden, so Monitor polls nothing until InitParamterInfo
        /// has bound rows.
        /// </summary>
        public CtrlExtMonitor()
        {
            InitializeComponent();
            initControlInfo();
        }

        /// <summary>
        /// Must run before Monitor or StartMonitorTorqueLimitStatus, because both use axisMng. A
        /// null manager falls back to the container's axis.
        /// </summary>
        public void InitParamterInfo(
            AxisManager axisManager,
            IDictionary<IDX_AlarmLamp, MdbAppInfo> dicAlarm,
            IDictionary<IDX_MonitorData, MdbAppInfo> dicMonitor)
        {
            if (axisManager == null)
            {
                this.axisMng = this.container.Axis;
            }
            else
            {
                this.axisMng = axisManager;
            }

            // Lamps are bound before value slots, and both lookups use the address table of the
            // axis chosen above.
            this.setInfoLamp(dicAlarm);
            this.setInfoData(dicMonitor);
        }

        /// <summary>
        /// Polls every slot whose control is visible. Control.Visible also reads false while this
        /// panel or a parent is hidden, so nothing is polled then. The first request that does not
        /// complete ends the whole cycle, and the slots after it keep their previous display.
        /// </summary>
        public void Monitor()
        {
            // The axis number is read once, so every request in one cycle goes to the same axis.
            byte axisNo = this.axisMng.AxisNumber;
            
            foreach (var kv in this.monLamps)
            {
                if (kv.Value.Visible)
                {
                    // Each slot gets its own request with a single command, so RecvService[0]
                    // holds that slot's reply.
                    var request = new RequestProcess(axisNo,PriorityLevel.Usually);

                    request.SendService.Add(kv.Value.Command);
                    AxisUtils.LoggedCommandRequest(request);
                    if (request.Result != CommunicationResult.Success)
                    {
                        return;
                    }

                    // ParseRecieveValue splits the reply using DataLen, and only its first value
                    // is used.
                    string readData = AddressParameterReadService.ParseRecieveValue(kv.Value.DataLen, request.RecvService[0])[0];

                    this.setMonitorAlarmLamp(kv.Value, readData);

                    // Lamp2 doubles as the torque limit source, so any nonzero read during polling
                    // latches the status.
                    if (kv.Key == IDX_AlarmLamp.lamp2)
                    {
                        this.setTorqueLimit(readData);
                    }

                }
            }
            
            // Value slots are reached only when every visible lamp read succeeded, because a
            // failed lamp request returns before this loop.
            foreach (var kv in this.monDatas)
            {
                if (kv.Value.Visible)
                {
                    var request = new RequestProcess(axisNo, PriorityLevel.Usually);

                    request.SendService.Add(kv.Value.Command);
                    AxisUtils.LoggedCommandRequest(request);

                    if (request.Result != CommunicationResult.Success)
                    {
                        return;
                    }

                    string readData = AddressParameterReadService.ParseRecieveValue(kv.Value.DataLen, request.RecvService[0])[0];

                    this.setMonitorData(kv.Value, readData);
                }
            }
        }

        /// <summary>
        /// Resets the latch before reading, so a failed request leaves the status at 0 instead of
        /// carrying over an earlier result. It reads lamp2 even when that lamp is not shown.
        /// </summary>
        public void StartMonitorTorqueLimitStatus()
        {
            this.torqueLimitStatus = 0;

            // Command and DataLen hold a real read only if InitParamterInfo bound a row to lamp2.
            var lamp = this.monLamps[IDX_AlarmLamp.lamp2];

            var request = new RequestProcess(this.axisMng.AxisNumber, PriorityLevel.Usually);

            request.SendService.Add(lamp.Command);
            AxisUtils.LoggedCommandRequest(request);

            if (request.Result != CommunicationResult.Success)
            {
                return;
            }

            string readData = AddressParameterReadService.ParseRecieveValue(lamp.DataLen, request.RecvService[0])[0];

            // The lamp display is refreshed as well, through the same UI-thread posting that
            // Monitor uses.
            this.setMonitorAlarmLamp(lamp, readData);

            this.setTorqueLimit(readData);
        }

        /// <summary>
        /// Returns 0 or 1: whether lamp2 read nonzero at any point since the last Start call.
        /// Nothing is stopped here.
        /// </summary>
        public decimal EndMonitorTorqueLimitStatus()
        {
            return this.torqueLimitStatus;
        }

        /// <summary>
        /// Must follow InitializeComponent, because the labels and displays it wraps are created
        /// there. Every slot starts hidden until a row is assigned.
        /// </summary>
        private void initControlInfo()
        {
            this.monLamps = new Dictionary<IDX_AlarmLamp, InfoAlarmLamp>();

            // Each InfoAlarmLamp constructor hides both of its labels, so an unbound lamp never
            // shows.
            this.monLamps.Add(IDX_AlarmLamp.lamp1, new InfoAlarmLamp(this.lblAlarmName1, this.lblAlarmLamp1));
            this.monLamps.Add(IDX_AlarmLamp.lamp2, new InfoAlarmLamp(this.lblAlarmName2, this.lblAlarmLamp2));
            this.monLamps.Add(IDX_AlarmLamp.lamp3, new InfoAlarmLamp(this.lblAlarmName3, this.lblAlarmLamp3));
            this.monLamps.Add(IDX_AlarmLamp.lamp4, new InfoAlarmLamp(this.lblAlarmName4, this.lblAlarmLamp4));
            
            // Each InfoMonitorData constructor hides its display in the same way.
            this.monDatas = new Dictionary<IDX_MonitorData, InfoMonitorData>();
            this.monDatas.Add(IDX_MonitorData.data1, new InfoMonitorData(this.ctrlMonitorData1));
            this.monDatas.Add(IDX_MonitorData.data2, new InfoMonitorData(this.ctrlMonitorData2));
            this.monDatas.Add(IDX_MonitorData.data3, new InfoMonitorData(this.ctrlMonitorData3));
            this.monDatas.Add(IDX_MonitorData.data4, new InfoMonitorData(this.ctrlMonitorData4));
            this.monDatas.Add(IDX_MonitorData.data5, new InfoMonitorData(this.ctrlMonitorData5));
            this.monDatas.Add(IDX_MonitorData.data6, new InfoMonitorData(this.ctrlMonitorData6));
        }

        /// <summary>
        /// Entries with no matching row leave their slot hidden, so Monitor never polls them. A
        /// slot filled by an earlier call stays visible and polled.
        /// </summary>
        private void setInfoLamp(
            IDictionary<IDX_AlarmLamp, MdbAppInfo> dicAlarm)

        {
            // The lookup table comes from axisMng, which InitParamterInfo sets before calling this
            // method.
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500 = this.axisMng.TBL500SetupApplicationAddress;
            
            foreach (var kv in dicAlarm)
            {
                var row = tbl500.SelectRow(kv.Value.Division, kv.Value.Code);

                if (row != null)
                {
                    var ctrl = monLamps[kv.Key];
                    ctrl.SetAppAddrRow(row);
                }
            }
        }

        /// <summary>
        /// Follows the same rule as setInfoLamp for the six value slots: entries without a matching
        /// row stay hidden, and slots bound earlier stay bound.
        /// </summary>
        private void setInfoData(
            IDictionary<IDX_MonitorData, MdbAppInfo> dicMonitor)
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500 = this.axisMng.TBL500SetupApplicationAddress;

            foreach (var kv in dicMonitor)
            {
                var row = tbl500.SelectRow(kv.Value.Division, kv.Value.Code);

                if (row != null)
                {
                    var ctrl = monDatas[kv.Key];
                    ctrl.SetAppAddrRow(row);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. Monitor may call it from another thread, in which case the update
        /// is posted with BeginInvoke and can land after Monitor has returned. An unparsable or
        /// overflowing value (e.g. "1FF", over one byte) leaves the lamp off; "00" is off and "1F"
        /// is on.
        /// </summary>
        private void setMonitorAlarmLamp(
            InfoAlarmLamp ctrl,
            string readdata)
        {
            // Off the UI thread, the method posts a call to itself with the same arguments and
            // returns, so the parse below runs only on the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker action = () => {
                    this.setMonitorAlarmLamp(ctrl, readdata);
                };
                this.BeginInvoke(action);
                return;
            }

            // The lamp starts as off, so any parse failure falls through to an off lamp.
            bool bval = false;

            try
            {
                byte bin = byte.Parse(readdata, NumberStyles.HexNumber);

                if (bin != 0)
                {
                    bval = true;
                }
            }
            catch
            {
            }

            ctrl.SetLampStatus(bval);
        }

        private void setMonitorData(
            InfoMonitorData ctrl,
            string readdata)
        {
            // Uses the same marshalling as setMonitorAlarmLamp. ctrl and readdata are captured, so
            // a posted call shows this cycle's value even if it runs later.
            if (this.InvokeRequired)
            {
                MethodInvoker action = () => {
                    this.setMonitorData(ctrl, readdata);
                };
                this.BeginInvoke(action);
                return;
            }

            // ctrl.Info is the row bound in SetAppAddrRow, and its DataTypeCode decides how the
            // value is formatted.
            string strResult = this.getDisplayValue(readdata, ctrl.Info);

            ctrl.SetValue(strResult);
        }

        /// <summary>
        /// Latches only: a nonzero byte sets the status to 1, while zero or an unparsable value
        /// leaves it as it was. Only StartMonitorTorqueLimitStatus resets it. This runs on the
        /// calling thread, not through BeginInvoke.
        /// </summary>
        private void setTorqueLimit(string readData)
        {
            try
            {
                // Parses the text as hex: "01" sets the status to 1, while "100" overflows a byte,
                // throws and is ignored.
                byte bin = byte.Parse(readData, NumberStyles.HexNumber);
                if (bin != 0)
                {
                    this.torqueLimitStatus = 1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Codes in the first group are shown as scaled numbers and those in the second as table
        /// texts. Any other code yields an empty string.
        /// </summary>
        private string getDisplayValue(string readdata, DSAmpInfo.TBL_500_SetupApplicationAddressRow row)
        {
            // Starts empty, so the default branch returns an empty string.
            var rtn = String.Empty;

            switch (row.DataTypeCode)
            {
                #region 数値／軸番号／PATT番号／Table番号／CMN番号／System番号

                case "03":
                case "04":
                case "01":
                case "02":
                case "80":
                case "81":
                    {
                        // ParseParameterHexValue turns the raw hex into a decimal using the row,
                        // and ParameterToDispString formats that decimal using the same row.
                        decimal param = AxisUtils.ParseParameterHexValue(readdata, row);
                        rtn = AxisUtils.ParameterToDispString(param, row);
                    }
                    break;

                #endregion

                #region Table

                case "10":
                case "20":
                    // These types show the name of a table item instead of the number.
                    rtn = this.createTableText(readdata, row);
                    break;

                #endregion

                default:
                    break;
            }

            return rtn;
        }

        /// <summary>
        /// Looks up the display name for the raw hex among the amp's table items for this master
        /// code. A fresh DSAmpInfo is loaded on every call. With no match, the text is empty.
        /// MasterCode must parse as a short.
        /// </summary>
        private string createTableText(string hex, DSAmpInfo.TBL_500_SetupApplicationAddressRow rowInfo) 
        {
            string display = string.Empty;

            DSAmpInfo tblInfo = new DSAmpInfo();

            // The query is keyed by the row's main and sub IDs, its master code and the raw hex
            // string exactly as it was read.
            tblInfo.LoadTBL_121_AmpTableItemValue(
                rowInfo.AmpMainID,rowInfo.AmpSubID,short.Parse(rowInfo.MasterCode),hex);

            if (tblInfo.EXT_TBL_121_AmpTableItemValue.Count > 0)
            {
                // When several items match, only the first one is shown.
                display = tblInfo.EXT_TBL_121_AmpTableItemValue[0].TableValueNameString;
            }

            return display;
        }

        /// <summary>
        /// Disposes the designer container, which owns imgsLamp. The base call disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The value displays fill a two-column grid, with data1 to data3 in
        /// column 0 and data4 to data6 in column 1. The lamps fill four columns, with names in row
        /// 0 and lamps in row 1. Texts, sizes and positions come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlExtMonitor));
            this.grpMonitor = new System.Windows.Forms.GroupBox();
            this.layoutMonitorData = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlMonitorData6 = new CtrlParameterDisp();
            this.ctrlMonitorData5 = new CtrlParameterDisp();
            this.ctrlMonitorData4 = new CtrlParameterDisp();
            this.ctrlMonitorData3 = new CtrlParameterDisp();
            this.ctrlMonitorData2 = new CtrlParameterDisp();
            this.ctrlMonitorData1 = new CtrlParameterDisp();
            this.pnlAlarmLamp = new System.Windows.Forms.Panel();
            this.layoutAlarmLamp = new System.Windows.Forms.TableLayoutPanel();
            this.lblAlarmLamp4 = new System.Windows.Forms.Label();
            this.imgsLamp = new System.Windows.Forms.ImageList(this.components);
            this.lblAlarmName4 = new System.Windows.Forms.Label();
            this.lblAlarmLamp3 = new System.Windows.Forms.Label();
            this.lblAlarmName3 = new System.Windows.Forms.Label();
            this.lblAlarmLamp2 = new System.Windows.Forms.Label();
            this.lblAlarmName2 = new System.Windows.Forms.Label();
            this.lblAlarmLamp1 = new System.Windows.Forms.Label();
            this.lblAlarmName1 = new System.Windows.Forms.Label();
            this.grpMonitor.SuspendLayout();
            this.layoutMonitorData.SuspendLayout();
            this.pnlAlarmLamp.SuspendLayout();
            this.layoutAlarmLamp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMonitor
            // 
            this.grpMonitor.Controls.Add(this.layoutMonitorData);
            this.grpMonitor.Controls.Add(this.pnlAlarmLamp);
            resources.ApplyResources(this.grpMonitor, "grpMonitor");
            this.grpMonitor.Name = "grpMonitor";
            this.grpMonitor.TabStop = false;
            // 
            // layoutMonitorData
            // 
            resources.ApplyResources(this.layoutMonitorData, "layoutMonitorData");
            this.layoutMonitorData.Controls.Add(this.ctrlMonitorData6, 1, 2);
            this.layoutMonitorData.Controls.Add(this.ctrlMonitorData5, 1, 1);
            this.layoutMonitorData.Controls.Add(this.ctrlMonitorData4, 1, 0);
            this.layoutMonitorData.Controls.Add(this.ctrlMonitorData3, 0, 2);
            this.layoutMonitorData.Controls.Add(this.ctrlMonitorData2, 0, 1);
            this.layoutMonitorData.Controls.Add(this.ctrlMonitorData1, 0, 0);
            this.layoutMonitorData.Name = "layoutMonitorData";
            // 
            // ctrlMonitorData6
            // 
            resources.ApplyResources(this.ctrlMonitorData6, "ctrlMonitorData6");
            this.ctrlMonitorData6.MinimumSize = new System.Drawing.Size(282, 35);
            this.ctrlMonitorData6.Name = "ctrlMonitorData6";
            this.ctrlMonitorData6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlMonitorData6.Value = null;
            // 
            // ctrlMonitorData5
            // 
            resources.ApplyResources(this.ctrlMonitorData5, "ctrlMonitorData5");
            this.ctrlMonitorData5.MinimumSize = new System.Drawing.Size(282, 35);
            this.ctrlMonitorData5.Name = "ctrlMonitorData5";
            this.ctrlMonitorData5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlMonitorData5.Value = null;
            // 
            // ctrlMonitorData4
            // 
            resources.ApplyResources(this.ctrlMonitorData4, "ctrlMonitorData4");
            this.ctrlMonitorData4.MinimumSize = new System.Drawing.Size(282, 35);
            this.ctrlMonitorData4.Name = "ctrlMonitorData4";
            this.ctrlMonitorData4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlMonitorData4.Value = null;
            // 
            // ctrlMonitorData3
            // 
            resources.ApplyResources(this.ctrlMonitorData3, "ctrlMonitorData3");
            this.ctrlMonitorData3.MinimumSize = new System.Drawing.Size(282, 35);
            this.ctrlMonitorData3.Name = "ctrlMonitorData3";
            this.ctrlMonitorData3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlMonitorData3.Value = null;
            // 
            // ctrlMonitorData2
            // 
            resources.ApplyResources(this.ctrlMonitorData2, "ctrlMonitorData2");
            this.ctrlMonitorData2.MinimumSize = new System.Drawing.Size(282, 35);
            this.ctrlMonitorData2.Name = "ctrlMonitorData2";
            this.ctrlMonitorData2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlMonitorData2.Value = null;
            // 
            // ctrlMonitorData1
            // 
            resources.ApplyResources(this.ctrlMonitorData1, "ctrlMonitorData1");
            this.ctrlMonitorData1.MinimumSize = new System.Drawing.Size(282, 35);
            this.ctrlMonitorData1.Name = "ctrlMonitorData1";
            this.ctrlMonitorData1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlMonitorData1.Value = null;
            // 
            // pnlAlarmLamp
            // 
            this.pnlAlarmLamp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAlarmLamp.Controls.Add(this.layoutAlarmLamp);
            resources.ApplyResources(this.pnlAlarmLamp, "pnlAlarmLamp");
            this.pnlAlarmLamp.Name = "pnlAlarmLamp";
            // 
            // layoutAlarmLamp
            // 
            resources.ApplyResources(this.layoutAlarmLamp, "layoutAlarmLamp");
            this.layoutAlarmLamp.Controls.Add(this.lblAlarmLamp4, 3, 1);
            this.layoutAlarmLamp.Controls.Add(this.lblAlarmName4, 3, 0);
            this.layoutAlarmLamp.Controls.Add(this.lblAlarmLamp3, 2, 1);
            this.layoutAlarmLamp.Controls.Add(this.lblAlarmName3, 2, 0);
            this.layoutAlarmLamp.Controls.Add(this.lblAlarmLamp2, 1, 1);
            this.layoutAlarmLamp.Controls.Add(this.lblAlarmName2, 1, 0);
            this.layoutAlarmLamp.Controls.Add(this.lblAlarmLamp1, 0, 1);
            this.layoutAlarmLamp.Controls.Add(this.lblAlarmName1, 0, 0);
            this.layoutAlarmLamp.Name = "layoutAlarmLamp";
            // 
            // lblAlarmLamp4
            // 
            resources.ApplyResources(this.lblAlarmLamp4, "lblAlarmLamp4");
            this.lblAlarmLamp4.ImageList = this.imgsLamp;
            this.lblAlarmLamp4.Name = "lblAlarmLamp4";
            // 
            // imgsLamp
            // 
            this.imgsLamp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgsLamp.ImageStream")));
            this.imgsLamp.TransparentColor = System.Drawing.Color.Transparent;
            this.imgsLamp.Images.SetKeyName(0, "RampGray.ico");
            this.imgsLamp.Images.SetKeyName(1, "RampYellow.ico");
            // 
            // lblAlarmName4
            // 
            resources.ApplyResources(this.lblAlarmName4, "lblAlarmName4");
            this.lblAlarmName4.Name = "lblAlarmName4";
            // 
            // lblAlarmLamp3
            // 
            resources.ApplyResources(this.lblAlarmLamp3, "lblAlarmLamp3");
            this.lblAlarmLamp3.ImageList = this.imgsLamp;
            this.lblAlarmLamp3.Name = "lblAlarmLamp3";
            // 
            // lblAlarmName3
            // 
            resources.ApplyResources(this.lblAlarmName3, "lblAlarmName3");
            this.lblAlarmName3.Name = "lblAlarmName3";
            // 
            // lblAlarmLamp2
            // 
            resources.ApplyResources(this.lblAlarmLamp2, "lblAlarmLamp2");
            this.lblAlarmLamp2.ImageList = this.imgsLamp;
            this.lblAlarmLamp2.Name = "lblAlarmLamp2";
            // 
            // lblAlarmName2
            // 
            resources.ApplyResources(this.lblAlarmName2, "lblAlarmName2");
            this.lblAlarmName2.Name = "lblAlarmName2";
            // 
            // lblAlarmLamp1
            // 
            resources.ApplyResources(this.lblAlarmLamp1, "lblAlarmLamp1");
            this.lblAlarmLamp1.ImageList = this.imgsLamp;
            this.lblAlarmLamp1.Name = "lblAlarmLamp1";
            // 
            // lblAlarmName1
            // 
            resources.ApplyResources(this.lblAlarmName1, "lblAlarmName1");
            this.lblAlarmName1.Name = "lblAlarmName1";
            // 
            // CtrlExtMonitor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpMonitor);
            this.Name = "CtrlExtMonitor";
            this.grpMonitor.ResumeLayout(false);
            this.layoutMonitorData.ResumeLayout(false);
            this.pnlAlarmLamp.ResumeLayout(false);
            this.layoutAlarmLamp.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
