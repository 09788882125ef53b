using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS05000;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06100.Properties;

namespace CalvaVik.SetupSystem.SS06100
{
    /// <summary>
    /// Drive recorder form.
    /// </summary>
    public partial class FrmOperationTrace : FrmSS00101
    {
        #region Form methods

        /// <summary>
        /// Release the resources being used.
        /// </summary>
        /// <param name="disposing">If true, release managed/unmanaged resources. Otherwise, release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion


        #region Background thread

        /// <summary>
        /// Executes the trace measuring in the background thread.
        /// </summary>
        /// <param name="sender">The thread object.</param>
        /// <param name="e"> A <see cref="DoWorkEventArgs"/> that contains the event data.</param>
        private void executeTrace(
            object sender, DoWorkEventArgs e)
        {
            // Set on the worker thread before any hex parsing or number formatting below.
            CommonUtil.SetCulture(Thread.CurrentThread);

            #region Suspend Drive Recorder

            bool srvDrvRecSrvAvailable = this.Axis.SupportFunctionStatus.DriveRecorder; ;
            bool srvDrvRecSrvSuspended = false;
            // Axis numbers are held as hex strings.
            byte axisNo = Byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber);

            // NG is the starting value, so the finally block skips resume when suspend was never
            // attempted or did not return.
            AxisUtils.DriveRecorderSuspendResult dRecSuspRes = AxisUtils.DriveRecorderSuspendResult.Failed;

            try
            {
                if (srvDrvRecSrvAvailable)
                {
                    // Suspend Drive Recorder service if available
                    dRecSuspRes = AxisUtils.SuspendDriveRecorder(
                        axisNo, PollingTime_DrvRecSuspend,
                        Timeout_DrvRecSuspend, (req) => !this.traceThread.CancellationPending);

                    // The callback passed above returns false once cancellation is pending.
                    // Cancelled ends the run without an error, while any other result except OK
                    // throws.
                    switch (dRecSuspRes)
                    {
                        case AxisUtils.DriveRecorderSuspendResult.Canceled:
                            // Returning from inside the try still runs the finally, which resumes
                            // the recorder.
                            e.Cancel = true;
                            return;
                        case AxisUtils.DriveRecorderSuspendResult.Success:
                            break; // Suspend OK
                        default: // NG
                            throw new SetupApplicationException(
                                MessageManager.GetMessage("MSG_W060", new string[] { this.moduleName }));
                    }
                }

                // Trace executing loop
                while (!this.traceThread.CancellationPending)
                {
                    #region Execute drive recorder data trace
                    // sendTraceExecute sends NotExecute and then Execute in one request, so every
                    // pass restarts the trace on the drive.
                    if (!this.sendTraceExecute(TraceExecuteService.Instruct.Begin))
                    {
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W062", new string[] { this.moduleName }));
                    }

                    TraceExecutedService.TraceExecutedStatus state =
                        TraceExecutedService.TraceExecutedStatus.Non;

                    // Wait for trace trigger generated
                    if (!this.traceThread.CancellationPending)
                    {
                        state = TraceExecutedService.TraceExecutedStatus.WaitingForTrigger;
                        this.waitTraceTrigger(ref state);

                        // Wait for all buffering complete
                        if (!this.traceThread.CancellationPending)
                        {
                            this.waitBufferingComplete(ref state);
                        }
                    }

                    // Cancel executing from user
                    if (this.traceThread.CancellationPending)
                    {
                        this.sendTraceExecute(TraceExecuteService.Instruct.Stop);
                        // Cleared so the read below is not cut short by this stop request.
                        this.traceStopRequired = false;

                        // If canceled when closing by user, forget measured data
                        if (this.traceStopOnClosing ||
                            ((traceInfo.TriggerMode != TriggerMode.Normal) && (state < TraceExecutedService.TraceExecutedStatus.WaitingForBufferingComplete)))
                        {
                            break; 
                        }
                    }
                    #endregion

                    #region Read trace data
                    Hashtable analogTraceData = null;
                    Hashtable digitalTraceData = null;

                    // The constant Complete is passed, not the polled state, so the guard in
                    // readTraceData always passes here. A cancelled run that did not break above
                    // still reads the buffer.
                    if (!this.readTraceData(TraceExecutedService.TraceExecutedStatus.TraceComplete, out analogTraceData, out digitalTraceData))
                    {
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W062", new string[] { this.moduleName }));
                    }

                    // Report to main thread to update result data
                    this.reportMeasureComplete(analogTraceData, digitalTraceData);
                    #endregion

                    // If need stop measuring
                    if ((traceInfo.TriggerMode == TriggerMode.Single)
                        || ((traceInfo.TriggerMode == TriggerMode.Normal) && (!traceInfo.ContinuousAutoMode))
                        || this.traceThread.CancellationPending)
                    {
                        break;
                    }
                }
            }
            finally
            {
                // Resume Drive Recorder service if suspend was requested
                if (srvDrvRecSrvAvailable && dRecSuspRes != AxisUtils.DriveRecorderSuspendResult.Failed)
                {
                    // A resume failure is swallowed so it cannot replace an exception already
                    // leaving the try block.
                    try { AxisUtils.ResumeDriveRecorder(axisNo); }
                    catch { }
                }
            }

