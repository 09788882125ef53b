/*
 * Finds servo amplifiers by trying each listed COM port with each listed baud rate and each listed
 * axis number on a BackgroundWorker thread. Scan creates a ScanProgress and starts the worker, and
 * DoWork runs comPortScan. For each port and baud rate, axisScan opens a COMPortThread and sends a
 * disconnect service request to each axis, recording each amplifier that answers successfully as a
 * ComAmp. Progress goes out through ReportProgress with the shared ScanProgress as user state.
 * Cancel only requests a stop, which the loops check between steps.
 */
namespace CalvaVik.SetupSystem.SS00050
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using CalvaVik.SetupSystem.SS00051;

    /// <summary>
    /// COMポート-ボーレート総当たり方式用スキャナ
    /// </summary>
    public class ComPortScanner : BackgroundWorker
    {
        /// <summary>
        /// Cleared by Scan and filled on the worker thread. FoundComAmps exposes this list itself.
        /// </summary>
        private List<ComAmp> detectedAmps;

        /// <summary>
        /// The progress object of the current run, passed from Scan to the worker.
        /// </summary>
        private ScanProgress currentProgress;

        /// <summary>
        /// インスタンス生成
        /// </summary>
        public ComPortScanner()
        {
            detectedAmps = new List<ComAmp>();

            ScanPorts = new List<ScanPort>();
            ScanAxises = new List<byte>();

            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
            // DoWork runs on a thread-pool thread once RunWorkerAsync is called.
            DoWork += (s, a) => { this.comPortScan(); };
        }


        /// <summary>
        /// 探索対象にするポートのリスト
        /// </summary>
        /// <remarks>1～32ポートに対応。オンボード接続であってもUSB->RS232C変換であっても同じように認識される</remarks>
        public IList<ScanPort> ScanPorts { get; private set; }


        /// <summary>
        /// 探索対象にする局番のリスト
        /// </summary>
        /// <remarks>1～15局番に対応。アンケート用ツールから想定された用法ではないが、同時に複数の局ソフトへ個別に接続することも可能</remarks>
        public IList<byte> ScanAxises { get; private set; }


        /// <summary>
        /// 検出されたアンプリスト
        /// </summary>
        public IEnumerable<ComAmp> FoundComAmps
        {
            get
            {
                return this.detectedAmps;
            }
        }


        /// <summary>
        /// 探索開始
        /// </summary>
        /// <returns>探索開始した処理の工程</returns>
        /// <remarks>
        /// デバイスパスに対応する全てのデバイスを探索し終わるか、探索を中止すると完了する。
        /// </remarks>
        public ScanProgress Scan()
        {
            // The same ScanProgress instance is returned to the caller and updated by the worker,
            // so the caller can read the counts as they change.
            ScanProgress progress = new ScanProgress();
            progress.MaxScanCount = this.getMaxScanCount();
            this.detectedAmps.Clear();
            this.currentProgress = progress;

            this.RunWorkerAsync();

            return progress;
        }


        /// <summary>
        /// 探索キャンセル
        /// </summary>
        public void Cancel()
        {
            this.CancelAsync();
        }


        /// <summary>
        /// Total axis probes are the sum of baud rates over all ports times the axis count. For
        /// example, ports with 3 and 2 rates and 4 axes give (3+2)×4 = 20.
        /// </summary>
        private int getMaxScanCount()
        {
            int count = 0;

            foreach (ScanPort port in this.ScanPorts)
            {
                count += port.ScanBaudrates.Count;
            }

            count *= this.ScanAxises.Count;

            return count;
        }


        private void comPortScan()
        {
            ScanProgress progress = this.currentProgress;
            // Recomputed on the worker so the total matches the lists as they are when the worker
            // starts.
            progress.MaxScanCount = this.getMaxScanCount();

            foreach (ScanPort port in this.ScanPorts)
            {
                if (this.CancellationPending)
                {
                    break;
                }

                // Rates are tried in list order, which ScanPort requires to be descending.
                for (int baudRateIndex = 0; baudRateIndex < port.ScanBaudrates.Count; baudRateIndex++)
                {
                    uint baudRate = port.ScanBaudrates[baudRateIndex];

                    if (this.CancellationPending)
                    {
                        break;
                    }

                    bool isFound = this.axisScan(port.PortName, baudRate, progress);
                    if (isFound)
                    {
                        // COMポートが同じなら、ボーレートは高速なものから検出するので、一つでも接続が見つかったら、
                        // それ以下のボーレートで再探索する意味はない。
                        int rest = port.ScanBaudrates.Count - baudRateIndex - 1;
                        if (0 < rest)
                        {
                            // For example, 4 rates with a hit at index 1 leave 2 rates; with 5
                            // axes, 10 probes count as both completed and skipped so progress can
                            // still reach 100%. When rest is 0 the loop ends by itself.
                            int skipCount = rest * this.ScanAxises.Count;
                            progress.CompletedScanCount += skipCount;
                            progress.SkippedScanCount += skipCount;

                            this.reportScanProgress(progress);

                            break;
                        }
                    }
                }
            }

        }


        private bool axisScan(string portName, uint baudRate, ScanProgress scanProgress)
        {
            bool isFound = false;

            // The using block disposes the thread, and the finally block below stops it first.
            using (COMPortThread thread = new COMPortThread(portName, baudRate))
            {
                bool threadRunning;
                try
                {
                    // A false return and an exception are both treated as a port that could not be
                    // opened.
                    threadRunning = thread.Start();
                }
                catch
                {
                    threadRunning = false;
                }

                // ポートが無かった場合、以下の探索をスキップする
                if (! threadRunning)
                {
                    // The whole axis list for this port and rate counts as completed and skipped.
                    scanProgress.CompletedScanCount += this.ScanAxises.Count;
                    scanProgress.SkippedScanCount += this.ScanAxises.Count;
                    this.reportScanProgress(scanProgress);
                    return isFound;
                }

                try
                {
                    foreach (byte axisNo in this.ScanAxises)
                    {
                        // 切断処理時間短縮のため、探索途中にキャンセル許可
                        // スキップした探索中に見つけられなかったアンプは無いものとして扱う
                        if (this.CancellationPending)
                        {
                            break;
                        }

                        // Each axis is attached only for its own probe and removed afterwards, so
                        // only one axis is on the thread at a time.
                        thread.AddAxis(axisNo);

                        // 通信可否調査
                        string sendServiceString = Service.MakeDisconnectServiceString();
                        RequestProcess rp = new RequestProcess(axisNo);
                        rp.SendService.Add(sendServiceString);

                        // The result is read right after this call returns, so the probe relies on
                        // EntryRequestProcess finishing the exchange before it returns.
                        thread.EntryRequestProcess(rp);
                        // Any result other than the two cases below leaves isFound unchanged, and
                        // the axis is treated as absent.
                        switch (rp.Result)
                        {
                            case CommunicationResult.Success:
                                // On success, the first received service string is parsed for the
                                // ID stored in AmpID.
                                string recvServiceString = rp.RecvService[0];
                                string serialNo = Service.GetServiseDataString(recvServiceString);
                                ComAmp newAmp = new ComAmp();
                                newAmp.AxisNo = axisNo;
                                newAmp.PortName = portName;
                                newAmp.Baudrate = baudRate;
                                newAmp.AmpID = serialNo;

                                this.detectedAmps.Add(newAmp);
                                scanProgress.DetectedScanCount += 1;
                                isFound = true;
                                break;
                            case CommunicationResult.ServiceResponseError:
                                // An error response still shows that something answers at this
                                // port and baud rate. The rate therefore counts as found and lower
                                // rates are skipped, but no ComAmp is added.
                                isFound = true;
                                break;
                        }

                        thread.RemoveAxis(axisNo);

                        scanProgress.CompletedScanCount += 1;
                        this.reportScanProgress(scanProgress);
                    }
                }
                finally
                {
                    // Stop runs even if a probe throws.
                    thread.Stop();
                }
            }

            return isFound;
        }


        private void reportScanProgress(ScanProgress scanProgress)
        {
            double progressRate;
            // A MaxScanCount of 0 (no ports, rates or axes) reports 0% instead of dividing by
            // zero.
            if (scanProgress.MaxScanCount <= 0)
            {
                progressRate = 0.0;
            }
            else
            {
                // For example, 7 of 20 gives 35. The cast to int truncates any fraction.
                progressRate = scanProgress.CompletedScanCount * 100.0 / scanProgress.MaxScanCount;
            }

            this.ReportProgress((int)progressRate, scanProgress);
        }
    }


    /// <summary>
    /// Pairs one port name with its candidate baud rates for the scan.
    /// </summary>
    public class ScanPort
    {
        public ScanPort(string portName)
        {
            this.PortName = portName;
            this.ScanBaudrates = new List<uint>();
        }


        public string PortName { get; private set; }


        /// <summary>
        /// 探索候補にするボーレートのリスト
        /// </summary>
        /// <remarks><para>指定できるボーレートはシステムで規定された値から選択される</para><para>事前に大きいものから降順ソートしておくこと</para></remarks>
        public IList<uint> ScanBaudrates { get; private set; }
    }


    /// <summary>
    /// Holds counters that only this assembly can set. The worker updates them while the caller
    /// reads them.
    /// </summary>
    public class ScanProgress
    {
        internal ScanProgress()
        {

        }

        /// <summary>
        /// 探索する予定の最大個数
        /// </summary>
        /// <remarks>このコンポーネントがバージョンアップすると探索順序が変わり
        /// 同じ実装での進捗表示に問題が発生する場合があるので"最大"と特記している
        /// </remarks>
        public int MaxScanCount { get; internal set; }


        /// <summary>
        /// 現在までに探索した個数
        /// </summary>
        /// <remarks>0～MaxScanCountの間で増加する。</remarks>
        public int CompletedScanCount { get; internal set; }


        /// <summary>
        /// 検出済などの理由で探索をスキップした個数
        /// </summary>
        /// <remarks>スキップされた機器もCompletedScanCountとして加算される。負の値にはならない。</remarks>
        public int SkippedScanCount { get; internal set; }


        /// <summary>
        /// 現在までに検出された機器の台数
        /// </summary>
        /// <remarks>FoundComAmps.Count()に等しい値</remarks>
        public int DetectedScanCount { get; internal set; }
    }


    /// <summary>
    /// COMポートで接続されていたサーボアンプ
    /// </summary>
    public class ComAmp
    {
        internal ComAmp()
        {

        }

        /// <summary>
        /// アンプの局番/CN3スイッチ設定値
        /// </summary>
        /// <remarks>1～32</remarks>
        public byte AxisNo { get; internal set; }


        /// <summary>
        /// COMポート名
        /// </summary>
        public string PortName { get; internal set; }


        /// <summary>
        /// 通信速度[baud]
        /// </summary>
        public uint Baudrate { get; internal set; }

        /// <summary>
        /// アンプのID
        /// </summary>
        public string AmpID { get; internal set; }
    }
}
