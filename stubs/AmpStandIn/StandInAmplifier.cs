// Stand-in for the servo amplifier device (NOT part of the product). No amplifier is at hand, so this
// small TCP server on 127.0.0.1 answers the frame protocol of 027 Packet.cs
// (STX, axis, ctrl, service, [CRC-16 for safety codes], ETX, BCC) from its own simulated state:
// amplifier ID, a byte memory, servo on/off, JOG/test operation moving a simulated position,
// trace and scroll samples computed from that motion, and an alarm history. Axis 2, when served, is an
// amplifier with a safety module (its own ID 00960002; safety parameter protection and initialisation, safety memory).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AmpStandIn
{
  /// <summary>
  /// サーボアンプの代役（TCPサーバ）。軸ごとに状態を持ち、受けたサービスにその状態から応答する。
  /// </summary>
  public sealed partial class StandInAmplifier : IDisposable
  {
    #region 定数
    /// <summary>接続(02)で返すアンプID。Database/AmpDescription.sql の TBL_010_Amp の行（メイン"0096"、サブ"0001"）</summary>
    public const string AmpId = "00960001";
    /// <summary>セーフティモジュール付きアンプとして答える軸と、その軸が接続(02)で返すアンプID（TBL_010_Amp のメイン"0096"、サブ"0002"）</summary>
    public const int SafetyModuleAxis = 2;
    public const string SafetyModuleAmpId = "00960002";
    /// <summary>セーフティモジュールの出荷時の保護パスワード（初期化でもこれに戻る）</summary>
    public const string SafetyFactoryPassword = "0000";
    /// <summary>セーフティモジュールのパラメータ領域（EEPROM 0000-03FF）と、初期化(1D00)で戻す初期値（サーボゲインのほかのアドレス, 2 bytes の値。ほかは 0）。
    /// DB の TBL_030_Parameter の StandardValue: KP1 30, KVP1 50, TVI1 20.0, TCFIL1 600 (ServoGainDefaults), INP 100, NEAR 500</summary>
    public const int SafetyParameterArea = 0x0400;
    private static readonly int[,] SafetyInitialValues = { { 0x000C, 100 }, { 0x000E, 500 } };
    /// <summary>切断(03)で返す3文字（シリアル番号）</summary>
    public const string SerialNo = "001";
    public const string AmpModel = "STANDIN-AMP";
    public const string MotorModel = "STANDIN-MOTOR";

    // メモリマップ（ビッグエンディアン）。DBの TBL_500 の行がこのアドレスを指す。
    public const int AddrTraceNowIndex = 0x00F000;      // 160/120 (4 bytes)
    public const int AddrTraceTriggerIndex = 0x00F004;  // 160/121 (4 bytes)
    public const int AddrTraceLastIndex = 0x00F008;     // 160/122 (4 bytes)
    public const int AddrTraceBuffer = 0x010000;        // 160/123: 点ごとに CH1..最大CH の値, デジタル (各4 bytes、値は右詰め)
    // トレース条件（160 の条件レジスタ。アプリが書き、開始時にここから読む）
    public const int AddrTraceMode = 0x00E000;          // 160/010: 00-05 バッファリング点数のモード
    public const int AddrTraceCycle = 0x00E002;         // 160/025: サンプリング周期（基準の倍数, 2 bytes）
    public const int AddrTraceSamplingBase = 0x00E050;  // 160/020: サンプリング基準 (2 bytes, 小数 3 桁 ms)。1 ms ごとに動くので 1.000
    public const int AddrTracePreTrigger = 0x00E00C;    // 160/110: トリガ前の点数 (2 bytes)
    public const int AddrTraceChSelect = 0x00E010;      // 160/030-035: アナログCH の選択 (00 位置, 01 速度, 02 トルク, FF アドレス指定)
    public const int AddrTraceDChSelect = 0x00E016;     // 160/036-039: デジタルCH の選択 (00 SON, 01 INP, 02 ALM, FF アドレス指定)
    public const int AddrTraceChAddress = 0x00E020;     // 160/040-045: アドレス指定時のアドレス (4 bytes ずつ)
    public const int AddrTraceChType = 0x00E040;        // 160/050-055: アドレス指定時のデータ型 (01-06: 1,1,2,2,4,4 bytes)
    public const int AddrTraceDChBit = 0x00E048;        // 160/060-063: アドレス指定時のビット位置
    public const int AddrTraceDChAddress = 0x00E060;    // 160/046-049: アドレス指定時のアドレス (4 bytes ずつ)
    public const int TraceDigitalChannels = 4;
    public const int AddrPosition = 0x00F100;           // 4 bytes
    public const int AddrSpeed = 0x00F104;              // 4 bytes
    public const int AddrTorque = 0x00F108;             // 4 bytes
    public const int AddrServoOn = 0x00F10C;            // 1 byte: 01 サーボオン
    public const int AddrAlarm = 0x00F10D;              // 1 byte: 現在のアラームコード（00 なし）
    public const int AddrBrakeFree = 0x00F10E;          // 1 byte: 01 保持ブレーキ開放, 02 締結
    public const int AddrAlarmOccurTime = 0x00F110;     // 140/025 (4 bytes, h): 現在アラームの発生時刻
    public const int AddrAlarmHistoryPointer = 0x00F118; // 140/030 (1 byte): 最新の記録の番号
    public const int AddrAlarmHistory = 0x00F600;       // 140/060: 8 件 x 8 bytes のリング（時刻4, 予備1, 通過1, 状態1, コード1）
    public const int AlarmHistoryCount = 8, AlarmRecordSize = 8;
    public const int AddrOperatingTime = 0x00F124;      // 146/000 (4 bytes, h): 累積稼働時間（アラームの発生時刻に使う）
    public const int AddrForcedOutputState = 0x00F530;  // 500/030-031: 強制出力の状態（強制出力モード中は選択 500/040-041 に従う）
    public const int AddrForcedOutputSelect = 0x00F540, ForcedOutputs = 2;
    public const int AddrAmpModel = 0x002000;           // 16 bytes ASCII
    public const int AddrMotorModel = 0x002020;         // 16 bytes ASCII
    public const int ModelBytes = 16;
    public const int AddrAmpStatus = 0x00F800;          // 1 byte: アンプステータス（301/000, 302/000）。電源投入後は 01 準備完了
    public const int AddrPointDataCount = 0x00F70A;     // 2 bytes: ポイントデータ総点数（256 固定）
    public const int AddrPointDataSystemDiv = 0x00F706, AddrPointDataUserDiv = 0x00F708;  // 2 bytes ずつ: システム分周・ユーザ分周（範囲 1-65535、電源投入後は 1）
    public const int PointDataCount = 256, PointDataSize = 32;
    public const int AddrPointData = 0x040000;          // 点 0 から 32 bytes ずつ: +0 速度, +4 目標位置 (各4 bytes)
    public const int AddrFlashManagement = 0x080000;    // E5 02: フラッシュの管理領域
    public const int AddrFlashData = 0x100000;          // E5 03: データ ID ごとの書き込み先（ID x FlashDataSize）
    public const int FlashDataSize = 0x010000;

    public const int AddrRecorder = 0x00FB00;           // ドライブレコーダ: FB00 基本サンプリング, FB10- 記録条件, FC00 エリア1の履歴情報
    public const int AddrRecorderHistory = 0x00FC00;    // 16 bytes: 00, 記録フラグ(01 記録あり), サブコード, アラーム, チェックサム, 時刻
    public const int AddrRecorderData = 0x020000;       // エリア1の記録データ（点ごとにアナログ各4 bytes, デジタル4 bytes, 最大 8 KB）
    public const int RecorderCopy = 0x80;               // エリア1の条件の写し（F790-）は記録条件（F710-）の +80h
    private static readonly int[] RecModePoints = { 256, 512, 1024, 512, 1024, 2048 }, RecModeBytes = { 32, 16, 8, 32, 16, 8 }, RecModeAnalog = { 6, 3, 1, 6, 3, 1 };
    public const byte AlarmOverTravel = 0x21;           // ソフトリミット超過
    public const int SoftLimit = 10000;                 // JOG で 10 s
    public const int JogSpeed = 1000;                   // 単位/s（JOG・原点サーチの速度の電源投入時の値）
    public const int PositionJogDistance = 1000;
    public const int AddrPositioningDistance = 0x00F304; // 150/310 位置決めの移動量 (4 bytes 符号付き)
    public const int AddrPositioningSpeed = 0x00F308;    // 150/320 位置決めの速度 (4 bytes, 単位/s)
    public const int AddrJogSpeed = 0x00F30C;            // 150/210 速度 JOG の速度 (4 bytes, 単位/s)
    public const int AddrOriginSearchSpeed = 0x00F318;   // 150/410 原点サーチの速度 (4 bytes, 単位/s)
    public const int AddrSpeedOffset = 0x00F310;         // 153/100 速度指令オフセット (2 bytes 符号付き, mV)
    public const int AddrTorqueOffset = 0x00F312;        // 153/200 トルク指令オフセット
    public const int AddrSpeedInput = 0x00F314;          // 153/101 オフセット後の速度指令入力 = 入力のずれ + オフセット
    public const int AddrTorqueInput = 0x00F316;         // 153/201 オフセット後のトルク指令入力
    public const int SpeedInputDrift = 12, TorqueInputDrift = -7;   // 指令 0 V のときのアナログ入力のずれ (mV)
    public const int AddrAdaptiveNotch = 0x00F330;       // 154/000 適応ノッチの周波数 (2 bytes, Hz)。151/210 自動ノッチの結果も同じ
    public const int AddrBandwidth = 0x00F336;           // 151/220 自動周波数特性の結果: トルクフィルタの周波数 = 機械の帯域 (2 bytes, Hz)
    public const int AddrNotchSearchUpper = 0x00F338;    // 151/110 自動ノッチの掃引の上限 (2 bytes, Hz)。電源投入時 2000 Hz
    public const int AddrNotchFilter = 0x00F332;         // 154/020・152/041 ノッチフィルタの周波数 (2 bytes, Hz)
    public const int AddrTorqueFilter = 0x000006;        // 152/040 TCFIL1 トルクフィルタの周波数 (2 bytes, Hz)
    public const int AddrAnalysisUpper = 0x00F33A;       // 151/120 自動周波数特性の掃引の上限 (2 bytes, Hz)。電源投入時 2000 Hz
    public const double ResonanceHz = 800.0, ResonanceDamping = 0.05;   // 機械の共振（自動ノッチ・自動周波数特性の対象）
    public const int RunMillis = 300;                   // 磁極検出・エンコーダクリア・オフセット調整・自動調整の所要時間

    // システム同定（A6 型32、057 システム解析の標準測定）。DB の区分 180 の行がこのアドレスを指す。
    public const int AddrSysIdSamplingCycle = 0x00F7A0; // 180/010 (2 bytes, 0.0001 ms 単位): 625 = 0.0625 ms
    public const int AddrSysIdTorque = 0x00F7A2;        // 180/020 (2 bytes, %): 加振トルク振幅。電源投入時 10 %
    public const int AddrSysIdFreqRange = 0x00F7A4;     // 180/025 (1 byte): 周波数レンジ n、サンプリングはサンプリング周期 x 2^n
    public const int AddrSysIdTriggerPoint = 0x00F7A8;  // 180/060 (2 bytes)
    public const int AddrSysIdBeforeTrigger = 0x00F7AA; // 180/065 (2 bytes)
    public const int AddrSysIdBuffer = 0x050000;        // 180/050: 点ごとに 指令トルク<<16|速度, トルク制限中 (各4 bytes)
    public const int SysIdPoints = 1024;
    public const int SysIdSamplingCycle = 625;
    // サーボゲイン（アドレス 0-6: KP1, KVP1, TVI1 (0.1 ms), TCFIL1）の電源投入時の値 = パラメータの標準値
    private static readonly int[] ServoGainDefaults = { 30, 50, 200, 600 };
    // 内部指令オートチューニング（型23）の結果: 往路を終えるごとに推定する負荷慣性モーメント比（チューニングモード 2 手動では推定しない）
    public const int AddrTuneMode = 0x00F801;           // 301/052 (1 byte): 0/1 自動 2 手動
    public const int AddrInertiaRatio = 0x00F808;       // 302/040 (2 bytes, %)
    public const double MotorInertia = 5.3e-6;          // モータ単体の慣性: 1 % のトルクで 1/MotorInertia (r/min)/s 加速する
    // 拡張測定（A6 型33 開ループ・34 閉ループ・35 電流ループ、057 の外部力印加）。区分 180 の 120/140/150/184-187 の行
    public const int AddrExtFrequency = 0x00F7B0;       // 180/120 (4 bytes, 0.01 Hz): 1 点の測定周波数 Fx
    public const int AddrExtFrequencyUpper = 0x00F7B4;  // 180/122 (2 bytes, Hz): 電源投入時 1000 Hz
    public const int AddrExtFrequencyLower = 0x00F7B6;  // 180/123 (2 bytes, Hz): 電源投入時 10 Hz
    public const int AddrExtDevOverflow = 0x00F7C0;     // 180/131 (4 bytes, pulse): 開ループの偏差カウンタオーバーフロー。電源投入時 100000
    public const int AddrExtDevWarning = 0x00F7C4;      // 180/132 (4 bytes, pulse): 開ループの偏差警告レベル。電源投入時 50000
    public const int AddrExtVelocityAmplitude = 0x00F7C8; // 180/140 (2 bytes, mrev/s): 閉ループの速度指令振幅。電源投入時 100
    public const int AddrFreqResTorqueLimit = 0x00FD00;   // 601/020 (2 bytes, %): 周波数特性チューニングの加振トルク制限。電源投入時 100 %
    public const int AddrExtCurrentCommand = 0x00F7CC;  // 180/150 (2 bytes, %): 電流ループの電流指令。電源投入時 10 %
    public const int AddrExtPhasor = 0x00F7D0;          // 180/184-187 (各 4 bytes, 0.001): 入力の実部・虚部、出力の実部・虚部
    public const double CurrentLoopBandwidth = 1000.0;  // 電流ループの遮断周波数 Hz
    public const int ExtPointMillis = 600;              // 拡張測定の 1 点（整定と加振）の所要時間。500 ms ごとの継続要求が測定中（00）を見る

    public const int AddrStatusHistoryLast = 0x00F3F0;  // 410/001 (1 byte): 最新の記録の番号
    public const int AddrStatusHistoryCount = 0x00F3F1; // 410/002 (1 byte): 記録の件数（リングの大きさ）
    public const int AddrStatusHistory = 0x00F400;      // 410/000: 記録（1 件 4 bytes）
    public const int StatusHistoryRecords = 4;          // 電源投入時の件数（F400-F40F）

    // A0 で「対応」と答える機能: 試運転 01-06/0D、ポイントデータ 07、ステータス履歴 08、I/O モニタ 09、オフセット調整 10-13、
    // 自動調整 20-22、トレース/スクロール/システム同定 30-32、拡張測定 33-35、バックアップ/リカバリ 50/51、ドライブレコーダ 80、ソフトウェアリセット 81
    private static readonly int[] SupportedFunctions = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0D,
      0x10, 0x11, 0x12, 0x13, 0x20, 0x21, 0x22, 0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x50, 0x51, 0x80, 0x81 };
    private static readonly string[] SafetyCodes = { "1A", "1B", "1C", "1D", "88", "89" };
    private const byte STX = 0x02, ETX = 0x03;
    #endregion

    /// <summary>1軸（1台）分の状態</summary>
    private sealed partial class Axis
    {
      /// <summary>
      /// The whole device memory is one sparse dictionary per axis. 80 accepts any address with no
      /// memory map or range check, and any byte never written reads as 0 through ReadValue and
      /// MemoryHex.
      /// </summary>
      public readonly Dictionary<int, byte> Memory = new Dictionary<int, byte>();
      public string Password = "";
      public bool Unlocked = true;
      public bool Ready, ServoOn, Moving;
      public int OpType;
      public bool BrakeFree;
      public long RunEnd = -1;   // 実行中の処理（04 で開始）が終わる時刻。-1 なら実行していない
      public int PausedSpeed;    // ポイントデータの運転(A6 型0A-0C)を一時停止(08)したときの速度。0 なら一時停止していない
      public double Position;
      public int Speed;
      public double? Target;
      public string DoneResult;   // 位置決め完了などで次の 06/07 に返す結果
      public byte Alarm;
      public bool Tracing, TraceDone;
      public int TraceCount, TraceTrigger;   // 取り込んだ点数、トリガの点（TraceCount で数える。-1 はトリガ待ち）
      public int TracePoints, TracePointBytes, TraceAnalogChannels, TracePreTrigger, TraceCycle, TraceTick;   // 開始時の条件
      public bool Scrolling;
      public byte UploadMode;     // E5: 0 通常 1 準備済み 2 アップロードモード
      public int ScrollCount;
      public long LastTick;
      public Dictionary<int, byte> Backup;   // 一括バックアップ(A6 型50)で写したメモリ
      public int Processed;                  // バックアップ/リカバリで処理したバイト数
      public string SafetyPassword = SafetyFactoryPassword;   // 安全パラメータの保護パスワード(1B02、16進4桁)
      public bool SafetyEditable = true;     // 安全パラメータ編集許可(1B00 で 01)
      public long SafetyInitUntil = -1;      // 安全パラメータ初期化(1D00)の完了時刻 ms、-1 は未実行
      public bool SafetyModule;              // セーフティモジュール付きアンプ（1B-1D に答える）
      public long SysIdStart = -1;           // システム同定の加振開始時刻 ms、-1 は未実行
      public long ExtPointEnd = -1;          // 拡張測定の 1 点が終わる時刻 ms、-1 は測定していない
      public bool RecorderSuspended;         // ドライブレコーダの一時停止(AA00)中
      public bool ForcedOutput;              // 強制出力モード(24)中
      public bool ResetReady;                // ソフトウェアリセットの準備(E000)済み
      public readonly List<int[]> RecorderRing = new List<int[]>();   // 動作中 1 ms ごとの 位置,速度,トルク,デジタル（最新 2048 点）
    }

    private readonly Dictionary<int, Axis> axes = new Dictionary<int, Axis>();
    private readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
    private readonly List<TcpClient> clients = new List<TcpClient>();
    private readonly int requestedPort;
    private TcpListener listener;
    private volatile bool running;

    /// <summary>port 0 なら空きポートを選ぶ（Start 後に Port で分かる）。axisNos 省略時は軸1のみ。</summary>
    public StandInAmplifier(int port, params int[] axisNos)
    {
      requestedPort = port;
      foreach (int no in (axisNos.Length == 0 ? new[] { 1 } : axisNos))
      {
        Axis a = new Axis();
        WriteText(a, AddrAmpModel, AmpModel);
        WriteText(a, AddrMotorModel, MotorModel);
        WriteValue(a, AddrPointDataCount, 2, PointDataCount);
        WriteValue(a, AddrPointDataSystemDiv, 2, 1);
        WriteValue(a, AddrPointDataUserDiv, 2, 1);
        WriteValue(a, AddrAmpStatus, 1, 1);
        WriteValue(a, AddrTraceSamplingBase, 2, 1000);
        WriteValue(a, AddrTraceCycle, 2, 1);               // 電源投入時のサンプリング周期（基準 x 1）
        WriteValue(a, AddrSysIdSamplingCycle, 2, SysIdSamplingCycle);
        WriteValue(a, AddrStatusHistoryCount, 1, StatusHistoryRecords);
        WriteValue(a, AddrExtFrequencyUpper, 2, 1000);
        WriteValue(a, AddrExtFrequencyLower, 2, 10);
        WriteValue(a, AddrSysIdTorque, 2, 10);             // 加振の設定はパラメータの初期値
        WriteServoGainDefaults(a);
        InitMotorCombination(a);
        WriteValue(a, AddrExtVelocityAmplitude, 2, 100);
        WriteValue(a, AddrExtDevOverflow, 4, 100000);
        WriteValue(a, AddrExtDevWarning, 4, 50000);
        WriteValue(a, AddrExtCurrentCommand, 2, 10);
        WriteValue(a, AddrFreqResTorqueLimit, 2, 100);
        WriteValue(a, AddrNotchSearchUpper, 2, 2000);
        WriteValue(a, AddrAnalysisUpper, 2, 2000);
        WriteValue(a, AddrJogSpeed, 4, JogSpeed);
        WriteValue(a, AddrOriginSearchSpeed, 4, JogSpeed);
        InitRecorder(a);
        RecordStatusEvent(a, StatusEventPowerOn);   // ステータス履歴: 電源投入
        if (no == SafetyModuleAxis)
        {
          a.SafetyModule = true;
          InitSafetyParameters(a);           // 出荷時はパラメータが初期値
        }
        axes[no] = a;
      }
    }

    /// <summary>待ち受けポート</summary>
    public int Port { get; private set; }

    /// <summary>フレームを受けてから応答するまでの時間 ms（遅い回線のアンプ）。0 なら直ちに応答する</summary>
    public int AnswerDelay;

    public StandInAmplifier Start()
    {
      listener = new TcpListener(IPAddress.Loopback, requestedPort);
      listener.Start();
      Port = ((IPEndPoint)listener.LocalEndpoint).Port;
      running = true;
      new Thread(AcceptLoop) { IsBackground = true, Name = "AmpStandIn accept" }.Start();
      return this;
    }

    public void Stop()
    {
      running = false;
      if (listener != null) listener.Stop();
      lock (clients)
      {
        foreach (TcpClient c in clients) c.Close();
        clients.Clear();
      }
    }

    public void Dispose() { Stop(); }

    #region 通信
    private void AcceptLoop()
    {
      while (running)
      {
        TcpClient client;
        try { client = listener.AcceptTcpClient(); }
        catch (SocketException) { break; }
        catch (ObjectDisposedException) { break; }
        lock (clients) clients.Add(client);
        new Thread(() => Serve(client)) { IsBackground = true, Name = "AmpStandIn client" }.Start();
      }
    }

    /// <summary>STX から ETX の次の BCC までを1フレームとして受け、1フレームで応答する。</summary>
    private void Serve(TcpClient client)
    {
      try
      {
        NetworkStream stream = client.GetStream();
        List<byte> frame = new List<byte>();
        bool inFrame = false, afterEtx = false;
        byte[] buffer = new byte[1024];
        int n;
        while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
        {
          for (int i = 0; i < n; i++)
          {
            byte b = buffer[i];
            if (afterEtx)
            {
              frame.Add(b);
              inFrame = afterEtx = false;
              byte[] reply = Answer(frame.ToArray());
              // The delay is an artificial setting for imitating a slow line. It is 0 unless a
              // caller sets it, and Program never sets it.
              if (AnswerDelay > 0) Thread.Sleep(AnswerDelay);
              if (reply != null) stream.Write(reply, 0, reply.Length);
            }
            else if (b == STX)
            {
              frame.Clear();
              frame.Add(b);
              inFrame = true;
            }
            else if (inFrame)
            {
              frame.Add(b);
              if (b == ETX) afterEtx = true;
              else if (b < 0x20) inFrame = false;   // フレーム内の制御文字は破棄
            }
          }
        }
      }
      catch (IOException) { }
      catch (ObjectDisposedException) { }
      catch (InvalidOperationException) { }
      finally
      {
        lock (clients) clients.Remove(client);
        client.Close();
      }
    }

    /// <summary>フレームを検査して応答フレームを返す。BCC/CRC不正、存在しない軸には応答しない（null）。</summary>
    private byte[] Answer(byte[] f)
    {
      if (f.Length < 8) return null;
      byte bcc = 0;
      for (int i = 1; i <= f.Length - 2; i++) bcc ^= f[i];
      if (bcc != f[f.Length - 1]) return null;
      int axisNo;
      if (!int.TryParse(((char)f[1]).ToString(), NumberStyles.HexNumber, null, out axisNo)) return null;
      if (f[2] != '0' || f[3] != '0') return null;

      string service = Encoding.ASCII.GetString(f, 4, f.Length - 6);
      if (IsSafety(service.Substring(0, 2)))
      {
        // CRC は軸からサービス末尾まで、ETX 直前に4桁16進
        ushort crc;
        if (service.Length < 6 || !ushort.TryParse(service.Substring(service.Length - 4), NumberStyles.HexNumber, null, out crc)) return null;
        if (crc != Crc16(f, 1, 3 + service.Length - 4)) return null;
        service = service.Substring(0, service.Length - 4);
      }
      string reply = Handle(axisNo, service.ToUpperInvariant());
      RecordStatusChanges(axisNo);   // ステータス履歴: サーボ・アラームの変化
      return reply == null ? null : MakeFrame(f[1], reply);
    }

    /// <summary>応答フレーム: STX, 軸, "80", サービス, [CRC], ETX, BCC</summary>
    internal static byte[] MakeFrame(byte axisChar, string service)
    {
      List<byte> f = new List<byte> { STX, axisChar, (byte)'8', (byte)'0' };
      f.AddRange(Encoding.ASCII.GetBytes(service));
      if (IsSafety(service.Substring(0, 2)))
      {
        byte[] body = f.ToArray();
        f.AddRange(Encoding.ASCII.GetBytes(Crc16(body, 1, body.Length - 1).ToString("X4")));
      }
      f.Add(ETX);
      byte bcc = 0;
      for (int i = 1; i < f.Count; i++) bcc ^= f[i];
      f.Add(bcc);
      return f.ToArray();
    }

    private static bool IsSafety(string code) { return SafetyCodes.Contains(code); }

    /// <summary>CRC-16 (多項式 0x8408 反転、初期値 0、最終XORなし) 027 Crc16.cs と同じ</summary>
    internal static ushort Crc16(byte[] bin, int offset, int count)
    {
      ushort crc = 0;
      for (int i = offset; i < offset + count; i++)
      {
        crc ^= bin[i];
        for (int j = 0; j < 8; j++) crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0x8408) : (ushort)(crc >> 1);
      }
      return crc;
    }
    #endregion

    #region サービス処理
    /// <summary>E5 データアップロード: 00 取消, 01 準備, 02 管理領域アドレス, 03+ID 書き込み先, 04 モード移行</summary>
    private static string DataUpload(Axis a, string data)
    {
      int v;
      if (data.Length < 2 || !Hex(data, 0, 2, out v)) return Error("05");
      switch (v)
      {
        case 0x00: a.UploadMode = 0; return "E500";
        case 0x01: a.UploadMode = 1; return "E500";
        case 0x02: return a.UploadMode == 0 ? "E501" : "E500" + AddrFlashManagement.ToString("X8");
        case 0x03:
          int id;
          if (data.Length != 4 || !Hex(data, 2, 2, out id)) return Error("05");
          return a.UploadMode == 0 ? "E501" : "E500" + (AddrFlashData + id * FlashDataSize).ToString("X8");
        case 0x04:
          if (a.UploadMode == 0) return "E501";
          a.UploadMode = 2;
          return "E500";
        default: return "E502";
      }
    }

    /// <summary>サービス（コード+データ）に応答サービスを返す。null は無応答。</summary>
    private string Handle(int axisNo, string service)
    {
      string code = service.Substring(0, 2);
      string data = service.Substring(2);
      if (code == "08") return "08" + string.Concat(axes.Keys.OrderBy(k => k).Select(k => k.ToString("X2")));
      Axis a;
      if (!axes.TryGetValue(axisNo, out a)) return null;
      lock (a)
      {
        Update(a);
        int addr, size, count, v;
        switch (code)
        {
          case "01": return "01";
          case "02": return "02" + (a.SafetyModule ? SafetyModuleAmpId : AmpId);
          case "03":
            EndOperation(a);
            a.Tracing = a.Scrolling = a.ForcedOutput = false;
            a.Unlocked = a.Password.Length == 0;
            return "03" + SerialNo;
          case "06":
            if (data.StartsWith("00")) return "0600" + (a.Unlocked ? "01" : "00");
            if (data.StartsWith("01"))
            {
              bool ok = data.Substring(2) == a.Password;
              if (ok) a.Unlocked = true;
              return "0601" + (ok ? "01" : "00");
            }
            if (data.StartsWith("02"))
            {
              a.Password = data.Substring(2);
              a.Unlocked = true;
              return "060201";
            }
            return Error("05");
          case "0A": return "0A" + AmpModel.Length.ToString("X2") + AmpModel;
          case "0B": return "0B" + MotorModel.Length.ToString("X2") + MotorModel;
          case "A0":
            if (!Hex(data, 0, data.Length, out v)) return Error("05");
            return "A0" + (SupportedFunctions.Contains(v) ? "01" : "00");
          case "80":
            if (!Hex(data, 0, 6, out addr) || !Hex(data, 6, 2, out size) || !Hex(data, 8, 2, out count)
                || size == 0 || count == 0 || data.Length != 10 + size * count * 2) return Error("05");
            if (!a.Unlocked) return Error("06");
            byte[] values = new byte[size * count];
            for (int i = 0; i < values.Length; i++)
            {
              if (!Hex(data, 10 + i * 2, 2, out v)) return Error("05");
              values[i] = (byte)v;
            }
            for (int i = 0; i < values.Length; i++) a.Memory[addr + i] = values[i];
            return "80";
          case "81":
            if (data.Length != 10 || !Hex(data, 0, 6, out addr) || !Hex(data, 6, 2, out size) || !Hex(data, 8, 2, out count)
                || size == 0 || count == 0) return Error("05");
            RefreshRegisters(a);
            return "81" + MemoryHex(a, addr, size * count);
          case "21":
            a.Alarm = 0;
            return "21";
          case "A4":
            for (int i = 0; i < AlarmHistoryCount * AlarmRecordSize; i++) a.Memory[AddrAlarmHistory + i] = 0;
            a.Memory[AddrAlarmHistoryPointer] = 0;
            return "A4";
          case "A5": return "A500";   // 履歴クリアは A4 で即時に完了する
          case "A6": return TestOperation(a, data);
          case "85":
          case "86": return PointData(a, code, data);
          case "E5": return DataUpload(a, data);
          case "AA": return DriveRecorder(a, data);
          case "B0": return StatusHistoryClear(a, data);
          case "24": return ForceOutput(a, data);
          case "E0": return SoftReset(a, data);
          case "1B": return a.SafetyModule ? SafetyProtect(a, data) : Error("02");
          case "1C": return a.SafetyModule ? "1C" + (a.SetupVersion = data) : Error("02");   // セットアップ機能バージョン通知: 受けた版で動き、書き込みに記録する
          case "1A": case "88": case "89": return a.SafetyModule ? SafetyMemory(a, code, data) : Error("02");
          case "1D": return a.SafetyModule ? SafetyInit(a, data) : Error("02");
          case "A2":
            if (data == "01")
            {
              if (!StartTrace(a)) return Error("05");
            }
            else if (data == "00") a.Tracing = false;
            else return Error("05");
            return "A2";
          case "A3":
            if (a.Tracing && a.TraceTrigger < 0) return "A301";
            if (a.Tracing) return "A302" + (a.TraceTrigger + a.TracePoints - a.TracePreTrigger - a.TraceCount).ToString("X4");
            if (a.TraceDone) return "A300";
            return Error("07");
          case "A8":
            if (data == "01")
            {
              a.Scrolling = true;
              a.ScrollCount = 0;
            }
            else if (data == "00") a.Scrolling = false;
            else return Error("05");
            return "A8";
          case "A9":
            if (!a.Scrolling) return Error("07");
            return "A9" + (a.ScrollCount++ & 0xFFFF).ToString("X4") + ScrollData(a);
          default: return Error("02");
        }
      }
    }

    private static string Error(string reason) { return "0F" + reason; }

    /// <summary>ドライブレコーダの出荷時の記録条件: 基本 0.125 ms, 周期 1, 256 点, トリガ CH1 立上り 50%, アナログ 1-6 = 位置/速度/トルク, デジタル 1-4</summary>
    private static void InitRecorder(Axis a)
    {
      WriteValue(a, AddrRecorder, 2, 125);
      WriteValue(a, AddrRecorder + 0x10, 2, 1);
      WriteValue(a, AddrRecorder + 0x16, 2, 50);
      for (int ch = 0; ch < 10; ch++) WriteValue(a, AddrRecorder + 0x20 + ch, 1, ch < 6 ? ch % 3 + 1 : (ch - 6) % 3 + 1);
    }

    /// <summary>AA ドライブレコーダ: 00 一時停止, 01 再開, 02 消去開始（記録を消して完了）, 03 消去中止, 04 状態。応答 AA+状態(00 停止中/記録なし)</summary>
    private static string DriveRecorder(Axis a, string data)
    {
      switch (data)
      {
        case "00": a.RecorderSuspended = true; break;
        case "01": a.RecorderSuspended = false; break;
        case "02":
          for (int i = 0; i < 16; i++) a.Memory[AddrRecorderHistory + i] = 0;
          break;
        case "03": case "04": break;
        default: return Error("05");
      }
      return "AA00";
    }

    /// <summary>B0 ステータス履歴クリア: 01 実行（記録と最新番号を 0 にする。件数はリングの大きさなので残す）、10 状態。応答 B0+要求+状態(01 受付, 00 完了)</summary>
    private static string StatusHistoryClear(Axis a, string data)
    {
      if (data == "01")
      {
        byte count;
        a.Memory.TryGetValue(AddrStatusHistoryCount, out count);
        a.Memory[AddrStatusHistoryLast] = 0;
        for (int i = 0; i < count * 4; i++) a.Memory[AddrStatusHistory + i] = 0;
        return "B00101";
      }
      return data == "10" ? "B01000" : Error("05");
    }

    /// <summary>24 強制出力: 01 強制出力モードへ（試運転中は拒否 FF）、00 通常へ、02 状態。応答 24+状態(00 通常, 10 強制出力, FF 失敗)</summary>
    private static string ForceOutput(Axis a, string data)
    {
      switch (data)
      {
        case "01":
          if (a.Ready) return "24FF";
          a.ForcedOutput = true;
          break;
        case "00": a.ForcedOutput = false; break;
        case "02": break;
        default: return Error("05");
      }
      return a.ForcedOutput ? "2410" : "2400";
    }

    /// <summary>
    /// E0 ソフトウェアリセット: 00 準備（サーボオン中は 80 で断り、ほかは 01 準備完了）、01 実行（準備の後なら 02 リセット中を返して
    /// 再起動する: 運転・トレース・現在のアラームを消し、パスワードのロックを戻す。メモリ（EEPROM）と履歴は残る）、10 状態（00 通常, 01 準備完了）。
    /// </summary>
    private static string SoftReset(Axis a, string data)
    {
      switch (data)
      {
        case "00":
          if (a.ServoOn) return "E080";
          a.ResetReady = true;
          return "E001";
        case "01":
          if (!a.ResetReady) return "E000";
          EndOperation(a);
          a.Tracing = a.Scrolling = false;
          a.Alarm = 0;
          a.Unlocked = a.Password.Length == 0;
          a.ResetReady = false;
          return "E002";
        case "10": return "E0" + (a.ResetReady ? "01" : "00");
        default: return Error("05");
      }
    }

    /// <summary>1B 安全パラメータ保護: 00 確認(01 編集許可)、01 照合、02 パスワード設定、03 保護</summary>
    private static string SafetyProtect(Axis a, string data)
    {
      if (data.Length < 2) return Error("05");
      string pw = data.Substring(2);
      switch (data.Substring(0, 2))
      {
        case "00": return "1B00" + (a.SafetyEditable ? "01" : "00");
        case "01":
          if (pw == a.SafetyPassword) a.SafetyEditable = true;
          return "1B01" + (pw == a.SafetyPassword ? "01" : "00");
        case "02":
          a.SafetyPassword = pw;
          return "1B02";
        case "03":
          a.SafetyEditable = false;
          return "1B03";
        default: return Error("05");
      }
    }

    /// <summary>1D 安全パラメータ初期化: 00 実行(パラメータと保護パスワードを出荷時の値に戻す、1 s で完了)、01 状態(01 実行中/02 正常)、02 完了通知</summary>
    private string SafetyInit(Axis a, string data)
    {
      switch (data.Length < 2 ? "" : data.Substring(0, 2))
      {
        case "00":
          if (!a.SafetyEditable) return Error("06");
          // Initialisation takes effect within this request. Only the 01/02 answer of 1D01 waits
          // out the fixed 1000 ms.
          a.SafetyInitUntil = clock.ElapsedMilliseconds + 1000;
          a.SafetyPassword = SafetyFactoryPassword;
          InitSafetyParameters(a);
          return "1D00";
        case "01":
          if (a.SafetyInitUntil < 0) return "1D0100";
          return "1D01" + (clock.ElapsedMilliseconds < a.SafetyInitUntil ? "01" : "02");
        case "02":
          a.SafetyInitUntil = -1;
          return "1D02";
        default: return Error("05");
      }
    }

    /// <summary>サーボゲインを標準値にする</summary>
    private static void WriteServoGainDefaults(Axis a)
    {
      for (int i = 0; i < ServoGainDefaults.Length; i++) WriteValue(a, 2 * i, 2, ServoGainDefaults[i]);
    }

    /// <summary>パラメータ領域を初期値にする</summary>
    private static void InitSafetyParameters(Axis a)
    {
      for (int i = 0; i < SafetyParameterArea; i++) a.Memory.Remove(i);
      a.SafetyStamps.Clear();
      WriteServoGainDefaults(a);
      for (int i = 0; i < SafetyInitialValues.GetLength(0); i++) WriteValue(a, SafetyInitialValues[i, 0], 2, SafetyInitialValues[i, 1]);
    }

    /// <summary>
    /// 85 ポイントデータ1点書き込み（アドレス6桁+データ種02+データ数10+32 バイト）/ 86 1点読み出し（アドレス6桁+02+10）。
    /// 1点分の 32 バイトを送られた順のままメモリに置き、その順で返す。書き込みは 80 と同じくロック中は 06。
    /// </summary>
    private static string PointData(Axis a, string code, string data)
    {
      int addr, type, count, v;
      bool write = code == "85";
      if (!Hex(data, 0, 6, out addr) || !Hex(data, 6, 2, out type) || !Hex(data, 8, 2, out count)
          || type * count != PointDataSize || data.Length != 10 + (write ? PointDataSize * 2 : 0)) return Error("05");
      if (!write)
      {
        return "86" + MemoryHex(a, addr, PointDataSize);
      }
      if (!a.Unlocked) return Error("06");
      byte[] values = new byte[PointDataSize];
      for (int i = 0; i < PointDataSize; i++)
      {
        if (!Hex(data, 10 + i * 2, 2, out v)) return Error("05");
        values[i] = (byte)v;
      }
      for (int i = 0; i < PointDataSize; i++) a.Memory[addr + i] = values[i];
      return "85";
    }

    /// <summary>A6: 型TT+要求RR に 型TT+結果RC+状態ST（型32/50/51 は +4桁）で応答する。</summary>
    private string TestOperation(Axis a, string data)
    {
      int type;
      if (data.Length != 4 || !Hex(data, 0, 2, out type)) return Error("05");
      string result = TestOperationResult(a, type, data.Substring(2, 2));
      if (result == null) return Error("05");
      int status = (a.Ready ? 1 : 0) | (a.ServoOn ? 2 : 0) | (a.Moving ? 4 : 0);
      string extra = type == 0x32 ? SysIdRemaining(a).ToString("X4") : (type == 0x50 || type == 0x51) ? Math.Min(a.Processed, 0xFFFF).ToString("X4") : "";
      return "A6" + type.ToString("X2") + result + status.ToString("X2") + extra;
    }

    private string TestOperationResult(Axis a, int type, string request)
    {
      string done;
      if (type == 0x50 || type == 0x51) return BackupRecover(a, type, request);
      if (type == 0x32) return SystemIdentification(a, request);
      if (type == 2 && (request == "04" || request == "05" || request == "06")) return Positioning(a, request);
      if (type >= 0x0A && type <= 0x0C) return PointOperation(a, type, request);
      if (type >= 0x33 && type <= 0x35) return ExtensionAnalysis(a, type, request);
      switch (request)
      {
        case "01":  // Ready
          if (!(type >= 1 && type <= 6) && type != 0x0D && !(type >= 0x10 && type <= 0x15) && !(type >= 0x20 && type <= 0x22) && !IsTuningType(type)) return "02";
          if (a.Alarm != 0) return "07";
          a.Ready = true;
          a.OpType = type;
          return "00";
        case "00":  // End
          EndOperation(a);
          return "00";
        case "03":  // ServoOn
          if (!a.Ready) return "01";
          if (a.Alarm != 0) return "08";
          a.ServoOn = true;
          return "00";
        case "02":  // ServoOff
          StopMotion(a);
          a.ServoOn = false;
          return "00";
        case "04":  // Plus / Execute
        case "05":  // Minus
          if (!a.Ready) return "01";
          if (a.OpType == 6)  // 保持ブレーキ: 04 開放
          {
            a.BrakeFree = true;
            return "00";
          }
          if (a.OpType > 3 && !IsJogTuning(a))
          {
            if (a.Alarm != 0) return "07";
            a.RunEnd = clock.ElapsedMilliseconds + RunMillis;
            return "00";
          }
          if (a.Alarm != 0) return "07";
          if (!a.ServoOn) return "03";
          int dir = request == "04" ? 1 : -1;
          a.DoneResult = null;
          a.Target = IsJogTuning(a) ? a.Position + dir * PositionJogDistance : a.OpType == 3 ? 0 : (double?)null;
          if (a.Target.HasValue)
          {
            // 着いている: 起動は受け付け（00）、完了は次の継続で返す（起動の応答は 00/07/08/09 だけ）
            if (a.Target.Value == a.Position)
            {
              a.DoneResult = a.OpType == 3 ? "05" : "0C";
              return "00";
            }
            dir = Math.Sign(a.Target.Value - a.Position);
          }
          // JOG・原点サーチはアプリが書いた速度（F30C/F318）で動く
          a.Speed = dir * (IsJogTuning(a) ? JogSpeed : Math.Max(1, ReadValue(a, a.OpType == 3 ? AddrOriginSearchSpeed : AddrJogSpeed, 4)));
          a.Moving = true;
          return "00";
        case "06":  // Continue
          if (a.OpType > 3 && !IsJogTuning(a)) return RunState(a);
          if (TakeDone(a, out done)) return done;
          return a.Moving ? "00" : "03";
        case "07":  // Stop（保持ブレーキでは 07 締結）
          if (a.OpType == 6) a.BrakeFree = false;
          if (a.OpType > 3 && !IsJogTuning(a))
          {
            a.RunEnd = -1;
            return "00";
          }
          if (TakeDone(a, out done)) return done;
          if (!a.Moving) return "00";
          StopMotion(a);
          return "00";
        default: return null;
      }
    }

    /// <summary>
    /// 型02 位置決め（049 FrmSS04026）: 正(04)/負(05)で、アプリが書いた移動量（F304）だけ速度（F308）で動く。起動と移動中の
    /// 継続(06)には 00、着いた後の継続に 0C（位置決め完了）を返す。準備・サーボ・停止・終了は JOG と同じ。
    /// </summary>
    private static string Positioning(Axis a, string request)
    {
      string done;
      if (request == "06") return TakeDone(a, out done) ? done : a.Moving ? "00" : "03";
      if (!a.Ready) return "01";
      if (a.Alarm != 0) return "07";
      if (!a.ServoOn) return "03";
      int distance = ReadValue(a, AddrPositioningDistance, 4) * (request == "04" ? 1 : -1);
      a.DoneResult = distance == 0 ? "0C" : null;
      a.Target = a.Position + distance;
      a.Speed = Math.Sign(distance) * Math.Max(1, ReadValue(a, AddrPositioningSpeed, 4));
      a.Moving = distance != 0;
      return "00";
    }

    /// <summary>
    /// ポイントデータの運転（061 SS10000）: 型0A 試験運転（JOG 14/15 高速・24/25 低速は停止(07)まで動き続け、
    /// 1ステップ送り 34/35 高速・44/45 低速は一定距離で完了）、型0B 原点復帰（11 で位置 0 へ）、型0C ポイント動作
    /// （09 で点 0 の目標位置へ。点番号の入力はすべてオフなので点 0）。起動・移動中の要求と継続(06)は 00、
    /// 着いたら次の要求に 05 を一度返す。08 一時停止・10 再開、50/51 オーバーライドの押下・解除は運転を続ける。
    /// </summary>
    private string PointOperation(Axis a, int type, string request)
    {
      string done;
      int code;
      if (!Hex(request, 0, 2, out code)) return null;
      switch (request)
      {
        case "01":
          if (a.Alarm != 0) return "07";
          a.Ready = true;
          a.OpType = type;
          return "00";
        case "00":
          EndOperation(a);
          a.PausedSpeed = 0;
          return "00";
      }
      if (!a.Ready) return "01";
      switch (request)
      {
        case "02":
        case "07":
          StopMotion(a);
          a.PausedSpeed = 0;
          if (request == "02") a.ServoOn = false;
          return "00";
        case "03":
          if (a.Alarm != 0) return "08";
          a.ServoOn = true;
          return "00";
      }
      if (TakeDone(a, out done)) return done == "0C" ? "05" : done;
      if (a.Alarm != 0) return "07";
      if (!a.ServoOn) return "03";
      if (a.Moving || a.PausedSpeed != 0)
      {
        if (request == "08" && a.Moving) { a.PausedSpeed = a.Speed; a.Speed = 0; a.Moving = false; }
        if (request == "10" && !a.Moving) { a.Speed = a.PausedSpeed; a.PausedSpeed = 0; a.Moving = true; }
        return "00";
      }
      int kind = code >> 4, dir = (code & 0x0F) == 4 ? 1 : -1, speed = JogSpeed;
      if (type == 0x0A && kind >= 1 && kind <= 4 && (code & 0x0E) == 4)
      {
        bool slow = kind == 2 || kind == 4;
        speed = slow ? JogSpeed / 10 : JogSpeed;
        a.Target = kind >= 3 ? a.Position + dir * (slow ? PositionJogDistance / 10 : PositionJogDistance) : (double?)null;
      }
      else if ((type == 0x0B && request == "11") || (type == 0x0C && request == "09"))
      {
        // Point operation heads for point 0's target at AddrPointData + 4, because no point-number
        // inputs are simulated.
        double target = type == 0x0B ? 0 : ReadValue(a, AddrPointData + 4, 4);
        a.DoneResult = target == a.Position ? "05" : null;
        if (a.DoneResult != null) return "00";
        a.Target = target;
        dir = Math.Sign(target - a.Position);
      }
      else return request == "06" || request == "08" || request == "10" || request == "50" || request == "51" ? "03" : "02";
      a.DoneResult = null;
      a.Speed = dir * speed;
      a.Moving = true;
      return "00";
    }

    /// <summary>型50 一括バックアップ / 型51 一括リカバリ: 起動(04)でメモリ全体を写し、次の継続(06)で完了 05 を返す。
    /// バックアップが無いリカバリは 06（中断）。</summary>
    private static string BackupRecover(Axis a, int type, string request)
    {
      string done;
      switch (request)
      {
        case "01":
          if (a.Alarm != 0) return "07";
          a.Ready = true;
          a.OpType = type;
          a.Processed = 0;
          return "00";
        case "00":
          EndOperation(a);
          return "00";
        case "04":
          if (!a.Ready || a.OpType != type) return "01";
          // Backup and recovery copy the whole memory dictionary within this one request.
          // Processed is then the number of addresses present in the dictionary, not a device
          // memory size.
          if (type == 0x50) a.Backup = new Dictionary<int, byte>(a.Memory);
          else if (a.Backup != null)
          {
            a.Memory.Clear();
            foreach (KeyValuePair<int, byte> kv in a.Backup) a.Memory[kv.Key] = kv.Value;
          }
          a.Processed = a.Backup == null ? 0 : a.Backup.Count;
          a.DoneResult = a.Backup == null ? "06" : "05";
          return "00";
        case "06":
        case "07":
          return TakeDone(a, out done) ? done : "00";
        default: return null;
      }
    }

    /// <summary>
    /// 型32 システム同定: 準備(01)・サーボオン(03)の後の起動(04)で、加振トルク（M 系列 ±振幅）を一次遅れの機械
    /// （速度 = K/(1+sT) x トルク）に入れた応答を計算して波形バッファに書く。継続(06)は 00 と残りポイント数を返し、
    /// RunMillis で 0 になる。
    /// </summary>
    private string SystemIdentification(Axis a, string request)
    {
      switch (request)
      {
        case "01":
          if (a.Alarm != 0) return "07";
          a.Ready = true;
          a.OpType = 0x32;
          a.SysIdStart = -1;
          return "00";
        case "00":
          EndOperation(a);
          a.SysIdStart = -1;
          return "00";
        case "02":
          a.ServoOn = false;
          return "00";
        case "03":
          if (!a.Ready) return "01";
          if (a.Alarm != 0) return "08";
          a.ServoOn = true;
          return "00";
        case "04":
          if (!a.Ready) return "01";
          if (!a.ServoOn) return "03";
          WriteSysIdResponse(a);
          a.SysIdStart = clock.ElapsedMilliseconds;
          return "00";
        case "06":
        case "07":
          return "00";
        default: return null;
      }
    }

    /// <summary>
    /// 型33-35 拡張測定: 準備(01)・サーボオン(03)の後、起動(04)ごとに 180/120 の周波数 Fx の 1 点を測る。継続(06)は
    /// ExtPointMillis の間 00、終われば入力と出力の複素振幅を 180/184-187 に書いて 1 度だけ 05（解析完了）を返し、次の起動まで 00。
    /// </summary>
    private string ExtensionAnalysis(Axis a, int type, string request)
    {
      switch (request)
      {
        case "01":
          if (a.Alarm != 0) return "07";
          a.Ready = true;
          a.OpType = type;
          a.ExtPointEnd = -1;
          return "00";
        case "00":
          EndOperation(a);
          a.ExtPointEnd = -1;
          return "00";
        case "02":
          a.ServoOn = false;
          a.ExtPointEnd = -1;
          return "00";
        case "03":
          if (!a.Ready) return "01";
          if (a.Alarm != 0) return "08";
          a.ServoOn = true;
          return "00";
        case "04":
          if (!a.Ready || a.OpType != type) return "01";
          if (!a.ServoOn) return "03";
          // Each point takes the fixed ExtPointMillis, 600 ms, whatever the measuring frequency.
          a.ExtPointEnd = clock.ElapsedMilliseconds + ExtPointMillis;
          return "00";
        case "06":
          if (a.ExtPointEnd < 0 || clock.ElapsedMilliseconds < a.ExtPointEnd) return "00";
          a.ExtPointEnd = -1;
          WriteExtPhasors(a, type);
          return "05";
        case "07":
          a.ExtPointEnd = -1;
          return "00";
        default: return null;
      }
    }

    /// <summary>
    /// 周波数 f の正弦波入力 X（実数の振幅）に対する出力 Y = H(jf) X。機械は型32 と同じ P = 100/(1+jf/100)。
    /// 型33 開ループ: 入力はトルク（180/020）、H = P。型34 閉ループ: 入力は速度指令振幅（180/140）、H = P/(1+P)。
    /// 型35 電流ループ: 入力は電流指令（180/150）、H = 1/(1+jf/CurrentLoopBandwidth)。
    /// </summary>
    private static void WriteExtPhasors(Axis a, int type)
    {
      // The phasors are computed from the model, not measured. Example: type 33 with 180/120 =
      // 10000 (100 Hz) and torque 10 gives P = 100/(1 + j) = 50 − 50j, so the values 10, 0, 500,
      // −500 are written as 10000, 0, 500000, −500000.
      double f = ReadValue(a, AddrExtFrequency, 4) / 100.0;
      double x, hr, hi;
      if (type == 0x35)
      {
        x = (short)ReadValue(a, AddrExtCurrentCommand, 2);
        Ratio(1, 0, 1, f / CurrentLoopBandwidth, out hr, out hi);
      }
      else
      {
        double pr, pi;
        Ratio(100.0, 0, 1, f / 100.0, out pr, out pi);
        if (type == 0x33)
        {
          x = (short)ReadValue(a, AddrSysIdTorque, 2);
          hr = pr; hi = pi;
        }
        else
        {
          x = (short)ReadValue(a, AddrExtVelocityAmplitude, 2);
          Ratio(pr, pi, 1 + pr, pi, out hr, out hi);
        }
      }
      double[] values = { x, 0, hr * x, hi * x };
      for (int i = 0; i < values.Length; i++) WriteValue(a, AddrExtPhasor + 4 * i, 4, (int)Math.Round(values[i] * 1000));
    }

    /// <summary>複素数の商 (ar + j ai) / (br + j bi)</summary>
    private static void Ratio(double ar, double ai, double br, double bi, out double r, out double i)
    {
      double d = br * br + bi * bi;
      r = (ar * br + ai * bi) / d;
      i = (ai * br - ar * bi) / d;
    }

    private int SysIdRemaining(Axis a)
    {
      if (a.SysIdStart < 0) return SysIdPoints;
      // Remaining points fall linearly over RunMillis, whatever the sampling period. For example,
      // 150 ms after start gives 1024 − 150·1024/300 = 512.
      long done = (clock.ElapsedMilliseconds - a.SysIdStart) * SysIdPoints / RunMillis;
      return (int)Math.Max(0, SysIdPoints - done);
    }

    /// <summary>
    /// 加振: 10 ビット M 系列（x^10+x^7+1、初期値 1）の先頭 SysIdPoints 点を周期として繰り返す ±振幅のトルク。
    /// 機械: 遮断 100 Hz・ゲイン 100 (r/min)/% の一次遅れを 1 サンプル遅れで離散化（ZOH）。定常になった 2 周期目を記録する。
    /// </summary>
    private static void WriteSysIdResponse(Axis a)
    {
      int torque = (short)ReadValue(a, AddrSysIdTorque, 2);
      // The response comes from a fixed first-order model, not from a machine. The period is the
      // cycle in 0.1 µs units times 2^n, with n capped at 8. The power-on 625 with n = 0 gives
      // 62.5 µs, so pole = exp(−2π·100·62.5e-6) ≈ 0.9615.
      double ts = ReadValue(a, AddrSysIdSamplingCycle, 2) * 1e-7 * (1 << Math.Min(ReadValue(a, AddrSysIdFreqRange, 1), 8));
      double pole = Math.Exp(-2 * Math.PI * 100.0 * ts), gain = 100.0;
      int[] u = new int[SysIdPoints];
      int lfsr = 1;
      for (int i = 0; i < SysIdPoints; i++)
      {
        u[i] = (lfsr & 1) != 0 ? torque : -torque;
        int bit = ((lfsr >> 0) ^ (lfsr >> 3)) & 1;
        lfsr = (lfsr >> 1) | (bit << 9);
      }
      double y = 0;
      for (int n = 0; n < 2 * SysIdPoints; n++)
      {
        int i = n % SysIdPoints;
        if (n >= SysIdPoints)
        {
          int at = AddrSysIdBuffer + i * 8;
          WriteValue(a, at, 4, (u[i] << 16) | ((int)Math.Round(y) & 0xFFFF));
          WriteValue(a, at + 4, 4, 0);
        }
        y = pole * y + gain * (1 - pole) * u[i];
      }
      WriteValue(a, AddrSysIdTriggerPoint, 2, 0);
      WriteValue(a, AddrSysIdBeforeTrigger, 2, 0);
    }

    /// <summary>
    /// 処理の進み具合。実行中は 00。終わると自動ノッチ・自動周波数(20/21)は 01（待機: 結果を見せてユーザ操作待ち）、ほかは 05（正常完了）を一度返す。
    /// エンコーダクリアは終わると位置を 0 にする。
    /// </summary>
    private string RunState(Axis a)
    {
      // Each timed operation here (pole detection, encoder clear, offset and automatic
      // adjustments) lasts the same fixed RunMillis, 300 ms, regardless of any machine.
      if (a.RunEnd < 0 || clock.ElapsedMilliseconds < a.RunEnd) return "00";
      a.RunEnd = -1;
      if (a.OpType == 5) a.Position = 0;
      // 型14/15 オフセット自動調整: 入力のずれを打ち消すオフセットを書く
      if (a.OpType == 0x14) WriteValue(a, AddrSpeedOffset, 2, -SpeedInputDrift);
      // Together with the speed line above, offset adjustment writes the exact negation of the
      // fixed input drift. Torque gets +7 mV, so RefreshRegisters then reports −7 + 7 = 0.
      if (a.OpType == 0x15) WriteValue(a, AddrTorqueOffset, 2, -TorqueInputDrift);
      if (a.OpType == 0x20 || a.OpType == 0x21) WriteTuningResult(a);
      // 型22 解析結果の保存: 自動周波数特性のトルクフィルタ・自動ノッチ（適応ノッチ）の周波数をそのパラメータへ写す
      if (a.OpType == 0x22)
      {
        WriteValue(a, AddrTorqueFilter, 2, ReadValue(a, AddrBandwidth, 2));
        WriteValue(a, AddrNotchFilter, 2, ReadValue(a, AddrAdaptiveNotch, 2));
      }
      return (a.OpType == 0x20 || a.OpType == 0x21) ? "01" : "05";
    }

    /// <summary>
    /// 型20 自動ノッチ・型21 自動周波数特性: 機械（型32 と同じ P = 100/(1+jf/100) に共振 R を掛けたもの）のゲインを
    /// 10 Hz から掃引の上限まで 1 Hz 刻みで求め、型20 は R の山の周波数を適応ノッチ（154/000）へ、型21 はゲインが 10 Hz の
    /// ゲインより 3 dB 下がった最初の周波数（無ければ上限）を 151/220 へ書く。
    /// </summary>
    private static void WriteTuningResult(Axis a)
    {
      bool notch = a.OpType == 0x20;
      // The results come from the fixed model, not from a sweep of a real machine. The resonance
      // term peaks at 798 Hz, where r² lies closest to 1 − 2·0.05², so automatic notch writes 798
      // whenever the limit is 798 Hz or more, as the power-on 2000 Hz is.
      int upper = ReadValue(a, notch ? AddrNotchSearchUpper : AddrAnalysisUpper, 2), found = upper;
      double peak = 0, low = 0;
      for (int f = 10; f <= upper; f++)
      {
        double r = f / ResonanceHz;
        double resonance = 1 / Math.Sqrt((1 - r * r) * (1 - r * r) + 4 * ResonanceDamping * ResonanceDamping * r * r);
        double gain = 100 / Math.Sqrt(1 + f * f / 10000.0) * resonance;
        if (f == 10) low = gain;
        if (notch && resonance > peak) { peak = resonance; found = f; }
        if (!notch && gain < low / Math.Sqrt(2)) { found = f; break; }
      }
      WriteValue(a, notch ? AddrAdaptiveNotch : AddrBandwidth, 2, found);
    }

    /// <summary>
    /// 自動調整の試運転（型23 内部指令オートチューニング・型24 慣性モーメント計測・型25 JOG による位置調整）。
    /// どれも位置決めと同じく正(04)/負(05)で一定距離を動いて 0C を返す（起動・移動中の継続の応答は JOG と同じ 00）。
    /// SS01050 の内部指令オートチューニングと慣性モーメント計測も 00 で継続を求め、0C で一往路の完了とする。
    /// </summary>
    private static bool IsTuningType(int type) { return type >= 0x23 && type <= 0x25; }

    private static bool IsJogTuning(Axis a) { return IsTuningType(a.OpType); }

    private static bool TakeDone(Axis a, out string done)
    {
      done = a.DoneResult;
      a.DoneResult = null;
      return done != null;
    }

    private static void StopMotion(Axis a)
    {
      a.Moving = false;
      a.Speed = 0;
      a.Target = null;
    }

    private static void EndOperation(Axis a)
    {
      StopMotion(a);
      a.ServoOn = false;
      a.Ready = false;
      a.DoneResult = null;
      a.RunEnd = -1;
    }
    #endregion

    #region 模擬動作
    /// <summary>前回から経過した時間を 1 ms 刻みで進める（移動とトレースの取り込み）。</summary>
    private void Update(Axis a)
    {
      // Simulated time moves only when a request for this axis arrives. Nothing runs between
      // frames, and this loop then replays each missed millisecond: a move at 1000 units/s read
      // 250 ms after start shows 250 units, as if it had run in real time. LastTick is pulled to
      // now while idle, so an idle gap is never replayed later.
      long now = clock.ElapsedMilliseconds;
      if (!a.Moving && !a.Tracing) a.LastTick = now;
      for (; a.LastTick < now; a.LastTick++)
      {
        if (a.Moving) Step(a);
        if (a.Tracing && ++a.TraceTick % a.TraceCycle == 0) Sample(a);
      }
    }

    private void Step(Axis a)
    {
      // Motion is ideal: the full Speed applies from the first millisecond with no acceleration,
      // so 1000 units/s adds exactly 1 unit per tick.
      double next = a.Position + a.Speed / 1000.0;
      if (a.Target.HasValue && (a.Speed > 0 ? next >= a.Target.Value : next <= a.Target.Value))
      {
        next = a.Target.Value;
        a.DoneResult = a.OpType == 3 ? "05" : "0C";
        StopMotion(a);
        if (a.OpType == 0x23) EstimateInertia(a);
      }
      // The soft limit is fixed at ±10000 units. At JogSpeed from 0 it is passed just after 10 s,
      // which raises alarm 21, drops the servo, and fills the drive recorder and the alarm
      // history.
      if (Math.Abs(next) > SoftLimit)
      {
        next = Math.Sign(next) * SoftLimit;
        StopMotion(a);
        a.ServoOn = false;
        a.DoneResult = "09";
        a.Alarm = AlarmOverTravel;
        RecordDrive(a);
        RecordAlarm(a);
      }
      a.Position = next;
      // The recorder ring is fed only here in Step, so it holds only ticks spent moving; idle time
      // between moves leaves no points.
      a.RecorderRing.Add(new[] { (int)Math.Round(a.Position), a.Speed, Torque(a), Digital(a) });
      if (a.RecorderRing.Count > 2048) a.RecorderRing.RemoveAt(0);
    }

    /// <summary>
    /// 機械（型32 と同じ 遮断 100 Hz・ゲイン 100 (r/min)/% の一次遅れ = 慣性 J と粘性 B の負荷）の全慣性 J = 1/(ゲイン x 2π x 遮断) を
    /// モータ単体の慣性と比べ、負荷の分を % で 302/040 に書く。
    /// </summary>
    private static void EstimateInertia(Axis a)
    {
      if (ReadValue(a, AddrTuneMode, 1) == 2) return;
      // The inertia follows from the model constants, not from the motion. Total = 1/(100·2π·100)
      // ≈ 1.59e-5, and (1.59e-5 / 5.3e-6 − 1)·100 rounds to 200, so each completed type-23 pass
      // writes 200 % unless the tuning mode is 2.
      double total = 1 / (100.0 * 2 * Math.PI * 100.0);
      WriteValue(a, AddrInertiaRatio, 2, (int)Math.Round((total / MotorInertia - 1) * 100));
    }

    /// <summary>
    /// アラームを履歴（140/060）に記録する: ポインタ（140/030）を次の番号へ進め、その 8 bytes に発生時刻（累積稼働時間 h）、
    /// 予備 00、通過 00、状態 00（発生）、コードを書く。現在アラームの発生時刻（140/025）も同じ時刻にする。
    /// </summary>
    private static void RecordAlarm(Axis a)
    {
      int slot = (ReadValue(a, AddrAlarmHistoryPointer, 1) + 1) % AlarmHistoryCount;
      int hours = ReadValue(a, AddrOperatingTime, 4);
      WriteValue(a, AddrAlarmHistory + slot * AlarmRecordSize, 4, hours);
      WriteValue(a, AddrAlarmHistory + slot * AlarmRecordSize + 4, 4, a.Alarm);
      WriteValue(a, AddrAlarmHistoryPointer, 1, slot);
      WriteValue(a, AddrAlarmOccurTime, 4, hours);
    }

    /// <summary>アラーム発生時に、記録条件どおりの直前の波形をエリア1に記録する（トリガ点 = 最後の点）</summary>
    private void RecordDrive(Axis a)
    {
      byte mode;
      a.Memory.TryGetValue(AddrRecorder + 0x12, out mode);
      if (a.RecorderSuspended || a.RecorderRing.Count == 0 || mode >= RecModePoints.Length) return;
      int points = RecModePoints[mode], bytes = RecModeBytes[mode], analog = RecModeAnalog[mode];
      for (int i = 0x10; i < 0x70; i++)
      {
        byte b;
        a.Memory.TryGetValue(AddrRecorder + i, out b);
        a.Memory[AddrRecorder + RecorderCopy + i] = b;
      }
      uint sum = 0;
      for (int p = 0; p < points; p++)
      {
        int[] s = a.RecorderRing[Math.Max(0, a.RecorderRing.Count - points + p)];
        for (int k = 0; k < bytes / 4; k++)
        {
          byte sel;
          a.Memory.TryGetValue(AddrRecorder + 0x20 + k, out sel);
          int v = k < analog ? (sel >= 1 && sel <= 3 ? s[sel - 1] : 0) : (k == analog ? s[3] : 0);
          WriteValue(a, AddrRecorderData + p * bytes + k * 4, 4, v);
          sum += (uint)v;
        }
      }
      int copy = AddrRecorder + RecorderCopy;
      WriteValue(a, copy + 0x16, 2, points - 1);          // 写しのトリガ位置は点の番号
      WriteValue(a, copy + 0x70, 2, points - 1);          // 250 トリガ点, 251 前の点数, 252 後の点数
      WriteValue(a, copy + 0x72, 2, points - 1);
      WriteValue(a, copy + 0x74, 2, 0);
      WriteValue(a, copy + 0x76, 1, 0);                   // 148 最新のエリア（0 = エリア1）
      WriteValue(a, AddrRecorderHistory, 4, (1 << 16) | a.Alarm);
      WriteValue(a, AddrRecorderHistory + 4, 4, (int)sum);
      long ms = clock.ElapsedMilliseconds;
      // The recorder timestamp is the Stopwatch milliseconds since this object was built, split
      // into high and low 32-bit words, not a clock time.
      WriteValue(a, AddrRecorderHistory + 8, 4, (int)(ms >> 32));
      WriteValue(a, AddrRecorderHistory + 12, 4, (int)ms);
    }

    /// <summary>
    /// トレース開始(A2 01)。モード（点数・1 点のバイト数・アナログCH 数）とトリガ前の点数を条件レジスタから読む。
    /// 点数とバイト数はモード 00-05 ごとに 256/512/1024 点 x 32/16/8 bytes（x2 は点数 2 倍）、アナログ 6/3/1 CH。
    /// サンプリング周期 n なら n ms ごとに 1 点。トリガは Triggered（オートはトリガ前の点数を取り込んだ点、ほかは CH のレベル越え）。
    /// </summary>
    private static bool StartTrace(Axis a)
    {
      int mode = ReadValue(a, AddrTraceMode, 1);
      if (mode > 5) return false;
      int kind = mode % 3;
      a.TracePoints = (256 << kind) * (mode < 3 ? 1 : 2);
      a.TracePointBytes = 32 >> kind;
      a.TraceAnalogChannels = new[] { 6, 3, 1 }[kind];
      a.TracePreTrigger = Math.Min(ReadValue(a, AddrTracePreTrigger, 2), a.TracePoints - 1);
      a.TraceCycle = Math.Max(1, ReadValue(a, AddrTraceCycle, 2));
      a.TraceTick = 0;
      a.Tracing = true;
      a.TraceDone = false;
      a.TraceCount = 0;
      a.TraceTrigger = -1;
      return true;
    }

    private static void Sample(Axis a)
    {
      int at = AddrTraceBuffer + a.TraceCount % a.TracePoints * a.TracePointBytes;
      for (int ch = 0; ch < a.TraceAnalogChannels; ch++) WriteValue(a, at + ch * 4, 4, AnalogValue(a, ch));
      int bits = 0;
      for (int ch = 0; ch < TraceDigitalChannels; ch++) bits |= DigitalValue(a, ch) << ch;
      WriteValue(a, at + a.TraceAnalogChannels * 4, 4, bits);
      a.TraceCount++;
      if (a.TraceTrigger < 0 && Triggered(a, a.TraceCount)) a.TraceTrigger = a.TraceCount - 1;
      if (a.TraceTrigger < 0 || a.TraceCount - 1 - a.TraceTrigger < a.TracePoints - 1 - a.TracePreTrigger) return;
      a.Tracing = false;
      a.TraceDone = true;
      // バッファは TracePoints 点の輪。トリガ点の位置、その前に取り込めた点数（最大でトリガ前の点数）、その後の点数
      WriteValue(a, AddrTraceNowIndex, 4, a.TraceTrigger % a.TracePoints);
      WriteValue(a, AddrTraceTriggerIndex, 4, Math.Min(a.TraceTrigger, a.TracePreTrigger));
      WriteValue(a, AddrTraceLastIndex, 4, a.TracePoints - 1 - a.TracePreTrigger);
    }

    /// <summary>
    /// トリガ判定（count 点目を取り込んだ後）。160/070 のモード 00 オートはトリガ前の点数を取り込んだ点、ほか（ノーマル・シングル）は
    /// 160/080 の CH の値が 160/090 のレベルを 160/100 のスロープ（00 立上り、01 立下り）で越えた点（トリガ前の点数がそろう前でもよい）、
    /// 越えないまま 5 s たてばその点
    /// </summary>
    private static bool Triggered(Axis a, int count)
    {
      if (ReadValue(a, 0xE004, 1) == 0) return count > a.TracePreTrigger;
      if (count * a.TraceCycle >= 5000) return true;   // 5 s 待ってもトリガが来なければ打ち切ってその点をトリガとする
      int ch = ReadValue(a, 0xE005, 1);
      if (count < 2 || ch >= a.TraceAnalogChannels) return false;
      int level = ReadValue(a, 0xE008, 4);
      int now = ReadValue(a, AddrTraceBuffer + (count - 1) % a.TracePoints * a.TracePointBytes + ch * 4, 4);
      int before = ReadValue(a, AddrTraceBuffer + (count - 2) % a.TracePoints * a.TracePointBytes + ch * 4, 4);
      return ReadValue(a, 0xE006, 1) == 0 ? before <= level && now > level : before >= level && now < level;
    }

    /// <summary>アナログCH の値：選択 00-02 はモニタ値、FF は指定アドレスのデータ型の長さの値</summary>
    private static int AnalogValue(Axis a, int ch)
    {
      switch (ReadValue(a, AddrTraceChSelect + ch, 1))
      {
        case 0x00: return (int)Math.Round(a.Position);
        case 0x01: return a.Speed;
        case 0x02: return Torque(a);
        case 0xFF:
          return ReadValue(a, ReadValue(a, AddrTraceChAddress + ch * 4, 4), DataTypeSize(ReadValue(a, AddrTraceChType + ch, 1)));
        default: return 0;
      }
    }

    /// <summary>デジタルCH の値：選択 00 SON, 01 INP（停止中）, 02 ALM、FF は指定アドレスのバイトのビット</summary>
    private static int DigitalValue(Axis a, int ch)
    {
      switch (ReadValue(a, AddrTraceDChSelect + ch, 1))
      {
        case 0x00: return a.ServoOn ? 1 : 0;
        case 0x01: return a.Moving ? 0 : 1;
        case 0x02: return a.Alarm != 0 ? 1 : 0;
        case 0xFF: return AddressBit(a, AddrTraceDChAddress + ch * 4, AddrTraceDChBit + ch);
        default: return 0;
      }
    }

    /// <summary>アドレス指定 CH のデータ型（BytesLength 01-06: 1/2/4 バイト）の長さ。8 バイトの型は 4 バイトずつ読む</summary>
    private static int DataTypeSize(int type) { return type >= 1 && type <= 6 ? 1 << ((type - 1) / 2) : 4; }

    /// <summary>アドレス指定のデジタルCH：addrAt に書かれたアドレスのバイトの、bitAt に書かれたビット</summary>
    private static int AddressBit(Axis a, int addrAt, int bitAt)
    {
      return (ReadValue(a, ReadValue(a, addrAt, 4), 1) >> (ReadValue(a, bitAt, 1) & 7)) & 1;
    }

    /// <summary>
    /// Torque is not modelled: it is ±100 with the sign of Speed while moving and 0 at rest.
    /// </summary>
    private static int Torque(Axis a) { return a.Moving ? Math.Sign(a.Speed) * 100 : 0; }   // 摩擦分のみ

    private static int Digital(Axis a) { return (a.ServoOn ? 1 : 0) | (a.Moving ? 2 : 0) | (a.Alarm != 0 ? 4 : 0); }

    /// <summary>状態を表すレジスタをメモリに書き写す（読出し直前）。</summary>
    private static void RefreshRegisters(Axis a)
    {
      WriteValue(a, AddrPosition, 4, (int)Math.Round(a.Position));
      WriteValue(a, AddrSpeed, 4, a.Speed);
      WriteValue(a, AddrTorque, 4, Torque(a));
      WriteValue(a, AddrServoOn, 1, a.ServoOn ? 1 : 0);
      WriteValue(a, AddrAlarm, 1, a.Alarm);
      WriteValue(a, AddrBrakeFree, 1, a.BrakeFree ? 1 : 2);
      // These inputs are not read from any terminal: each is its fixed drift plus the signed
      // offset register, e.g. 12 + 0 = 12 mV for speed at power-on.
      WriteValue(a, AddrSpeedInput, 2, SpeedInputDrift + (short)ReadValue(a, AddrSpeedOffset, 2));
      WriteValue(a, AddrTorqueInput, 2, TorqueInputDrift + (short)ReadValue(a, AddrTorqueOffset, 2));
      for (int i = 0; a.ForcedOutput && i < ForcedOutputs; i++) a.Memory[AddrForcedOutputState + i] = (byte)ReadValue(a, AddrForcedOutputSelect + i, 1);
      UpdateSafetyCheckSum(a);
    }

    private static int ReadValue(Axis a, int addr, int size)
    {
      int value = 0;
      for (int i = 0; i < size; i++)
      {
        byte b;
        a.Memory.TryGetValue(addr + i, out b);
        value = (value << 8) | b;
      }
      return value;
    }

    private static void WriteValue(Axis a, int addr, int size, int value)
    {
      for (int i = 0; i < size; i++) a.Memory[addr + i] = (byte)(value >> (8 * (size - 1 - i)));
    }

    /// <summary>addr から length バイトを 16 進 2 桁ずつ（81・86・89 の応答の値）</summary>
    private static string MemoryHex(Axis a, int addr, int length)
    {
      StringBuilder sb = new StringBuilder();
      for (int i = 0; i < length; i++)
      {
        byte b;
        a.Memory.TryGetValue(addr + i, out b);
        sb.Append(b.ToString("X2"));
      }
      return sb.ToString();
    }

    private static void WriteText(Axis a, int addr, string text)
    {
      byte[] b = Encoding.ASCII.GetBytes(text);
      for (int i = 0; i < ModelBytes; i++) a.Memory[addr + i] = i < b.Length ? b[i] : (byte)0x20;
    }

    private static bool Hex(string s, int start, int length, out int value)
    {
      value = 0;
      return length > 0 && length <= 8 && start + length <= s.Length
        && int.TryParse(s.Substring(start, length), NumberStyles.HexNumber, null, out value);
    }
    #endregion
  }
}