            // The thread is canceled due to trace stop request
            if (this.traceThread.CancellationPending)
            {
                e.Cancel = true;
            }

            #endregion
        }

        /// <summary>
        /// Wait for trace trigger generated.
        /// </summary>
        /// <param name="status">Input initial value, on output updated by last status value.</param>
        private void waitTraceTrigger(ref TraceExecutedService.TraceExecutedStatus status)
        {
            this.reportTraceProgress(
                    Resources.TraceStatusWaitTrigger, Color.Blue, null);

            // send Trace task execute status read service
            string rstBufPoint = "";
            // The first poll runs at once with sleep 0, and later polls wait
            // PollingTime_DrvRecSuspend. Any state other than Waiting ends the loop, including
            // Unknown after a communication failure.
            int sleepTime = 0;
            while (status == TraceExecutedService.TraceExecutedStatus.WaitingForTrigger)
            {
                Thread.Sleep(sleepTime);
                if (this.traceThread.CancellationPending) { return; }

                status = this.sendReadTraceState(ref rstBufPoint);
                sleepTime = PollingTime_DrvRecSuspend;
            }
        }

        /// <summary>
        /// Wait for all buffering complete.
        /// </summary>
        /// <param name="status">Input initial value, on output updated by last status value.</param>
        private void waitBufferingComplete(ref TraceExecutedService.TraceExecutedStatus status)
        {
            string rstBuffPoints = string.Empty;
            int maxBufferPoints = traceInfo.TraceMode.GetBufferingPoints();
            int sleepTime = 0;
            // As in the trigger wait, Unknown from a failed poll also ends this loop.
            while (status == TraceExecutedService.TraceExecutedStatus.WaitingForBufferingComplete)
            {
                Thread.Sleep(sleepTime);
                if (this.traceThread.CancellationPending) { return; }

                status = this.sendReadTraceState(ref rstBuffPoints);
                // The remaining point count arrives as hex. Example: 1000 buffering points and a
                // remainder of "FA" (250) give 750 points and 75 percent.
                int restPoints = Convert.ToInt32(rstBuffPoints, 16);
                int count = maxBufferPoints - restPoints;
                string text = string.Format(Resources.TraceStatusWaitBuffering, count, maxBufferPoints);
                this.reportTraceProgress(
                    text, Color.Blue, ((double)count / maxBufferPoints) * 100d);
                sleepTime = PollingTime_DrvRecSuspend;
            }
        }

