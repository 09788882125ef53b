/*
 * Holds pending RequestProcess objects in a first-in, first-out queue guarded by one lock, so
 * requests can be added on one thread while another takes them in arrival order. GetNext returns
 * null when nothing is waiting. Release fails every waiting request with DisconnectAxisError and
 * sets its AutoResetEv so blocked callers wake. Dispose releases all waiting requests and then
 * drops the queue.
 */
namespace CalvaVik.SetupSystem.SS00050 {
    using System;
    using System.Collections.Generic;
    using CalvaVik.SetupSystem.SS00050;
    
    
    internal class RoughSendBuffer : System.IDisposable {
        
        
        private Queue<RequestProcess> requestBuffer = new Queue<RequestProcess>();
        private object bufferSync = new object();
        
        //要求を登録
        public void Entry(RequestProcess req) {
            // A null request is rejected before it can reach the queue.
            if ((req == null)) {
                throw new ArgumentNullException("req");
            }
            lock (this.bufferSync) {
                this.requestBuffer.Enqueue(req);
            }
        }        
        //登録されている要求を取得する
        public RequestProcess GetNext() {
            lock (this.bufferSync) {
                if ((this.requestBuffer.Count <= 0)) {
                    return null;
                }
                return this.requestBuffer.Dequeue();
            }
        }        
        //処理待ちの要求をすべて削除する
        public void Release() {
            RequestProcess rp;
            lock (this.bufferSync) {
                while ((0 < this.requestBuffer.Count)) {
                    rp = this.requestBuffer.Dequeue();
                    rp.Result = CommunicationResult.DisconnectAxisError;
                    rp.AutoResetEv.Set();
                }
            }
        }        
        public void Dispose() {
            lock (this.bufferSync) {
                if ((this.requestBuffer != null)) {
                    // Release takes the same lock again, which Monitor allows. Setting the queue
                    // to null afterwards makes a second Dispose do nothing.
                    this.Release();
                    this.requestBuffer = null;
                }
            }
        }
    }
}
