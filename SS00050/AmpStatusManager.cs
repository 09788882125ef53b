/*
 * Keeps one SendBuffer per amplifier axis, with the axes in the order they were added, and picks
 * which axis is overdue for a status request. AddAxis and RemoveAxis keep the hashtable, the order
 * list and the scan position in step under one lock. RemoveAxis fails every queued request of an
 * axis before dropping it. RefleshLastAmpStatus records when an axis last sent.
 * GetAmpStatusCheckOverTimeAxis walks the order list from the current position, wrapping around,
 * and returns the first axis whose last send is older than the configured check time.
 */
namespace CalvaVik.SetupSystem.SS00050 {
    using System;
    using System.Collections;
    
    
    internal class AmpStatusManager {
        
        /// <summary>
        /// Maps an axis number (byte) to its SendBuffer. An axis has an entry here exactly when it
        /// is also listed in arrAxisOrder.
        /// </summary>
        private Hashtable hashSendBuffer = new Hashtable();
        
        /// <summary>
        /// Axis numbers in the order they were added. The overdue scan walks this list starting at
        /// iBufferPositionIndex.
        /// </summary>
        private ArrayList arrAxisOrder = new ArrayList();
        
        /// <summary>
        /// Where the overdue scan starts. It is -1 when there are no axes and otherwise stays
        /// within 0 to Count-1.
        /// </summary>
        private int iBufferPositionIndex = -1;
        
        private object objLockBuffer = new object();
        
        /// <summary>
        /// Adding the first axis moves the position from -1 to 0. A duplicate axis returns at once,
        /// so its buffer and last-send time stay as they were. A new axis gets its last-send time
        /// set to now, so it is not reported as overdue until the check time has passed.
        /// </summary>
        internal void AddAxis(byte axis) {
            lock (this.objLockBuffer) {
                if ((this.iBufferPositionIndex < 0)) {
                    this.iBufferPositionIndex++;
                }
                if (this.hashSendBuffer.ContainsKey(axis)) {
                    return;
                }
                this.hashSendBuffer.Add(axis, new SendBuffer());
                this.arrAxisOrder.Add(axis);
            }
            this.RefleshLastAmpStatus(axis, DateTime.Now);
        }
        
        internal void RemoveAxis(byte axis) {
            lock (this.objLockBuffer) {
                // Every PriorityLevel value is drained in turn. GetRequestProcess takes the same
                // lock again, which Monitor allows on the same thread.
                PriorityLevel[] plArray = ((PriorityLevel[])(Enum.GetValues(typeof(PriorityLevel))));
                foreach (PriorityLevel pl in plArray) {
                    for (;;) {
                        RequestProcess rp = this.GetRequestProcess(axis, pl);
                        if ((rp == null)) {
                            break;
                        }
                        // Each pending request is failed and its event is set, so a caller blocked
                        // on AutoResetEv wakes with this error.
                        rp.Result = CommunicationResult.DisconnectAxisError;
                        rp.AutoResetEv.Set();
                    }
                }
                this.hashSendBuffer.Remove(axis);
                // This keeps the position on the same axis. With order [1,2,3] and position 2
                // (axis 3), removing axis 1 at index 0 moves the position to 1, which is still
                // axis 3 in [2,3]. An axis that is not present gives -1 and changes nothing.
                int index = this.arrAxisOrder.IndexOf(axis);
                if (((0 <= index) 
                            && (index < this.iBufferPositionIndex))) {
                    this.iBufferPositionIndex--;
                }
                this.arrAxisOrder.Remove(axis);
                // An empty list resets the position to -1. Removing the axis at the last position
                // clamps the position to the new last index.
                if ((this.arrAxisOrder.Count < 1)) {
                    this.iBufferPositionIndex = -1;
                }
                else if ((this.iBufferPositionIndex > (this.arrAxisOrder.Count - 1))) {
                    this.iBufferPositionIndex = (this.arrAxisOrder.Count - 1);
                }
            }
        }
        
        /// <summary>
        /// Returns null for an unknown axis; otherwise returns what that axis's SendBuffer hands
        /// out for the given priority.
        /// </summary>
        internal RequestProcess GetRequestProcess(byte axis, PriorityLevel p) {
            lock (this.objLockBuffer) {
                SendBuffer sb = ((SendBuffer)(this.hashSendBuffer[axis]));
                if ((sb == null)) {
                    return null;
                }
                return sb.GetRequestProcess(p);
            }
        }
        
        internal ArrayList GetAxisBuffers() {
            ArrayList axisList;
            lock (this.objLockBuffer) {
                axisList = this.arrAxisOrder;
            }
            return axisList;
        }
        
        internal void RefleshLastAmpStatus(byte axis, DateTime dtLast) {
            // An axis with no buffer is ignored.
            SendBuffer sb = ((SendBuffer)(this.hashSendBuffer[axis]));
            if ((sb == null)) {
                return;
            }
            sb.LastSendTime = dtLast;
        }
        
        internal byte GetAmpStatusCheckOverTimeAxis() {
            return this.GetAmpStatusCheckOverTimeAxis(false);
        }
        
        internal byte GetAmpStatusCheckOverTimeAxis_Network() {
            return this.GetAmpStatusCheckOverTimeAxis(true);
        }
        
        /// <summary>
        /// Returns 0 both when no axis is registered and when no axis is overdue.
        /// </summary>
        private byte GetAmpStatusCheckOverTimeAxis(bool NetworkTime) {
            lock (this.objLockBuffer) {
                if ((this.iBufferPositionIndex < 0)) {
                    return 0;
                }
                int checkTime = 0;
                if (NetworkTime) {
                    checkTime = CommunicationSetting.NETWORK_CONNECTION_CHECK_TIME;
                }
                else {
                    checkTime = CommunicationSetting.CONNECTION_CHECK_TIME;
                }
                // Converts milliseconds to DateTime ticks of 100 ns each, so 3000 ms becomes
                // 30,000,000 ticks.
                checkTime *= 10000;
                for (int rot = 0; (rot < this.arrAxisOrder.Count); rot++) {
                    // The index wraps past the end: with 3 axes and position 2, rot 0 to 2 visits
                    // indexes 2, 0 and 1.
                    int index = (this.iBufferPositionIndex + rot);
                    if (index > (this.arrAxisOrder.Count - 1)) {
                        index -= this.arrAxisOrder.Count;
                    }
                    SendBuffer sb = ((SendBuffer)(this.hashSendBuffer[((byte)(this.arrAxisOrder[index]))]));
                    if (((sb.LastSendTime.Ticks + checkTime) < DateTime.Now.Ticks)) {
                        return (byte)this.arrAxisOrder[index];
                    }
                }
                return 0;
            }
        }
    }
}