        /// <summary>
        /// Read trace data and convert to trace points.
        /// </summary>
        /// <param name="status">The current status of measuring thread</param>
        /// <param name="analogTracePoints">Result output, a collection of analog trace points, list value is ArrayList.</param>
        /// <param name="digitalTracePoints">Result output, a collection of digital trace points, list value is ArrayList.</param>
        /// <returns>True if the trace data was read, otherwise false.</returns>
        private bool readTraceData(TraceExecutedService.TraceExecutedStatus status,
            out Hashtable analogTracePoints, out Hashtable digitalTracePoints)
        {
            analogTracePoints = null;
            digitalTracePoints = null;

            // Only execute read trace data when status is  waveform buffer complete.
            if (status != TraceExecutedService.TraceExecutedStatus.TraceComplete)
            {
                return false;
            }

            // Set reading 0 percentage
            this.reportTraceProgress(
                string.Format(Resources.TraceStatusReadData, 0), Color.Blue, 0);

            bool isOneshotMode = traceInfo.TriggerMode == TriggerMode.Normal;
            int nowIndex = Convert.ToInt32(readAmpParameter("120"), 16);
            int triggerIndex = 0;
            // Parameter 121 is read only outside Normal mode. In Normal mode triggerIndex stays 0
            // and no compensation is applied.
            if (!isOneshotMode) // only oneshot mode, not has trigger information.
            { triggerIndex = Convert.ToInt32(readAmpParameter("121"), 16); }
            int buffAddress = Convert.ToInt32(readAmpParameter("122"), 16);
            // Waveform Buffer start Address (= Baseaddress(WaveformBuffer))
            DSAmpInfo.TBL_500_SetupApplicationAddressRow[] result =
                (DSAmpInfo.TBL_500_SetupApplicationAddressRow[])targetInfo.AppAddrTable.Select(
                SS06000FilterStr.Create_SetupAppliAddress("160", "123"));
            // Throws if the address table holds no matching row.
            int baseAddress = result[0].Address;

            int traceBufferPoints = traceInfo.TraceMode.GetBufferingPoints();
            byte pointDataLen = traceInfo.TraceMode.GetLengthPointData();
            byte numberReadPoints = traceInfo.TraceMode.GetNumberReadPoints();

            // Consider Mask Compensate points, trigger point offset
            int offsetPoints = nowIndex - triggerIndex;
            if (offsetPoints < 0)
            {
                offsetPoints += traceBufferPoints;
            }

            // Trigger point offset
            int triggerPoint = nowIndex + buffAddress;
            if (traceBufferPoints <= triggerPoint)
            {
                triggerPoint -= traceBufferPoints;
            }

            // Used only as the denominator of the read percentage; it does not bound the loop.
            int totalCount = triggerIndex + buffAddress + 1;

            Hashtable analogTraceData = new Hashtable();
            Hashtable digitalTraceData = new Hashtable();
            int offset = offsetPoints;
            int readCount = 0;
            byte axisNo = Byte.Parse(base.Axis.AxisNo, NumberStyles.HexNumber);

            // Loop while not canceled and not read all data
            bool readComplete = false;
            while (!readComplete)
            {
                // Stopping here returns true with the points read so far.
                if (this.traceStopRequired) { break; }

                if (traceBufferPoints <= offset)
                {
                    // address back to 0
                    offset = 0;
                }

                // set maximum data size in a request of a packet.
                byte readSize = numberReadPoints;
                // on trigger point detection countdown
                int lastPoint = offset + readSize - 1;
                // The read ends on the chunk that holds the trigger point, cut so it ends on that
                // point inclusive. Example: offset 480, 16 points per request and trigger point
                // 490 give readSize 11 and end the loop. Apart from traceStopRequired this is the
                // only exit, so triggerPoint must be below traceBufferPoints. The byte cast fits
                // because readSize never exceeds numberReadPoints.
                if ((offset <= triggerPoint) && (triggerPoint <= lastPoint))
                {
                    readSize = (byte)(triggerPoint - offset + 1);

                    // will terminate process if trigger point is read
                    readComplete = true;
                }
                // on buffering terminate point detection countdown
                else if (traceBufferPoints <= lastPoint)
                {
                    readSize = (byte)(traceBufferPoints - offset);
                }

                // Addresses advance by pointDataLen per point. Example: pointDataLen 16 and offset
                // 10 give baseAddress + 160.
                int position = baseAddress + offset * pointDataLen;

                string[] dataStrs = this.sendReadTraceDatas(axisNo, position, pointDataLen, readSize);
                // Entry 0 of the parsed reply is skipped, and each remaining entry counts as one
                // point.
                for (int i = 1; i < dataStrs.Length; i++)
                {
                    this.parseTracePoint(analogTraceData, digitalTraceData, dataStrs[i]);
                    readCount++;
                }

                offset += readSize;

                double percent = ((double)readCount / totalCount) * 100;
                // Report Percent Complete
                string text = string.Format(
                    Resources.TraceStatusReadData, percent.ToString("0"));
                this.reportTraceProgress(text, Color.Blue, percent);

                // Yields the rest of the time slice between requests.
                Thread.Sleep(0);
            }

            // Padding applies only to trigger modes that report a trigger index.
            if (!isOneshotMode)
            {
                this.tracePointCompensate(triggerIndex, ref analogTraceData, ref digitalTraceData);
            }

            analogTracePoints = analogTraceData;
            digitalTracePoints = digitalTraceData;
            return true;
        }

