/*
 * Runs the communication side of a jog-based tuning pass for one servo axis. It writes trace
 * settings into amplifier parameters, starts and stops the trace, and drives a jog through a
 * TestOperationManager: servo on, then a delayed Plus or Minus, repeated Continue requests, and
 * finally servo off. After the jog it reads the sampled ring buffer back and splits each point
 * into per-channel value lists. OnPrepareLoad must run before any parameter access, and Start must
 * run before the jog calls. Results from response callbacks and the start timer reach listeners
 * only through CommEvent, guided by the shared completeJog, completeTrace and direction fields.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Timers;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01062.Data;
using CalvaVik.SetupSystem.SS04000.Communication;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS06300;
using CalvaVik.SetupSystem.SS06100;

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Sequence
{
    public class DuringTuningComm
    {
        #region Constant and Fields


        /// <summary>
        /// Passed as the polling time to SuspendDriveRecorder. It is also the repeat period of the
        /// ServoOn request issued after the second-direction jog finishes.
        /// </summary>
        private const int PollingTime_DrvRecSuspend = 500;
        /// <summary>
        /// Timeout handed to SuspendDriveRecorder; a Timeout result is still accepted as success.
        /// </summary>
        private const int Timeout_DrvRecSuspend = 10000;
        /// <summary>
        /// Period passed with the Continue request that follows an accepted Plus/Minus command.
        /// </summary>
        private const int PositioningContinuePeriod = 50;
        /// <summary>
        /// Interval of waitStartJogTimer, which System.Timers.Timer takes in milliseconds. The
        /// Plus/Minus command therefore goes out 2000 ms, or 2 s, after servo on succeeds.
        /// </summary>
        private const int WaitStartJogTimeout = 2000;

        /// <summary>
        /// Handler chain behind CommEvent, invoked by raiseNotifyCommEvent.
        /// </summary>
        private FromCommEventHandler cb;
        private DuringTuningSeq seq;
        /// <summary>
        /// Axis context set by OnPrepareLoad; needed for drive recorder support checks and alarm
        /// checks.
        /// </summary>
        private AxisManager Axis;
        private byte AxisNo;
        private TuningCommonInfo TuningInfo;
        /// <summary>
        /// Address table that ReadAmpParameter and WriteAmpParameter use to turn a division and
        /// code pair into an amplifier address.
        /// </summary>
        private ApplicationAddressInfoManager AppAddrInfo;
        /// <summary>
        /// Created by Start and set to null by terminateTestOperation. The timer callback checks
        /// for null because teardown may happen before the timer fires.
        /// </summary>
        private TestOperationManager testOperator;
        /// <summary>
        /// Sign chosen in SyncRequestJogReady. ASyncRequestJogStart combines it with the direction
        /// to pick Plus or Minus.
        /// </summary>
        private bool isCurrentCommandMinus;
        /// <summary>
        /// Decides whether a finished jog raises Finish at once (First) or first waits for the
        /// trace to complete (Second).
        /// </summary>
        private Direction currentCommandDirection;
        /// <summary>
        /// Set to true when a Plus/Minus or Continue response reports "0C"; reset by each
        /// ASyncRequestJogStart.
        /// </summary>
        private bool completeJog;
        /// <summary>
        /// Set only by checkTraceStatus when the trace reports TraceComplete, and cleared by every
        /// sendTraceExecute.
        /// </summary>
        private bool completeTrace;
        /// <summary>
        /// One-shot delay timer. While it is non-null, a further servo-on success does not start a
        /// second timer. The Elapsed handler stops the timer and clears the field after sending the
        /// jog.
        /// </summary>
        private System.Timers.Timer waitStartJogTimer;
        /// <summary>
        /// First starts the trace and moves in the chosen sign; Second moves in the opposite sign.
        /// </summary>
        public enum Direction
        {
            First,
            Second
        }
        #endregion


        #region Constructor
        public DuringTuningComm(DuringTuningSeq seq)
        {
            this.seq = seq;
        }
        #endregion


        #region Public Methods
        /// <summary>
        /// Must be called before any parameter read or write, since those methods dereference
        /// AppAddrInfo and TuningInfo.
        /// </summary>
        public void OnPrepareLoad(AxisManager axis, byte axisNo, TuningCommonInfo tuningInfo, ApplicationAddressInfoManager appAddrInfo)
        {
            Axis = axis;
            AxisNo = axisNo;
            TuningInfo = tuningInfo;
            AppAddrInfo = appAddrInfo;
        }

        /// <summary>
        /// Resolves the address for the division and code pair, then reads it on AxisNo. A missing
        /// value becomes a SetupApplicationException, so callers always get a number or an
        /// exception.
        /// </summary>
        public decimal ReadAmpParameter(string division, string code)
        {
            ApplicationAddressInfoManager.AppAddrInfo appAddrInfo = AppAddrInfo[division, code];
            Nullable<decimal> value = AxisUtils.ReadParameterValue(AxisNo, appAddrInfo);
            if (value.HasValue == false)
            {
                throw new SetupApplicationException(Properties.Resources.Msg_ErrAmpRead);
            }
            return value.Value;
        }

        /// <summary>
        /// Same lookup as ReadAmpParameter, but writes the value; an unsuccessful write throws
        /// instead of returning a flag.
        /// </summary>
        public void WriteAmpParameter(string division, string code, decimal value)
        {
            ApplicationAddressInfoManager.AppAddrInfo appAddrInfo = AppAddrInfo[division, code];
            bool isSucess = AxisUtils.WriteParameterValue(AxisNo, appAddrInfo, value);
            if (isSucess == false)
            {
                throw new SetupApplicationException(Properties.Resources.Msg_ErrAmpWrite);
            }
        }

        /// <summary>
        /// Creates a fresh test-operation manager and subscribes to its error and response events.
        /// SyncRequestJogReady and ASyncRequestJogStart use testOperator without a null check, so
        /// they depend on this call.
        /// </summary>
        public void Start()
        {
            testOperator = new TestOperationManager(SystemConstant.ApplicationCulture);
            testOperator.Error += new EventHandler<TestOperationManager.TestOperationErrorEventArgs>(testOperator_Error);
            testOperator.OperationResponseReceived += new EventHandler<TestOperationManager.ResponseOperationEventArgs>(testOperator_OperationResponseReceived);
        }

        /// <summary>
        /// Sends End to the test operation, then disposes it. It always reports true.
        /// </summary>
        public bool Exit()
        {
            terminateTestOperation(true);
            return true;
        }

        /// <summary>
        /// Disposes the test operation without sending End first.
        /// </summary>
        public void Dispose()
        {
            terminateTestOperation(false);
        }

        /// <summary>
        /// Writes the complete trace setup into division "160" in a fixed order: mode, sampling
        /// standard, sampling cycle, trigger mode, per-channel selections, then trigger level,
        /// slope and buffer point. A failing write throws at that point, and the writes before it
        /// stay on the amplifier.
        /// </summary>
        public void SyncWriteOpeTraceCondition()
        {
            string division = "160";
            WriteAmpParameter(division, "010", Convert.ToDecimal(TuningInfo.TraceCondition.TraceMode));
            WriteAmpParameter(division, "020", Convert.ToDecimal(TuningInfo.TraceCondition.SamplingStandard));
            WriteAmpParameter(division, "025", Convert.ToDecimal(TuningInfo.TraceCondition.SamplingCycle));
            WriteAmpParameter(division, "070", Convert.ToDecimal(TuningInfo.TraceCondition.TriggerMode));

            // Each analog channel's selection parameter, located by GetTraceSelectParamCode,
            // receives that channel's ParamId.
            foreach (Channel ch in TuningInfo.DicAnalogCh.Keys)
            {
                TraceAnalogChInfo info = TuningInfo.DicAnalogCh[ch];
                WriteAmpParameter(division, ch.GetTraceSelectParamCode(), Convert.ToDecimal(info.ParamId));
            }

            // Digital channels write their stored byte, rather than a parameter id, into their
            // selection parameter.
            foreach (Channel ch in TuningInfo.DicDigitalCh.Keys)
            {
                byte proccessBit = TuningInfo.DicDigitalCh[ch];
                WriteAmpParameter(division, ch.GetTraceSelectParamCode(), Convert.ToDecimal(proccessBit));
            }

            // The trigger level is already decimal, so it is written without conversion.
            WriteAmpParameter(division, "090", TuningInfo.TraceCondition.TriggerLevel);
            WriteAmpParameter(division, "100", Convert.ToDecimal(TuningInfo.TraceCondition.TriggerSlope));
            WriteAmpParameter(division, "110", Convert.ToDecimal(TuningInfo.TraceCondition.TriggerBufferPoint));
        }

        /// <summary>
        /// Rewrites only the sampling standard and the trigger buffer point, a subset of what
        /// SyncWriteOpeTraceCondition writes.
        /// </summary>
        public void SyncWriteConditionUpdatedSetting()
        {
            string division = "160";
            WriteAmpParameter(division, "020", Convert.ToDecimal(TuningInfo.TraceCondition.SamplingStandard));
            WriteAmpParameter(division, "110", Convert.ToDecimal(TuningInfo.TraceCondition.TriggerBufferPoint));
        }

        /// <summary>
        /// Reads the trace ring buffer between a computed start and end index, in blocks of at most
        /// the mode's read size. Each block is parsed into per-channel ArrayLists keyed by channel
        /// number. If funcIsStopped returns true, the loop ends early and the points read so far
        /// are still returned. Any read or communication failure throws before the out values are
        /// assigned.
        /// </summary>
        public void ReadTraceData(out Hashtable analogTracePoints, out Hashtable digitalTracePoints, Func<bool> funcIsStopped)
        {
            #region Read Parameters
            string division = "160";
            analogTracePoints = null;
            digitalTracePoints = null;

            // Index into the ring buffer that both the read start and the read end are measured
            // from.
            int tracePtrEnd = Convert.ToInt32(ReadAmpParameter(division, "120"));  
            int triggerCHCompensation = 0;

            if (TuningInfo.TraceCondition.RequiredTriggerCH)
            {
                // Only read when a trigger channel is required; otherwise the start index is
                // tracePtrEnd itself.
                triggerCHCompensation = Convert.ToInt32(ReadAmpParameter(division, "121"));  
            }
            int traceNumDone = Convert.ToInt32(this.ReadAmpParameter(division, "122"));
            // The sample area's base address, used together with the per-point length to address
            // each point directly.
            ApplicationAddressInfoManager.AppAddrInfo sampleDataInfo = AppAddrInfo[division, "123"];
            int sampleDataAddr = sampleDataInfo.Address ;
            
            #endregion

            #region Make to Read Trace Sampling Data Command
            // Ring size in points for the current trace mode; used for the wraparound below.
            int bufferPt = TraceModeExtensions.GetBufferingPoints(TuningInfo.TraceCondition.TraceMode);
            // Example: bufferPt 1000, tracePtrEnd 10, compensation 30 gives -20, which wraps to
            // 980.
            int readStartPt = tracePtrEnd - triggerCHCompensation;
            if (readStartPt < 0)
                readStartPt += bufferPt;

            // Continuing the example with traceNumDone 995: 10 + 995 = 1005, which is at least
            // 1000, so the end index becomes 5. Only one wrap is applied, so the sum is expected
            // to stay below twice the buffer size.
            int readEndPt = tracePtrEnd + traceNumDone;
            if (bufferPt <= readEndPt)
                readEndPt -= bufferPt;
            #endregion

            Hashtable resultAnalogPoints = new Hashtable();
            Hashtable resultDigitalPoints = new Hashtable();

            #region Read Trace Sampling Data
            int readPt = readStartPt;
            // Bytes per sample point and the largest number of points one request asks for; both
            // depend on the trace mode.
            byte pointDataLen = TraceModeExtensions.GetLengthPointData(TuningInfo.TraceCondition.TraceMode);
            byte requestReadPoints = TraceModeExtensions.GetNumberReadPoints(TuningInfo.TraceCondition.TraceMode);
            bool readEnd = false;
            int count = 0;

            while (readEnd == false)
            {
                // Checked before every request, so a stop takes effect between blocks rather than
                // inside one.
                if (funcIsStopped() == true)
                {
                    break;
                }

                // After the block that ends exactly at the buffer end, reading continues at index
                // 0.
                if (bufferPt <= readPt)
                {
                    readPt = 0;
                }

                // Block sizing, with requestReadPoints 50 and the numbers above. At readPt 980 the
                // block would end at 1029. The end index 5 is not inside that block, but the block
                // passes the buffer end, so only 20 points (980..999) are requested. At the
                // wrapped readPt 0 the block would end at 49 and contains 5, so 6 points (0..5)
                // are requested and the loop finishes.
                byte reqPts = requestReadPoints;
                int tmpReadEndPt = (readPt + reqPts) - 1;
                if (readPt <= readEndPt && readEndPt <= tmpReadEndPt)
                {
                    reqPts = (byte)(readEndPt - readPt + 1);
                    readEnd = true;
                }
                else if (bufferPt <= tmpReadEndPt)
                {
                    reqPts = (byte)(bufferPt - readPt);
                }

                // Points are packed contiguously, so a point's address is the base address plus
                // its index times the point length.
                int addr = sampleDataAddr + readPt * pointDataLen;
                string[] responseData = sendReadTraceDatas(AxisNo, addr, pointDataLen, reqPts);
                // Element 0 of the parsed response is dropped; only the later entries are parsed
                // as points.
                var updatedData = responseData.Where(( value, index ) => {return index != 0; });
                foreach (string pointData in updatedData)
                {
                    parseTracePoint(resultAnalogPoints, resultDigitalPoints, pointData);
                    count++;
                }
                // Advances by the requested count, not by the number of strings that came back.
                readPt += reqPts;
                // Yields the remaining time slice between requests without adding delay.
                Thread.Sleep(0);
            }
            #endregion

            #region Fill Trigger Point
            // Pads the front of every channel list so the trigger sample sits at the configured
            // buffer position.
            if (TuningInfo.TraceCondition.RequiredTriggerCH)
            {
                tracePointCompensate(TuningInfo.TraceCondition.TriggerBufferPoint, triggerCHCompensation, ref resultAnalogPoints, ref resultDigitalPoints);
            }
            #endregion

            analogTracePoints = resultAnalogPoints;
            digitalTracePoints = resultDigitalPoints;
        }

        /// <summary>
        /// Inserts idealTriggerPoints minus beforeTriggerPoints nulls at the front of every analog
        /// and digital list, never fewer than zero. Example: TriggerBufferPoint 100 with 30 points
        /// read before the trigger adds 70 nulls to each list. The ref parameters are never
        /// reassigned; only the lists they hold change.
        /// </summary>
        private void tracePointCompensate(int idealTriggerPoints, int beforeTriggerPoints, ref Hashtable analogTraceData, ref Hashtable digitalTraceData)
        {
            int fillVal = idealTriggerPoints - beforeTriggerPoints;
            if (fillVal < 0)
                fillVal = 0;

            for (int i = 0; i < fillVal; i++)
            {
                // Insert(0,null)により、配列の先頭に要素を挿入。 先頭は0番地なので本データの前にデータあまりが追加される。
                foreach (ArrayList list in analogTraceData.Values)
                {
                    list.Insert(0, null);
                }
                foreach (ArrayList list in digitalTraceData.Values)
                {                    
                    list.Insert(0, null);
                }                
            }
        }

        /// <summary>
        /// Splits one point string into 8-character slots. Analog channels enabled by the trace
        /// mode take slots in enumeration order, and the slot after the last analog slot holds the
        /// digital bits. Values are appended to ArrayLists that are created on a channel number's
        /// first point.
        /// </summary>
        private void parseTracePoint(Hashtable analogTraceData , Hashtable digitalTraceData , string pointData)
        {
            // 取り出したトレースデータは,複数のアナログチャンネルを含んでいる
            bool skipNext = false;
            int analogItemPosition = 0;
            // A channel with Len 8 consumes its own slot and the next one. skipNext then makes the
            // following channel in the enumeration advance the position without recording any
            // value.
            foreach (Channel analogCh in ChannelExtensions.TraceableAnalogChannels)
            {
                if (skipNext == true)
                {
                    skipNext = false;
                    analogItemPosition++;
                    continue;
                }
                byte traceNo = analogCh.GetNo();
                // Enable check compares enum integer values, so it relies on the channel enum
                // being declared in ascending order.
                Channel capableMaxAnalogChannel = TuningInfo.TraceCondition.TraceMode.GetMaxEnableAnalogCh();
                if (((int)capableMaxAnalogChannel) >= ((int)analogCh))
                {
                    // Graph properties are indexed by channel number minus one, so GetNo is
                    // treated as 1-based.
                    ChannelProperty prop = TuningInfo.AnalogGraphProperties[traceNo - 1];
                    string strData;
                    // 2個のデータを合わせて1つのアナログデータになる場合の処理
                    if (prop.Len == 8)
                    {
                        // The later slot is placed in front of the earlier one. Example at
                        // position 0: characters 8..15 followed by 0..7, 16 characters in all.
                        strData = pointData.Substring((analogItemPosition + 1) * 8, 8)
                                                + pointData.Substring(analogItemPosition * 8, 8);
                        skipNext = true;
                    }
                    else
                    {
                        // Takes the rightmost Len*2 characters of the slot. Example: Len 2 starts
                        // at offset 4 of the slot and reads 4 characters.
                        strData = pointData.Substring(analogItemPosition * 8 + (8 - prop.Len * 2), prop.Len * 2);
                    }
                    decimal val = 0;
                    if (prop.IsFloatingPoint)
                    {
                        // Floating-point channels are converted as a whole. Others are converted
                        // with the channel's decimal places and sign setting.
                        val = ConvertUtil.ToFloatingValue(strData);
                    }
                    else
                    {
                        val = ConvertUtil.ToNumber(strData, prop.DecimalPlace, prop.IsSign);
                    }

                    if (analogTraceData.ContainsKey(traceNo) == false)
                    {
                        analogTraceData.Add(traceNo, new ArrayList());
                    }
                    ((ArrayList)analogTraceData[traceNo]).Add(val);

                    analogItemPosition++;
                }
            }

            // Digital slot index equals the number of analog slots consumed, including the extra
            // slots of Len 8 channels.
            string orgArray = pointData.Substring(analogItemPosition * 8, 8);

            string strVal = ConvertUtil.ToBinary(orgArray);
            foreach (Channel digitalCh in ChannelExtensions.TraceableDigitalChannels)
            {
                byte traceNo = digitalCh.GetNo();
                // Channel n takes the n-th character from the right of the bit string, so channel
                // 1 is the last character. Each character is stored as a decimal 0 or 1.
                string strPt = strVal.Substring(strVal.Length - traceNo, 1);
                decimal val = decimal.Parse(strPt);

                if (digitalTraceData.ContainsKey(traceNo) == false)
                {
                    digitalTraceData.Add(traceNo, new ArrayList());
                }

                ((ArrayList)digitalTraceData[traceNo]).Add(val);
            }
        }

        /// <summary>
        /// Issues one address read covering readPoints points. The byte total is divided by 4, the
        /// unit the inline comment calls a word, and passed as a byte count. Example: 16-byte
        /// points and 50 points give 800 bytes and 200 units. The start address is sent as six hex
        /// digits.
        /// </summary>
        private string[] sendReadTraceDatas(byte axisNo, int address, byte pointDataLen , byte readPoints)
        {
            RequestProcess comProc = new RequestProcess(axisNo);

            // リード要求
            int byte_count = pointDataLen * readPoints;                     // [byte]
            int num_L = byte_count / 4;                                     // [Word]
            string recvSvParamStr = AddressParameterReadService.CreateSendServiceString(address.ToString("X6"), 4, (byte)num_L);
            comProc.SendService.Add(recvSvParamStr);
            AxisUtils.LoggedCommandRequest(comProc);

            // Uses the communication manager's message when it has one. Otherwise it falls back to
            // a generic message that carries the axis number in hex. Either way it throws.
            if (comProc.Result != CommunicationResult.Success)
            {
                string message = CommunicationThreadManager.GetComErrorMessage(comProc);
                if (String.IsNullOrEmpty(message))
                {
                    message = MessageManager.GetMessage("MSG_00050_E001", new string[] { comProc.Axis.ToString("X"), String.Empty });
                }
                throw new SetupApplicationException(message);
            }
            
            // Only the first received service is parsed, split into pieces of pointDataLen.
            return AddressParameterReadService.ParseRecieveData(pointDataLen, comProc.RecvService[0]);
        }

        /// <summary>
        /// Does nothing for axes without drive recorder support. Success and Timeout both let
        /// tuning continue; Failed, Conflict and any other result throw MSG_W060.
        /// </summary>
        public void SyncSuspendDriveRecorder()
        {
            bool functionSupports = Axis.SupportFunctionStatus.DriveRecorder;
            if (functionSupports)
            {
                // Drive Recorderの中断
                AxisUtils.DriveRecorderSuspendResult result = AxisUtils.SuspendDriveRecorder(AxisNo, PollingTime_DrvRecSuspend, Timeout_DrvRecSuspend, (req) => { return true; });
                switch (result)
                {
                    case AxisUtils.DriveRecorderSuspendResult.Success:
                    case AxisUtils.DriveRecorderSuspendResult.Timeout :
                        // ok type
                        break;
                    case AxisUtils.DriveRecorderSuspendResult.Failed:
                    case AxisUtils.DriveRecorderSuspendResult.Conflict:
                    default:
                        // Memo:
                        //    計測強制終了に失敗した可能性がある。
                        //    ユーザ操作による計測強制終了を促すためにエラーを送出する。
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W060", new string[] { Properties.Resources.Title_PositionTuningDialog }));
                }
            }
        }

        /// <summary>
        /// Records the jog sign, then asks the test operation to enter jog tuning. Codes "00",
        /// "07", "08" and "09" are accepted. "01" maps to MSG_W064 when an alarm is active and to
        /// MSG_W060 otherwise, "02" maps to MSG_W061, and anything else to MSG_W062.
        /// </summary>
        public void SyncRequestJogReady(bool isMinus)
        {
            string checkSetupErrMsg = String.Empty;
            isCurrentCommandMinus = isMinus;
            string setupResponse = testOperator.Ready(AxisNo, TestOperationTuningService.TestOperationTuningType.JogTuning, false);
            switch (setupResponse)
            {
                case "01":
                    if (isAlarmOccurred())
                    {
                        checkSetupErrMsg = MessageManager.GetMessage("MSG_W064", new string[] { Properties.Resources.Title_PositionTuningDialog });
                    }
                    else
                    {
                        checkSetupErrMsg = MessageManager.GetMessage("MSG_W060", new string[] { Properties.Resources.Title_PositionTuningDialog });
                    }
                    break;
                case "02":
                    checkSetupErrMsg = MessageManager.GetMessage("MSG_W061", new string[] { Properties.Resources.Title_PositionTuningDialog });
                    break;
                case "00":
                    break;
                case "07":
                    break;
                case "08":
                    break;
                case "09":
                    break;
                default:
                    checkSetupErrMsg = MessageManager.GetMessage("MSG_W062", new string[] { Properties.Resources.Title_PositionTuningDialog });
                    break;
            }
            // On rejection the test operation is disposed without End before throwing, so Start
            // must run again before another attempt.
            if (String.IsNullOrEmpty(checkSetupErrMsg) == false)
            {
                Dispose();
                throw new SetupApplicationException(checkSetupErrMsg);
            }
        }

        /// <summary>
        /// Starts the trace only for the First direction, then requests servo on. When servo on
        /// returns "00", the jog command is sent from the timer's Elapsed handler 2 s later. A
        /// non-"00" servo-on code logs the code and raises ErrorOccured.
        /// </summary>
        public void ASyncRequestJogStart(Direction direction)
        {
            if (direction == Direction.First)
            {
                // sendTraceExecute with Begin sends Stop and then Begin in one request, so any
                // running trace is restarted.
                bool result = sendTraceExecute(TraceExecuteService.Instruct.Begin);
                if (result == false)
                {
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W062", new string[] { Properties.Resources.Title_PositionTuningDialog }));
                }
            }
            completeJog = false;
            currentCommandDirection = direction;
            // Example: if SyncRequestJogReady was called with isMinus true, First sends Minus and
            // Second sends Plus.
            bool moveForward = (currentCommandDirection == Direction.First) ? isCurrentCommandMinus : !isCurrentCommandMinus;
            TestOperationManager.Operation plusMinus = moveForward ? TestOperationManager.Operation.Minus : TestOperationManager.Operation.Plus;
            testOperator.RequestOperation(TestOperationManager.Operation.ServoOn, -1, delegate(String rspCode)
                {
                    if (rspCode == "00")
                    {
                        if (waitStartJogTimer == null)
                        {
                            waitStartJogTimer = new System.Timers.Timer();
                            waitStartJogTimer.Elapsed += ( object  s , ElapsedEventArgs a ) => { 
                                if (testOperator != null)
                                {
                                    testOperator.RequestOperation(plusMinus);
                                }
                                if( waitStartJogTimer!=null)
                                {
                                    waitStartJogTimer.Stop();
                                    waitStartJogTimer = null;
                                }
                            };
                            waitStartJogTimer.Interval = WaitStartJogTimeout;
                            waitStartJogTimer.Start();
                        }
                    }
                    else
                    {
                        string errorMessage;
                        errorMessage = String.Format("Jog Tuning Error. Servo On Result = {0}", rspCode);
                        LogManager.WriteErrorLog(errorMessage);
                        CommEventArgs args = makeErrorCommEventArgs();
                        raiseNotifyCommEvent(args);
                    }
                    return false;
                });
        }

        /// <summary>
        /// Sends only the trace Stop instruction and throws MSG_W062 if the request fails. It also
        /// clears completeTrace.
        /// </summary>
        public void SyncRequestSuspendTrace()
        {
            bool result = sendTraceExecute(TraceExecuteService.Instruct.Stop);
            if (result == false)
            {
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W062", new string[] { Properties.Resources.Title_PositionTuningDialog }));
            }
        }

        /// <summary>
        /// Finish is raised only when servo off answers "00"; other codes leave the state
        /// unchanged.
        /// </summary>
        public void ASyncRequestServoOff()
        {
            testOperator.RequestOperation(TestOperationManager.Operation.ServoOff, -1,
                (String rspCode) =>
                {
                    if (rspCode == "00")
                    {
                        DuringTuningComm.CommEventArgs args = new DuringTuningComm.CommEventArgs(DuringTuningComm.CommEventArgs.Result.Finish, null);
                        raiseNotifyCommEvent(args);
                    }
                    else
                    {
                        // 終了できなかった
                        // なにもせず処理を抜けるが、ユーザ操作により再度試してもらうことになる
                    }
                    return false;
                });
        }

        /// <summary>
        /// Sends exactly the same Stop request as SyncRequestSuspendTrace, with the same failure
        /// handling.
        /// </summary>
        public void SyncRequestStopTrace()
        {
            bool result = sendTraceExecute(TraceExecuteService.Instruct.Stop);
            if (result == false)
            {
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W062", new string[] { Properties.Resources.Title_PositionTuningDialog }));
            }
        }

        /// <summary>
        /// Sends End and disposes; later calls do nothing because testOperator is then null.
        /// </summary>
        public void SyncRequestJogEnd()
        {
            terminateTestOperation(true);
        }

        /// <summary>
        /// Any exception from resuming is swallowed, so a resume failure never reaches the caller.
        /// </summary>
        public void SyncResumeDriveRecorder()
        {
            bool functionSupports = Axis.SupportFunctionStatus.DriveRecorder;
            if (functionSupports)
            {
                // Drive Recorderの再開
                try
                {
                    AxisUtils.ResumeDriveRecorder(AxisNo);
                }
                catch
                {
                    // do nothing
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// コミニュケーションスレッドからのイベントハンドラ登録
        /// </summary>
        public event FromCommEventHandler CommEvent
        {
            // Synchronized add and remove lock the instance while the handler chain changes.
            // raiseNotifyCommEvent reads cb without that lock.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                cb += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                cb -= value;
            }
        }
        #endregion

        #region Delegates
        /// <summary>
        /// Signature for CommEvent listeners; sender is always the DuringTuningComm instance.
        /// </summary>
        public delegate void FromCommEventHandler(object sender, DuringTuningComm.CommEventArgs args);
        #endregion
        #region Internal Classes inherited from EventArgs

        /// <summary>
        /// コミニュケーションスレッドからのイベントハンドラ引数
        /// </summary>
        public class CommEventArgs : EventArgs
        {
            /// <summary>
            /// Finish is raised for a completed jog, a completed jog-and-trace, or servo off;
            /// ErrorOccured for any failed operation step.
            /// </summary>
            public enum Result
            {
                /// <summary>
                /// 正常終了した
                /// </summary>
                Finish,

                /// <summary>
                /// エラー発生
                /// </summary>
                ErrorOccured,
            }

            /// <summary>
            /// CommEventArgsクラスをパラメータを指定して初期化
            /// </summary>
            /// <param name="result"></param>
            /// <param name="errMsg"></param>
            public CommEventArgs(Result result, string errMsg)
            {
                CodeResult = result;
                // The message is kept only for ErrorOccured; a Finish event always carries null.
                ErrorMessage = (CodeResult == Result.ErrorOccured) ? errMsg : null;
            }

            /// <summary>
            /// チューニングジョブの終了理由
            /// </summary>
            public Result CodeResult { get; private set; }

            /// <summary>
            /// エラー通知時のエラー内容
            /// </summary>
            public string ErrorMessage { get; private set; }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Polls the trace state only until completion has been seen. Once both the jog and the
        /// trace are complete, it raises Finish and returns true. The ServoOn polling callback
        /// after a second-direction jog calls it on each "00" answer.
        /// </summary>
        private bool checkComplete()
        {
            bool allComplete = false;

            if (completeTrace == false)
            {
                checkTraceStatus();
            }

            if (completeJog == true && completeTrace == true)
            {
                DuringTuningComm.CommEventArgs args = new DuringTuningComm.CommEventArgs(DuringTuningComm.CommEventArgs.Result.Finish, null);
                raiseNotifyCommEvent(args);
                allComplete = true;
            }
            return allComplete;
        }

        /// <summary>
        /// Each item in a batched response goes through the per-operation dispatcher.
        /// </summary>
        private void testOperator_OperationResponseReceived(object sender, TestOperationManager.ResponseOperationEventArgs e)
        {
            foreach (TestOperationManager.ResponseData data in e.ResponseData)
            {
                onOperationResponse(data);
            }
        }

        /// <summary>
        /// Stops outstanding requests first. It then reports ErrorOccured, using the exception's
        /// message when one is present and the generic message otherwise.
        /// </summary>
        private void testOperator_Error(object sender, TestOperationManager.TestOperationErrorEventArgs e)
        {
            testOperator.StopRequest();


            DuringTuningComm.CommEventArgs resultArgs;
            if (e.Exception != null)
            {
                LogManager.WriteDebugLog(e.Exception);
                resultArgs = new DuringTuningComm.CommEventArgs(DuringTuningComm.CommEventArgs.Result.ErrorOccured, e.Exception.Message);
            }
            else
            {
                string errorMessage;
                errorMessage = String.Format("Jog Tuning Error. \nTestOperationManager RequestCode = {0}, ResultCode = {1}.", e.RequestCode, e.ResultCode);
                LogManager.WriteErrorLog(errorMessage);
                resultArgs = makeErrorCommEventArgs();
            }
            raiseNotifyCommEvent(resultArgs);
        }

        /// <summary>
        /// Responses for operations not listed here are ignored.
        /// </summary>
        private void onOperationResponse(TestOperationManager.ResponseData rspData)
        {
            switch (rspData.RequestOperation)
            {
                case TestOperationManager.Operation.ServoOn:
                    onOperationResponse_ServoOn(rspData);
                    break;
                case TestOperationManager.Operation.ServoOff:
                    onOperationResponse_ServoOff(rspData);
                    break;
                case TestOperationManager.Operation.Plus:
                case TestOperationManager.Operation.Minus:
                    onOperationResponse_PlusMinus(rspData);
                    break;
                case TestOperationManager.Operation.Continue:
                    onOperationResponse_Continue(rspData);
                    break;
                case TestOperationManager.Operation.Stop:
                    onOperationResponse_Stop(rspData);
                    break;
            }
        }

        /// <summary>
        /// Any non-"00" servo-on code is logged and reported as ErrorOccured.
        /// </summary>
        private void onOperationResponse_ServoOn(TestOperationManager.ResponseData rspData)
        {
            switch (rspData.ResultCode)
            {
                case "00":
                    // 処理なし。MonitorThreadからの状態確認により処理される
                    break;
                default:
                    {
                        string errorMessage;
                        errorMessage = String.Format("Jog Tuning Error. Servo On Result = {0}", rspData.ResultCode);
                        LogManager.WriteErrorLog(errorMessage);
                        DuringTuningComm.CommEventArgs args = makeErrorCommEventArgs();
                        raiseNotifyCommEvent(args);
                        break;
                    }
            }
        }

        /// <summary>
        /// Any non-"00" servo-off code is logged and reported as ErrorOccured.
        /// </summary>
        private void onOperationResponse_ServoOff(TestOperationManager.ResponseData rspData)
        {
            switch (rspData.ResultCode)
            {
                case "00":
                    // 処理なし。MonitorThreadからの状態確認により処理される
                    break;
                default:
                    {
                        string errorMessage;
                        errorMessage = String.Format("Jog Tuning Error. Servo Off Result = {0}", rspData.ResultCode);
                        LogManager.WriteErrorLog(errorMessage);
                        DuringTuningComm.CommEventArgs args = makeErrorCommEventArgs();
                        raiseNotifyCommEvent(args);
                        break;
                    }
            }
        }

        /// <summary>
        /// "00" means the jog command was accepted, so Continue is requested with a callback that
        /// returns false once "0C" arrives. "0C" marks the jog as finished: a First jog raises
        /// Finish at once. A Second jog starts a ServoOn request whose callback runs checkComplete
        /// on each "00" answer. It returns false once everything is complete or a code other than
        /// "00" arrives.
        /// </summary>
        private void onOperationResponse_PlusMinus(TestOperationManager.ResponseData rspData)
        {
            switch (rspData.ResultCode)
            {
                case "00":
                    testOperator.RequestOperation(TestOperationManager.Operation.Continue, PositioningContinuePeriod,
                        (String rspCode) =>
                        {
                            return rspCode != "0C";
                        });
                    break;
                case "0C":
                    completeJog = true;
                    if (currentCommandDirection == Direction.First)
                    {
                        DuringTuningComm.CommEventArgs args = new DuringTuningComm.CommEventArgs(DuringTuningComm.CommEventArgs.Result.Finish, null);
                        raiseNotifyCommEvent(args);
                    }
                    else
                    {
                        testOperator.RequestOperation(TestOperationManager.Operation.ServoOn, PollingTime_DrvRecSuspend,
                            (String rspCode) =>
                            {
                                bool bret = true;
                                if (rspCode == "00")
                                {
                                    bool allComplete = checkComplete();
                                    if (allComplete == true)
                                    {
                                        bret = false;
                                    }
                                }
                                else
                                {
                                    bret = false;
                                }
                                return bret;
                            });
                    }
                    break;
                default:
                    {
                        string errorMessage = String.Format("Jog Tuning Error. Plus/Minus = {0}", rspData.ResultCode);
                        LogManager.WriteErrorLog(errorMessage);
                        DuringTuningComm.CommEventArgs args = makeErrorCommEventArgs();
                        raiseNotifyCommEvent(args);
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles "0C" the same way as onOperationResponse_PlusMinus, so the jog can finish on
        /// either response.
        /// </summary>
        private void onOperationResponse_Continue(TestOperationManager.ResponseData rspData)
        {
            switch (rspData.ResultCode)
            {
                case "00":
                    // 処理なし。MonitorThreadからの状態確認により処理される
                    break;
                case "0C":
                    completeJog = true;
                    if (currentCommandDirection == Direction.First)
                    {
                        DuringTuningComm.CommEventArgs args = new DuringTuningComm.CommEventArgs(DuringTuningComm.CommEventArgs.Result.Finish, null);
                        raiseNotifyCommEvent(args);
                    }
                    else
                    {
                        testOperator.RequestOperation(TestOperationManager.Operation.ServoOn, PollingTime_DrvRecSuspend,
                            (String rspCode) =>
                            {
                                bool bret = true;
                                if (rspCode == "00")
                                {
                                    bool allComplete = checkComplete();
                                    if (allComplete == true)
                                    {
                                        bret = false;
                                    }
                                }
                                else
                                {
                                    bret = false;
                                }
                                return bret;
                            });
                    }
                    break;
                default:
                    {
                        string errorMessage;
                        errorMessage = String.Format("Jog Tuning Error. Continue = {0}", rspData.ResultCode);
                        LogManager.WriteErrorLog(errorMessage);
                        DuringTuningComm.CommEventArgs args = makeErrorCommEventArgs();
                        raiseNotifyCommEvent(args);
                    }
                    break;
            }
        }

        /// <summary>
        /// Non-"00" Stop codes are only logged; no event is raised.
        /// </summary>
        private void onOperationResponse_Stop(TestOperationManager.ResponseData rspData)
        {
            switch (rspData.ResultCode)
            {
                case "00":
                    // 処理なし。MonitorThreadからの状態確認により処理される
                    break;
                default:
                    {
                        string errorMessage;
                        errorMessage = String.Format("Jog Tuning Error. Stop = {0}", rspData.ResultCode);
                        LogManager.WriteErrorLog(errorMessage);
                    }
                    break;
            }
        }

        /// <summary>
        /// isEnd chooses whether End is sent before Dispose. Clearing the field makes repeated
        /// calls harmless and lets the timer callback notice teardown.
        /// </summary>
        private void terminateTestOperation(bool isEnd)
        {
            if (testOperator != null)
            {
                if (isEnd)
                {
                    testOperator.End();
                }
                testOperator.Dispose();
                testOperator = null;
            }
        }

        /// <summary>
        /// Only ever sets completeTrace to true, and only on TraceComplete; other states, including
        /// a failed read, leave it unchanged.
        /// </summary>
        private void checkTraceStatus()
        {
            string restBuffPoints = String.Empty;
            TraceExecutedService.TraceExecutedStatus status = sendReadTraceState(ref restBuffPoints);
            if (status == TraceExecutedService.TraceExecutedStatus.TraceComplete)
            {
                completeTrace = true;
            }
        }

        /// <summary>
        /// Always places a Stop instruction first and adds Begin only for the Begin action, so any
        /// other action sends just Stop. completeTrace is cleared whether or not the request
        /// succeeds.
        /// </summary>
        private bool sendTraceExecute(TraceExecuteService.Instruct action)
        {
            RequestProcess comproc = new RequestProcess(AxisNo);

            // トレース実行終了
            string traceExecutionsvParamStr = TraceExecuteService.CreateSendServiceString(TraceExecuteService.Instruct.Stop);
            comproc.SendService.Add(traceExecutionsvParamStr);
            if (action == TraceExecuteService.Instruct.Begin)
            {
                // トレース実行
                traceExecutionsvParamStr = TraceExecuteService.CreateSendServiceString(TraceExecuteService.Instruct.Begin);
                comproc.SendService.Add(traceExecutionsvParamStr);
            }
            AxisUtils.LoggedCommandRequest(comproc);

            completeTrace = false;
            return comproc.Result == CommunicationResult.Success;
        }

        /// <summary>
        /// A communication failure becomes the Non status instead of an exception, so checkComplete
        /// keeps waiting rather than failing.
        /// </summary>
        private TraceExecutedService.TraceExecutedStatus sendReadTraceState(ref string restBuffPoints)
        {
            RequestProcess comproc = new RequestProcess(AxisNo);
            string readorderStr = TraceExecutedService.CreateSendServiceString();
            comproc.SendService.Add(readorderStr);
            AxisUtils.LoggedCommandRequest(comproc);

            if (comproc.Result != CommunicationResult.Success)
            {
                return TraceExecutedService.TraceExecutedStatus.Non;
            }

            return TraceExecutedService.ParseRecieveData(comproc.RecvService[0], ref restBuffPoints);
        }

        /// <summary>
        /// The generic error event used when only a result code is known.
        /// </summary>
        private DuringTuningComm.CommEventArgs makeErrorCommEventArgs()
        {
            string message = MessageManager.GetMessage("MSG_04000_E001", new string[] { Properties.Resources.Title_PositionTuningDialog });
            return new DuringTuningComm.CommEventArgs(DuringTuningComm.CommEventArgs.Result.ErrorOccured, message);
        }

        /// <summary>
        /// Handlers run synchronously on whichever thread called this method, which includes
        /// response callbacks and the timer's Elapsed handler.
        /// </summary>
        private void raiseNotifyCommEvent(DuringTuningComm.CommEventArgs eventArgs)
        {
            if (cb != null)
            {
                cb(this, eventArgs);
            }
        }

        /// <summary>
        /// Parses the axis number string as hex, so "0A" becomes register 10, and checks the alarm
        /// state in the axis's address table.
        /// </summary>
        private bool isAlarmOccurred()
        {
            //　アラーム発生チェック
            byte alarmRegNo = byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
            return AxisUtils.IsAlarmOccurred(alarmRegNo, Axis.TBL500SetupApplicationAddress);
        }
        #endregion
    }
}
