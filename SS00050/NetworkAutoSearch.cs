/*
 * Searches a range of IPv4 addresses and ports for networked amplifiers on a BackgroundWorker
 * thread. Scan creates a NetworkSearchProgress and starts the worker, whose searchNetwork pings
 * each address and skips this PC's own addresses and unreachable hosts. For each reachable host,
 * it asks commMngr for the axes connected at each port not on the ignore list. Each reported axis
 * becomes a NetworkAmpInfo in the found list, and every host or port handled, whether searched or
 * skipped, advances the progress counters sent through ReportProgress. The range properties, ping
 * settings and commMngr are read when the worker runs.
 */
namespace CalvaVik.SetupSystem.SS00050
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Net.NetworkInformation;
    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00051;

    public class NetworkAutoSearch : BackgroundWorker
    {
        private List<NetworkAmpInfo> detectedAmps;
        private NetworkSearchProgress scanProgress;
        /// <summary>
        /// Must be assigned before the search, because it performs the query for each host and
        /// port.
        /// </summary>
        public CommunicationThreadManager commMngr { get; set; }
        private List<IgnoreNetworkAmp> ignoreNetworkAmps;
        public string startAddress { get; set; }
        public string endAddress { get; set; }
        public int startPort { get; set; }
        public int endPort { get; set; }
        public int pingRetryCnt { get; set; }
        public int pingTimeout { get; set; }

        /// <summary>
        /// インスタンス生成
        /// </summary>
        public NetworkAutoSearch()
            : base()
        {
            detectedAmps = new List<NetworkAmpInfo>();
            ignoreNetworkAmps = new List<IgnoreNetworkAmp>();
            startAddress = string.Empty;
            endAddress = string.Empty;
            // The default range covers 16 ports, 60000 through 60015.
            startPort = 60000;
            endPort = 60015;
            // The ping timeout is in milliseconds and passed to Ping.Send. The defaults give one
            // ping per host with a 1 ms timeout.
            pingTimeout = 1;
            pingRetryCnt = 0;

            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;

            DoWork += (s, a) =>
            {
                this.searchNetwork();
            };
        }

        /// <summary>
        /// 検出されたアンプリスト
        /// </summary>
        public IEnumerable<NetworkAmpInfo> FoundNetworkAmps
        {
            get { return detectedAmps; }
        }


        /// <summary>
        /// 探索開始
        /// </summary>
        /// <returns>探索開始した処理の工程</returns>
        /// <remarks>
        /// デバイスパスに対応する全てのデバイスを探索し終わるか、探索を中止すると完了する。
        /// </remarks>
        public NetworkSearchProgress Scan()
        {
            NetworkSearchProgress progress = new NetworkSearchProgress();
            progress.MaxSearchCount = this.getMaxSearchCount();
            detectedAmps.Clear();
            this.scanProgress = progress;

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
        /// Entries are matched by exact address string and port. The address must be written in the
        /// same form as the address strings the search generates.
        /// </summary>
        public void addIgnoreNetworkAmp(string addr, int port)
        {
            IgnoreNetworkAmp ignoreAmp = new IgnoreNetworkAmp();
            ignoreAmp.address = addr;
            ignoreAmp.port = port;
            ignoreNetworkAmps.Add(ignoreAmp);
        }
        /// <summary>
        /// Multiplies the hosts in the inclusive address range by the ports in the inclusive port
        /// range, with addresses taken as numbers that the search steps by 1. For example, numeric
        /// addresses 100 to 109 with the default ports give 10 × 16 = 160.
        /// </summary>
        private long getMaxSearchCount()
        {
            uint start = NetworkUtil.cnvIPv4AddressToUInt32(this.startAddress);
            uint end = NetworkUtil.cnvIPv4AddressToUInt32(this.endAddress);

            long hostCount = end - start + 1;

            long portCount = this.endPort - this.startPort + 1;

            long count = hostCount * portCount;

            return count;
        }

        /// <summary>
        /// LAN内の探索を開始
        /// </summary>
        private void searchNetwork()
        {
            uint start = NetworkUtil.cnvIPv4AddressToUInt32(this.startAddress);
            uint end = NetworkUtil.cnvIPv4AddressToUInt32(this.endAddress);
            // A whole skipped host adds portCount to the progress.
            int portCount = this.endPort - this.startPort + 1;

            NetworkSearchProgress progress = this.scanProgress;
            progress.MaxSearchCount = this.getMaxSearchCount();


            for( uint scanAddress = start ; scanAddress <= end ; ++scanAddress ) {
                if (CancellationPending)
                {
                    return;
                }
                string hostIP = NetworkUtil.cnvUInt32ToIPv4Address(scanAddress);

                // This PC's own address is skipped along with all of its ports.
                if (NetworkUtil.isMyPcAddress(hostIP))
                {
                    this.addProgressSkipCnt(progress, portCount);
                    continue;
                }
                try
                {
                    Ping pingSender = new Ping();
                    int pingScanCount = 0;
                    // A pingRetryCnt of 0 means one ping; a value of 2 means up to three.
                    int pingScanMax = this.pingRetryCnt + 1;

                    for (pingScanCount = 0; pingScanCount < pingScanMax; pingScanCount++)
                    {
                        if (CancellationPending)
                        {
                            break;
                        }
                        PingReply pingResult;
                        pingResult = pingSender.Send(hostIP, this.pingTimeout);
                        if (pingResult.Status == IPStatus.Success)
                        {
                            break;
                        }

                    }
                    // The count reaches the maximum only when every attempt failed. A cancel
                    // breaks out earlier, so the host is not skipped here, and the port loop's own
                    // cancel check stops it instead.
                    if( pingScanCount == pingScanMax )
                    {
                        this.addProgressSkipCnt(progress, portCount);
                        continue;
                    }
                }
                catch
                {
                    // An exception from Ping skips the host in the same way as a failed ping.
                    this.addProgressSkipCnt(progress, portCount);
                    continue;
                }


                for (int port = this.startPort; port <= this.endPort; ++port)
                {
                    if (CancellationPending)
                    {
                        break;
                    }

                    // Ignored pairs count as completed and skipped without being queried.
                    if( this.isIgnoreNetworkAmp( hostIP, port ) )
                    {
                        this.addProgressSkipCnt( progress, 1 );
                        continue;
                    }
                    else
                    {
                        // The completed count rises before the query, and progress is reported
                        // after it.
                        progress.CompletedScanCount++;
                    }

                    if (this.axisSearch(hostIP, port))
                    {
                        // This counts host and port pairs that returned at least one axis.
                        // detectedAmps gets one entry per axis, so one pair can add several
                        // amplifiers.
                        progress.DetectedScanCount++;
                    }
                    this.reportScanProgress(progress);
                }

            }
        }

        private bool axisSearch(string address, int port)
        {
            bool isFound = false;

            try
            {
                // A null or empty result counts as not found. Any exception, including one from
                // the query itself, is swallowed with the same outcome.
                List<NetworkAxisInfo> resultAxises = commMngr.GetConnectedNetworkAxis(address, port);
                if (resultAxises != null && resultAxises.Count() > 0)
                {
                    foreach (NetworkAxisInfo axisInfo in resultAxises)
                    {
                        NetworkAmpInfo newAmp = new NetworkAmpInfo();
                        newAmp.Axis = axisInfo.AxisNumber;
                        newAmp.Connect = axisInfo.Connect;
                        newAmp.Port = axisInfo.Port;
                        newAmp.AmpModel = axisInfo.AmpModel;
                        newAmp.MotorModel = axisInfo.MotorModel;
                        detectedAmps.Add(newAmp);
                    }
                    isFound = true;
                }

            }
            catch
            {
            }

            return isFound;
        }

        /// <summary>
        /// Linear search that stops at the first matching entry.
        /// </summary>
        private bool isIgnoreNetworkAmp(string address, int port)
        {
            bool isFound = false;

            foreach( IgnoreNetworkAmp ignoreAmp in ignoreNetworkAmps )
            {
                if (ignoreAmp.address == address && ignoreAmp.port == port)
                {
                    isFound = true;
                    break;
                }
            }

            return isFound;

        }
        /// <summary>
        /// A skipped unit counts as both completed and skipped, and progress is reported at once.
        /// </summary>
        private void addProgressSkipCnt(NetworkSearchProgress progress, int addCnt)
        {
            progress.CompletedScanCount += addCnt;
            progress.SkippedScanCount += addCnt;

            this.reportScanProgress(progress);
        }



        private void reportScanProgress(NetworkSearchProgress progress)
        {
            double progressRate;
            if (progress.MaxSearchCount <= 0)
            {
                progressRate = 0.0;
            }
            else
            {
                // For example, 40 of 160 gives 25%. The cast to int truncates any fraction.
                progressRate = (progress.CompletedScanCount * 100.0) / progress.MaxSearchCount;
            }

            this.ReportProgress((int)progressRate, progress);
        }
    }
    /// <summary>
    /// The counters are long, matching the long product that getMaxSearchCount returns.
    /// </summary>
    public class NetworkSearchProgress
    {
        internal NetworkSearchProgress()
        {

        }

        /// <summary>
        /// 探索する予定の最大個数
        /// </summary>
        /// <remarks>このコンポーネントがバージョンアップすると探索順序が変わり
        /// 同じ実装での進捗表示に問題が発生する場合があるので"最大"と特記している
        /// </remarks>
        public long MaxSearchCount { get; internal set; }


        /// <summary>
        /// 現在までに探索した個数
        /// </summary>
        /// <remarks>0～MaxScanCountの間で増加する。</remarks>
        public long CompletedScanCount { get; internal set; }


        /// <summary>
        /// 検出済やIgnoreなどの理由で探索をスキップした個数
        /// </summary>
        /// <remarks>スキップされた機器もCompletedScanCountとして加算される。負の値にはならない。</remarks>
        public long SkippedScanCount { get; internal set; }


        /// <summary>
        /// 現在までに検出された機器の台数
        /// </summary>
        /// <remarks>FoundComAmps.Count()に等しい値</remarks>
        public long DetectedScanCount { get; internal set; }
    }
    /// <summary>
    /// One address and port pair, created by addIgnoreNetworkAmp, that the search passes over.
    /// </summary>
    public class IgnoreNetworkAmp
    {
        internal IgnoreNetworkAmp()
        {

        }

        /// <summary>
        /// 遅延探索しない機器のIPアドレス
        /// </summary>
        public string address { get; internal set; }


        /// <summary>
        /// 遅延探索しない機器の接続ポート番号
        /// </summary>
        public int port { get; internal set; }


    }
}