        /// <summary>
        /// Parse trace point data and store to list.
        /// </summary>
        /// <param name="analogTraceData">The list store analog channel value</param>
        /// <param name="digitalTraceData">The list store digital channel value</param>
        /// <param name="pointData">The recieved string value</param>
        private void parseTracePoint(Hashtable analogTraceData, Hashtable digitalTraceData, string pointData)
        {
            // 76543210  0FEDCBA9  87654321  FEDCBA98
            //   CH9~14|CH1~8| CH25~30  |  |CH17~24
            //  CH1~14  CH1~8  CH17~30  CH17~24

            bool extend = false;
            // pointData is read as consecutive 8-character words: one word per analog channel in
            // TraceableAnalogChannels order, then one word of digital bits.
            int bufferLength = 8;
            int readFrom = 0;
            foreach (Channel ch in ChannelExtensions.TraceableAnalogChannels)
            {
                // The word after a two-word value belongs to that value. The channel at this
                // position is skipped and gets no list entry.
                if (extend)
                {
                    extend = false;
                    readFrom++;
                    continue;
                }

                byte no = ch.GetNo();
                Channel maxCh = traceInfo.TraceMode.GetMaxEnableAnalogCh();
                // Stops at the highest analog channel enabled for the trace mode, relying on
                // Channel ordering. The digital word is the one after the last word used.
                if (maxCh < ch) { break; }
                // Channel numbers start at 1.
                ChannelProperty prop = analogGraphProperties[no - 1];
                string strValue;

                // 32bit data occupied tow channel
                if (prop.Len == 8)
                {
                    // When Len is 8, the value takes two words, with the later word placed first
                    // so it forms the leading digits. Any other Len takes the last Len * 2
                    // characters of its word. Example: Len 2 reads characters 4 to 7.
                    strValue = pointData.Substring((readFrom + 1) * bufferLength, bufferLength)
                        + pointData.Substring(readFrom * bufferLength, bufferLength);
                    extend = true;
                }
                else // 16bit
                {
                    // pointData bit pattern "31,30,29,28  27,26,25,24  23,22,21,20  19,18,17,16  15,14,13,12  11,10..."
                    //                        ----- CH3 -----  ----- CH2 -----  ----- CH1 -----  ----- CH0 -----
                    strValue = pointData.Substring(readFrom * bufferLength + (bufferLength - prop.Len * 2), prop.Len * 2);
                }

                decimal realValue = 0m;
                if (!prop.IsFloatingPoint)
                {
                    realValue = ConvertUtil.ToNumber(strValue, prop.DecimalPlace, prop.IsSign);
                }
                else
                {
                    realValue = ConvertUtil.ToFloatingValue(strValue);
                }
                // Keys are boxed byte values, so a lookup with an int key will not match.
                if (!analogTraceData.ContainsKey(no))
                {
                    analogTraceData.Add(no, new ArrayList());
                }

                ArrayList analogValueList = (ArrayList)analogTraceData[no];
                analogValueList.Add(realValue);

                readFrom++;
            }

            string bitPattern = pointData.Substring(readFrom * bufferLength, bufferLength);
            string digitalString = ConvertUtil.ToBinary(bitPattern);
            // digitalTraceData, Key=(int)channel, Value=(ArrayList<decimal>)values
            foreach (Channel ch in ChannelExtensions.TraceableDigitalChannels)
            {
                byte no = ch.GetNo();
                if (!digitalTraceData.ContainsKey(no))
                {
                    digitalTraceData.Add(no, new ArrayList());
                }

                // Digital channel n is the nth character from the right, so channel 1 is the least
                // significant bit. digitalString must be at least no characters long.
                string strValue = digitalString.Substring(digitalString.Length - no, 1);
                decimal digitalValue = Decimal.Parse(strValue);
                ArrayList digitalValueList = (ArrayList)digitalTraceData[no];
                digitalValueList.Add(digitalValue);
            }
        }

        /// <summary>
        /// Send background thread work progress to main thread.
        /// </summary>
        /// <param name="statusText">The status message show to user.</param>
        /// <param name="statusColor">The status message color.</param>
        /// <param name="progressPercent">The measuring progress percentage.</param>
        private void reportTraceProgress(string statusText, Color? statusColor, double? progressPercent)
        {
            TraceProgressInfo progressInfo = new TraceProgressInfo()
            {
                StatusText = statusText,
                StatusColor = statusColor ?? Color.Black,
                ProgressPercent = progressPercent
            };

            // The percent argument is always 0. The real progress travels in the user state, and
            // ProgressChanged tells the two payloads apart by type.
            this.traceThread.ReportProgress(0, progressInfo);
        }

        /// <summary>
        /// Send trace data to main thread for update result data.
        /// </summary>
        /// <param name="analogTraceData">The analog trace data.</param>
        /// <param name="digitalTraceData">The digital trace data.</param>
        private void reportMeasureComplete(Hashtable analogTraceData, Hashtable digitalTraceData)
        {
            TraceMeasurementData measurementData = new TraceMeasurementData()
            {
                AnalogTracePoints = analogTraceData,
                DigitalTracePoints = digitalTraceData
            };

            this.traceThread.ReportProgress(0, measurementData);
        }

        /// <summary>
        /// Occurs when thread send progress message to main thread.
        /// </summary>
        /// <param name="sender">The thread object.</param>
        /// <param name="e">A <see cref="ProgressChangedEventArgs"/> that contains the event data.</param>
        private void traceThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Update trace status
            TraceProgressInfo item = e.UserState as TraceProgressInfo;
            // UserState holds either kind of payload, and each check handles one of them.
            if (item != null)
            {
                this.updateTraceStatus(item.StatusText, item.StatusColor, item.ProgressPercent);
            }

