/*
 * Wraps one communication thread, serial or USB, behind a small facade. Each constructor creates
 * and starts its thread, axes are attached and detached by number, and requests are passed
 * straight to the thread. Attached axis numbers are remembered so that Dispose can detach all of
 * them before disposing the thread.
 */
namespace CalvaVik.SetupSystem.SS00050
{
    using System;
    using System.Collections.Generic;

    public class ArbitraryCommunicator : IDisposable
    {
        private ICommunicationThread commThread;
        private HashSet<byte> attachedAxises = new HashSet<byte>();

        //シリアル通信用インスタンスを生成する場合のコンストラクタ
        public ArbitraryCommunicator(string portName, uint baudRate)
        {
            commThread = new CalvaVik.SetupSystem.SS00050.COMPortThread(portName, baudRate);
            commThread.Start();
        }

        //USB通信用インスタンスを生成する場合のコンストラクタ
        public ArbitraryCommunicator(string devicePath, int epIn, int epOut)
        {
            commThread = new CalvaVik.SetupSystem.SS00050.UsbThread(devicePath, epIn, epOut);
            commThread.Start();
        }

        //AxisNoで対象アンプを指定してスレッドに接続する
        //サーボパラメータ画面を開いていないアンプと通信がしたい場合に呼ぶ
        public void AttachAxis(byte axisNo)
        {
            // The set ignores a repeated number, but the thread's AddAxis is still called every
            // time.
            attachedAxises.Add(axisNo);
            commThread.AddAxis(axisNo);
        }

        //AxisNoで対象アンプを指定してスレッドから切断する
        public void DetachAxis(byte axisNo)
        {
            attachedAxises.Remove(axisNo);
            commThread.RemoveAxis(axisNo);
        }

        //アンプとの通信処理依頼
        public void SendRequest(RequestProcess request)
        {
            commThread.EntryRequestProcess(request);
        }

        public void Dispose()
        {
            // Axes are removed from the thread before it is disposed. Clearing the set means a
            // later Dispose detaches nothing again.
            foreach (byte axisNo in attachedAxises)
            {
                commThread.RemoveAxis(axisNo);
            }
            attachedAxises.Clear();

            commThread.Dispose();
        }
    }
}