            // Add measured data
            TraceMeasurementData measurementData = e.UserState as TraceMeasurementData;
            if (measurementData != null)
            {
                this.addTraceMeasureData(
                    measurementData.AnalogTracePoints, measurementData.DigitalTracePoints);
            }
        }

        /// <summary>
        /// Occurs when the thread finished work (complete, canceled, error occurred).
        /// </summary>
        /// <param name="sender">The thread object.</param>
        /// <param name="e"> A <see cref="RunWorkerCompletedEventArgs"/> that contains the event data.</param>
        private void traceThread_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    // Error while executing
                    // Stop trace executing
                    this.sendTraceExecute(TraceExecuteService.Instruct.Stop);

                    // Rewrapped so the catches below choose the display: a setup error shows its
                    // message text, and anything else shows the exception.
                    if (e.Error is SetupApplicationException)
                    {
                        throw new SetupApplicationException(e.Error.Message, e.Error);
                    }
                    else
                    {
                        throw new Exception(null, e.Error);
                    }
                }
            }
            catch (SetupApplicationException setupEx)
            {
                MessageManager.Show(this, setupEx.Message, this.Text, MessageManager.MessageType.Error);
            }
            catch (ThreadAbortException)
            { }
            catch (Exception ex)
            {
                MessageManager.Show(this, ex, this.Text);
            }
            finally
            {
                // Runs after success, cancel and error alike.
                this.updateUIStatus(false);
                this.updateTraceStatus(Resources.TraceStatusIdle, Color.Black, null);
                this.updateMeasHistDeleteButton(false);
                this.updateFFTRelationButton(false);
                // Cleared last, because traceThread != null is what marks a trace as running.
                this.traceThread = null;
            }
        }
        #endregion


        #region Operation methods

        /// <summary>
        /// Add measured data to chart and data grid view,
        /// </summary>
        /// <param name="analogTraceData">The dictionary of analog trace data.</param>
        /// <param name="digitalTraceData">The dictionary of digital trace data.</param>
        private void addTraceMeasureData(Hashtable analogTraceData, Hashtable digitalTraceData)
        {
            // Remove all measure histories and hide all graphs if not keep measure history mode and not overlap mode
            if (!ApplicationSettingsManager.Instance.AlwaysTraceHistory && !dMeasureGraphOverlap.Checked)
            {
                // Only the newest measurement is kept, so the history is cleared and capped at 1.
                this.clearMeasureInfo(false);
                dGraph.HistoryMaximum = 1;
            }
            else
            {
                // This value must match the row cap below. At 16 rows the oldest, row 0 because
                // new rows are appended, is removed before the new one is added.
                dGraph.HistoryMaximum = 16;
                if (measureInfoTable.Rows.Count == 16)
                {
                    measureInfoTable.Rows.RemoveAt(0);
                }
            }

            // Raise history index because measure history will be added
            foreach (DSTraceInfo.MeasureCommentRow histRow in measureInfoTable)
            {
                // Existing rows move up one so the new row can take Index 0. Example: 0, 1, 2
                // become 1, 2, 3. AcceptChanges stops these shifts from leaving rows marked
                // Modified.
                histRow.Index++;
                histRow.AcceptChanges();
            }

            // Add data point to graph
            dGraph.AddPoints(analogTraceData, digitalTraceData);

            // Add data to data grid view
            this.addMeadureHistory(string.Empty, DateTime.Now);

            bool hasData = 0 < dGraph.DataCount;
            // Update control visible state if has any data 
            this.updateGraphControlsStatus(hasData);
            // Refresh measured data value 
            this.refreshAllCursorValues();
            // Update measured value as zoom
            this.updateChInfoAutoRange();
        }

        /// <summary>
        /// Add comment and date data to history data grid and history selection list,
        /// </summary>
        /// <param name="comment">The string which show in Comment column.</param>
        /// <param name="date">The date time which show in Date column.</param>
        private void addMeadureHistory(string comment, DateTime date)
        {
            // Add comment and date information
            var histRow = measureInfoTable.NewMeasureCommentRow();
            histRow.Index = 0;
            histRow.Comment = comment;
            histRow.MeasureDate = date;
            histRow.MeasureVisible = true;
            // Appended at the end with Index 0, so rows are stored oldest first while Index 0 is
            // the newest.
            measureInfoTable.Rows.Add(histRow);

            // Update latest data to History selection ComboBox list
            this.updateMeasHistSelector();

            // Enable history delete button if measuring has not done
            this.updateMeasHistDeleteButton(this.traceThread != null);

            // Enable FFT relation button if measuring has not done
            this.updateFFTRelationButton(this.traceThread != null);

            // Set front measure history
            this.selectFrontMeasDataValue(0);

            // Select first row for shortcut
            dMeasureDataList[0, 0].Selected = true;

            // Close menu if opened
            dMeasureInfoContextMenu.Close();

            // Hide all measure info if only show current measure data and not overlap mode
            if (!dMeasureGraphOverlap.Checked)
            {
                this.setMeasureInfosVisible(false, 0);
            }
        }


        /// <summary>
        /// Send trace data start request to AMP and obtain tracing status by return value.
        /// </summary>
        /// <param name="action">Execute or NotExecute</param>
        /// <returns></returns>
        private bool sendTraceExecute(TraceExecuteService.Instruct action)
        {
            RequestProcess req = new RequestProcess(
                Byte.Parse(base.Axis.AxisNo, NumberStyles.HexNumber));
            // NotExecute is always sent first, and Execute is added in the same request. So
            // Execute means stop and then start, and NotExecute alone only stops.
            string srvStr = TraceExecuteService.CreateSendServiceString(
                TraceExecuteService.Instruct.Stop);
            req.SendService.Add(srvStr);
            if (action == TraceExecuteService.Instruct.Begin)
            {
                string str = TraceExecuteService.CreateSendServiceString(
                    TraceExecuteService.Instruct.Begin);
                req.SendService.Add(str);
            }

            base.Send(req);

            // Only the communication result is checked, not the reply content.
            return req.Result == CommunicationResult.Success;
        }

        /// <summary>
        /// Send trace status read request to AMP and obtain tracing status by return value.
        /// </summary>
        /// <param name="restBuffPoints"></param>
        /// <returns></returns>
        private TraceExecutedService.TraceExecutedStatus sendReadTraceState(ref string restBuffPoints)
        {
            RequestProcess req = new RequestProcess(
                Byte.Parse(base.Axis.AxisNo, NumberStyles.HexNumber));
            string srvStr = TraceExecutedService.CreateSendServiceString();
            req.SendService.Add(srvStr);

            base.Send(req);

            // Check send result and return state value
            if (req.Result != CommunicationResult.Success)
            {
                // restBuffPoints is left unchanged on failure, and Unknown ends both wait loops.
                return TraceExecutedService.TraceExecutedStatus.Non;
            }
            else
            {
                return TraceExecutedService.ParseRecieveData(req.RecvService[0], ref restBuffPoints);
            }
        }

        /// <summary>
        /// Send Trace Data read request to AMP and return status.
        /// </summary>
        /// <param name="axisNo"></param>
        /// <param name="address"></param>
        /// <param name="pointDataLen"></param>
        /// <param name="readPoints"></param>
        /// <returns></returns>
        private string[] sendReadTraceDatas(byte axisNo, int address, byte pointDataLen, byte readPoints)
        {
            RequestProcess request = new RequestProcess(axisNo);
            int getDataLen = pointDataLen * readPoints;
            // Data is read in 4-byte units. Example: pointDataLen 16 and 16 points give 256 bytes,
            // which is 64 units. The byte cast keeps only the low 8 bits, so the product must stay
            // at or below 1020 bytes. A remainder under 4 bytes is dropped.
            int count = getDataLen / 4;
            string sendService =
                AddressParameterReadService.CreateSendServiceString(
                    address.ToString("X6"), (byte)4, (byte)count);
            request.SendService.Add(sendService);
            base.Send(request);

            if (request.Result != CommunicationResult.Success)
            {
                string message = this.getCommErrorMessage(request);
                // Unlike the other send helpers, a failure here throws instead of returning a
                // status.
                throw new SetupApplicationException(message);
            }

            return AddressParameterReadService.ParseRecieveData(pointDataLen, request.RecvService[0]);
        }

        #endregion


        #region Utility methods

        /// <summary>
        /// Open another information form, this action will refer host application (quickly open).
        /// </summary>
        /// <param name="dataFilePath">The data file path.</param>
        /// <param name="dataFile">The data of file.</param>
        private void openDataFileForm(string dataFilePath, DataFileInfo dataFile)
        {
            // The new form opens in read-file mode, and OnChildFormOpen passes it to the host to
            // show.
            FrmOperationTrace childForm = new FrmOperationTrace();
            childForm.OpenKBN = OPEN_KBN.FILE;
            childForm.FilePath = dataFilePath;
            childForm.ProjectFileInfo = dataFile;

            OnChildFormOpen(new ChildFormOpenArgs(childForm));
        }

        /// <summary>
        /// Check is trace function performable by state of other forms.
        /// </summary>
        private bool traceCanPerforme()
        {
            CheckExclusiveArgs checkArgs = 
                new CheckExclusiveArgs(FORM_TYPE.OperationTrace, this.Axis.AxisNo);
            base.OnCheckExclusive(checkArgs);
            // True when no other form claims exclusive trace use of this axis.
            return !checkArgs.IsExclusive;
        }

        /// <summary>
        /// Compare the cell values of two DataTables, skipping the specified column.
        /// </summary>
        /// <param name="table1"></param>
        /// <param name="table2"></param>
        /// <param name="skipColumn"></param>
        /// <returns></returns>
        private bool equalsDataTable(DataTable table1, DataTable table2, int skipColumn)
        {
            if (table1.Rows.Count != table2.Rows.Count) { return false; }
            else
            {
                for (int row = 0; row < table1.Rows.Count; row++)
                {
                    // Columns are compared by position up to table1's count, so table2 needs at
                    // least as many columns. Cells use Object.Equals: DBNull matches DBNull, and
                    // values of different boxed types never match.
                    for (int col = 0; col < table1.Columns.Count; col++)
                    {
                        if (col == skipColumn) { continue; }
                        if (!table1.Rows[row][col].Equals(table2.Rows[row][col])) { return false; }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Select a matching value in the  list.
        /// </summary>
        /// <param name="timeRange">The time range value to select.</param>
        private void selectTimeRangeValue(double timeRange)
        {
            // Needs an exact double match. A value not in the list leaves the selection unchanged.
            if (timeRangeItems.Where(item => item.Time == timeRange).Count() > 0)
            {
                dGraphTimeRangeSelector.SelectedValue = timeRange;
            }
        }

        /// <summary>
        /// Get selected time range value.
        /// </summary>
        /// <returns></returns>
        private double getTimeRangeValue()
        {
            return Convert.ToDouble(dGraphTimeRangeSelector.SelectedValue);
        }

        /// <summary>
        /// Select a matching value in the graph scale combo box.
        /// </summary>
        /// <param name="ch">The channel value to select.</param>
        private void selectScaleChValue(Channel ch)
        {
            dGraphScaleSelector.SelectedValue = ch;
        }

        /// <summary>
        /// Get selected graph scale channel value.
        /// </summary>
        /// <returns>Current selected trace channel</returns>
        private Channel getScaleChValue()
        {
            return (Channel)dGraphScaleSelector.SelectedValue;
        }

        /// <summary>
        /// Select a matching value in the measure graph front combo box.
        /// </summary>
        /// <param name="histNo">The history no to select.</param>
        private void selectFrontMeasDataValue(byte histNo)
        {
            dMeasureGraphFrontSelector.SelectedValue = histNo;
        }

        /// <summary>
        /// Get selected measure graph front date value.
        /// </summary>
        /// <returns>Current selected history no</returns>
        private byte getFrontMeasDataValue()
        {
            // This is an unboxing cast, so SelectedValue must be a boxed byte. A boxed int or null
            // throws.
            return (byte)dMeasureGraphFrontSelector.SelectedValue;
        }

        /// <summary>
        /// Copy control device context and return bitmap.
        /// </summary>
        /// <param name="target">The control want get device context.</param>
        /// <returns></returns>
        private Bitmap getControlSurfaceImage(Control target)
        {
            Graphics sourceGraphics = target.CreateGraphics();
            Bitmap destinationBitmap = new Bitmap(target.Width, target.Height, sourceGraphics);
            Graphics destinationGraphics = Graphics.FromImage(destinationBitmap);

            IntPtr sourceDC = sourceGraphics.GetHdc();
            IntPtr destinationDC = destinationGraphics.GetHdc();

            // SRCCOPY
            BitBlt(destinationDC, 0, 0, target.ClientRectangle.Width, target.ClientRectangle.Height,
                sourceDC, 0, 0, 0x00CC0020u);

            sourceGraphics.ReleaseHdc(sourceDC);
            destinationGraphics.ReleaseHdc(destinationDC);

            return destinationBitmap;
        }

        /// <summary>
        /// Find control which record measured data by specify channel.
        /// </summary>
        /// <param name="groupCtrl">Controls collection</param>
        /// <param name="findCh">The channel want to find</param>
        /// <returns></returns>
        private Control getChInfoControl(Control groupCtrl, Channel findCh)
        {
            // Only direct children are searched. The first match wins, and null is returned when
            // none match.
            foreach (Control ctrl in groupCtrl.Controls)
            {
                if (ctrl is ITraceMeasure && (((ITraceMeasure)ctrl).CH == findCh))
                {
                    return ctrl;
                }
            }
            return null;
        }

        /// <summary>
        /// Get decimal place for the of specified channel.
        /// </summary>
        /// <param name="channel">The value of specified channel.</param>
        /// <returns>Decimal place, length of after point.</returns>
        private int getChannelDecimalPlace(Channel channel)
        {
            int place = 0;
            DSTraceInfo.ChannelSelectRow chRow = channelSelectTable.SelectChannelSelectRow(channel);
            if (chRow == null || chRow.IsValueNull()) { return place; }

            // "FF" means the row carries its own decimal places. Otherwise Value is a hex
            // parameter ID looked up in the select parameter table, and the result is 0 when no
            // match is found.
            if (chRow.Value == "FF")
            {
                place = chRow.PointUnderLen;
            }
            else
            {
                byte selParamID = Byte.Parse(chRow.Value, NumberStyles.HexNumber);
                var paramInfo = this.targetInfo.ChannelSelectParamTable.Rows
                    .Cast<DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>().FirstOrDefault(
                    row => row.ParamID == selParamID);
                if (paramInfo != null)
                {
                    place = paramInfo.PointUnderLen;
                }
            }
            return place;
        }

        /// <summary>
        /// Format channel measured value for attached bit and range.
        /// </summary>
        /// <param name="ch">The channel format value.</param>
        /// <param name="value">The formatted number.</param>
        /// <returns></returns>
        private string formatChValue(Channel ch, decimal value)
        {
            if (ch.IsDigitalChannel())
            {
                // Digital values are shown without decimals.
                return value.ToString("0");
            }

            DSTraceInfo.ChannelSelectRow selRow = channelSelectTable.FindByChannel(ch.ToHex());
            if (selRow == null || selRow.IsValueNull()) { return String.Empty; }

            decimal maxValue, minValue;
            int pointUnderLen;

            // "FF" takes the range from the row's data type. Otherwise the range and decimals come
            // from the matching select parameter.
            if (selRow.Value == "FF")
            {
                var byteLength = CalvaVik.SetupSystem.SS06000.Extensions.BytesLengthExtensions.FromHex(selRow.DataType);
                maxValue = byteLength.GetMaxValue();
                minValue = byteLength.GetMinValue();
                pointUnderLen = selRow.PointUnderLen;
            }
            else
            {
                byte selParamID = Byte.Parse(selRow.Value, NumberStyles.HexNumber);
                var paramInfo = this.targetInfo.ChannelSelectParamTable.Rows
                    .Cast<DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>().FirstOrDefault(
                    row => row.ParamID == selParamID);
                if (paramInfo == null) { return "(Unknown)"; }

                maxValue = paramInfo.LimitUpper;
                minValue = paramInfo.LimitLower;
                pointUnderLen = paramInfo.PointUnderLen;
            }

            // Values outside the range are shown as "(Over)" instead of a number.
            if (value < minValue || maxValue < value)
            {
                return "(Over)";
            }

            string format = "0";
            if (0 < pointUnderLen)
            {
                // Example: pointUnderLen 2 gives "0.00", so 1.5 shows as "1.50".
                format += "." + new String('0', pointUnderLen);
            }
            string dispVal = value.ToString(format);

            return dispVal;
        }

        /// <summary>
        /// Check and correct specified value is a valid inbound between max and min.
        /// </summary>
        /// <param name="value">The specified number.</param>
        /// <param name="max">The maximum range.</param>
        /// <param name="min">The minimum range.</param>
        /// <returns>If given value out of range return cutoff value.</returns>
        private int getInboundValue(int value, int max, int min)
        {
            // The bounds may be passed in either order. Example: value 15, max 0 and min 10 return
            // 10.
            if (max < min)
            {
                int temp = max;
                max = min;
                min = temp;
            }
            if (max < value) { return max; }
            if (value < min) { return min; }

            return value;
        }

        /// <summary>
        /// Check file extension is AMP binary defined.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool isBinFile(string path)
        {
            if (string.IsNullOrEmpty(path)) { return false; }
            string fileExt = Path.GetExtension(path);
            if (string.IsNullOrEmpty(fileExt)) { return false; }
            // Drops the leading dot, and the comparison ignores case.
            fileExt = fileExt.Substring(1);
            return String.Compare(fileExt, SystemConstant.FILE_EXT[17], true) == 0;
        }

        /// <summary>
        /// Insert null data for skip un-measured data
        /// </summary>
        /// <param name="beforeTriggerPoints"></param>
        /// <param name="analogTraceData"></param>
        /// <param name="digitalTraceData"></param>
        private void tracePointCompensate(int beforeTriggerPoints, 
            ref Hashtable analogTraceData, ref Hashtable digitalTraceData)
        {
            // Calculate the compensating size of point for rear of trigger
            int compSize = traceInfo.TriggerBufferPoint - beforeTriggerPoints;
            // A negative size means no padding. Example: TriggerBufferPoint 500 and 300 points
            // before the trigger give 200 nulls.
            if (compSize < 0) { compSize = 0; }

            // Attach null data for rear of trigger
            for (int i = 0; i < compSize; i++)
            {
                foreach (ArrayList analogValues in analogTraceData.Values)
                {
                    // Nulls go to the front of every list, so each channel gains the same count
                    // and the lists hold a mix of null and decimal values.
                    analogValues.Insert(0, null);
                }

                foreach (ArrayList digitalValues in digitalTraceData.Values)
                {
                    digitalValues.Insert(0, null);
                }
            }
        }
        #endregion
    }
}
