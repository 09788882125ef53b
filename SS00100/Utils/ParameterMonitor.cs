/*
 * Reads a set of parameter addresses on one axis, either once on the caller's thread (Instant) or
 * repeatedly on a background thread (Start until Stop). Both paths copy the settings into a
 * PollingParam and build ReadCommands from Parameters; with Optimize on, runs of same-size
 * consecutive addresses are merged into burst reads. monitorWork sends the commands one at a time
 * or in a single request, splits each reply back into per-address hex strings and raises Receive.
 * On a communication failure it clears the thread reference, raises Error and ends polling.
 * pollSync keeps Stop and that cleanup from interleaving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;

using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS00100.Utils
{
	public class ParameterMonitor : Component
	{
		private const int Default_PollingInterval = 1000;
		private const bool Default_BulkRequest = false;
		private const bool Default_CommandOptimize = true;
		private const PriorityLevel Default_RequestPriority = PriorityLevel.Usually;
		/// <summary>
		/// Upper bound on the number of consecutive addresses one ReadCommand may cover; a burst is
		/// flushed as soon as it reaches this count.
		/// </summary>
		private const int MaxBurstCount = 8;
		/// <summary>
		/// Milliseconds Stop waits for the poll thread to finish before it aborts it.
		/// </summary>
		private const int ThreadTerminateTimeout = 3 * 1000;

		public event EventHandler<ReceiveEventArgs> Receive;
		public event EventHandler<ErrorEventArgs> Error;

		/// <summary>
		/// Non-null while a background poll runs: Start and Instant refuse to run when it is set,
		/// and Stop and pollErrorAbort clear it under pollSync.
		/// </summary>
		private Thread pollThread;
		/// <summary>
		/// Signalled by Stop to wake the poll thread from its wait between cycles so that the
		/// thread exits.
		/// </summary>
		private ManualResetEvent pollEndReq;
		private IContainer components;

		private object pollSync = new Object();

		public ParameterMonitor()
		{
			InitializeComponent();
			initInstance();
		}

		public ParameterMonitor(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			initInstance();
		}

		[Browsable(false)]
		[Category("ParameterMonitor")]
		[Description("対象軸番号を設定・取得する。")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte AxisNo { get; set; }

		[Description("読み出し対象パラメータ情報コレクションを取得する。")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("ParameterMonitor")]
		public List<Param> Parameters { get; private set; }

		int pollInterval;
		[Category("ParameterMonitor")]
		[DefaultValue(Default_PollingInterval)]
		[Description("パラメータの読み出し間隔をms単位で設定・取得する。")]
		public int Interval
		{
			get { return pollInterval; }
			set
			{
				// Zero or negative values are rejected because this value becomes the WaitOne
				// timeout between cycles.
				if (value <= 0)
					throw new ArgumentOutOfRangeException();

				this.pollInterval = value;
			}
		}

		[Category("ParameterMonitor")]
		[Description("コマンドを一括でリクエストするか否かを設定・取得する。")]
		[DefaultValue(Default_BulkRequest)]
		public bool Bulk { get; set; }

		[Description("読み出しコマンドの最適化を行うか否かを設定・取得する。")]
		[DefaultValue(Default_CommandOptimize)]
		[Category("ParameterMonitor")]
		public bool Optimize { get; set; }

		[Description("読み出しコマンドの優先度を設定・取得する。")]
		[Category("ParameterMonitor")]
		[DefaultValue(Default_RequestPriority)]
		public PriorityLevel Priority { get; set; }

		/// <summary>
		/// Runs one read cycle and returns true on success; Receive or Error is raised on the
		/// calling thread before it returns. The preconditions are the same as for Start: no
		/// background poll, axis 1 to 15, and at least one parameter.
		/// </summary>
		public bool Instant()
		{
			if (this.pollThread != null)
				throw new InvalidOperationException("Already asynchronous started.");

			if (AxisNo < 1 || 15 < AxisNo)
				throw new InvalidOperationException("Illeagal axis number.");
			if (Parameters.Count <= 0)
				throw new InvalidOperationException("Monitor parameter nothing.");

			PollingParam pollParam = new PollingParam();
			pollParam.AxisNo = AxisNo;
			pollParam.Interval = Interval;
			pollParam.Bulk = Bulk;
			pollParam.Priority = Priority;
			pollParam.Commands = this.makeRequestCommands();

			RequestProcess pollReq = new RequestProcess(pollParam.AxisNo, pollParam.Priority);
			return this.monitorWork(pollParam, pollReq);
		}

		public void Start()
		{
			if (this.pollThread != null)
				throw new InvalidOperationException("Already started.");

			if (AxisNo < 1 || 15 < AxisNo)
				throw new InvalidOperationException("Illeagal axis number.");
			if (Parameters.Count <= 0)
				throw new InvalidOperationException("Monitor parameter nothing.");

			PollingParam pollParam = new PollingParam();
			pollParam.AxisNo = AxisNo;
			pollParam.Interval = Interval;
			pollParam.Bulk = Bulk;
			pollParam.Priority = Priority;
			// Commands are built here once, so changes to Parameters after Start take effect only
			// at the next Start.
			pollParam.Commands = this.makeRequestCommands();

			// Stop leaves the event signalled, so without this reset WaitOne would return true at
			// once and the new thread would stop after one cycle.
			this.pollEndReq.Reset();
			this.pollThread = new Thread(pollingWork);
			this.pollThread.Start(pollParam);
		}

		/// <summary>
		/// Does nothing when no poll is active, and that includes the case where an error has
		/// already cleared pollThread.
		/// </summary>
		public void Stop()
		{
			syncActin(() =>
			{
				if (this.pollThread == null)
					return;

				this.pollEndReq.Set();
				bool terminated = this.pollThread.Join(ThreadTerminateTimeout);
				if (!terminated)
					this.pollThread.Abort();
				this.pollThread = null;
			});
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				// Stop runs before pollEndReq is closed, because the poll thread waits on that
				// event.
				this.Stop();

				if (this.pollEndReq != null)
				{
					this.pollEndReq.Close();
					this.pollEndReq = null;
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
		}

		#region 定数定義

		/// <summary>
		/// Identifies a parameter by address and byte size. Value equality lets Distinct drop
		/// duplicates and lets ReadData be indexed with a Param built separately from the
		/// registered one.
		/// </summary>
		public class Param : IEquatable<Param>
		{
			public Param(int address, byte size)
			{
				this.Address = address;
				this.Size = size;
			}
			public int Address { get; private set; }
			public byte Size { get; private set; }

			#region IEquatable<Param> メンバ

			public override bool Equals(object obj)
			{
				return (obj is Param) && Equals((Param)obj);
			}

			public override int GetHashCode()
			{
				// Multiplication binds tighter than XOR: for address 0x10 and size 2 the hash is
				// 16*167 = 2672, and 2672 ^ 2 = 2674.
				return this.Address.GetHashCode() * 167 ^ this.Size.GetHashCode();
			}

			public bool Equals(Param other)
			{
				return this.Address == other.Address && this.Size == other.Size;
			}

			#endregion
		}

		public class ReceiveEventArgs : EventArgs
		{
			public ReceiveEventArgs(Dictionary<Param, string> data)
			{
				this.ReadData = data;
			}

			public Dictionary<Param, string> ReadData { get; private set; }
		}

		public class ErrorEventArgs : EventArgs
		{
			public ErrorEventArgs(RequestProcess req)
			{
				this.Request = req;
			}

			public RequestProcess Request { get; private set; }
		}

		#endregion

		/// <summary>
		/// One request for Count consecutive items of Size bytes starting at Address. Command is
		/// built once in the constructor, with the address written as six uppercase hex digits, so
		/// setting the properties later does not change Command.
		/// </summary>
		private class ReadCommand
		{
			public ReadCommand(int address, byte size)
				: this(address, size, 1)
			{ }

			public ReadCommand(int address, byte size, byte count)
			{
				this.Address = address;
				this.Size = size;
				this.Count = count;
				this.Command = AddressParameterReadService.CreateSendServiceString(address.ToString("X6"), size, count);
			}

			public int Address { get; set; }

			public byte Size { get; set; }

			public byte Count { get; set; }

			public string Command { get; set; }
		}
		private class PollingParam
		{
			public byte AxisNo { get; set; }
			public int Interval { get; set; }
			public bool Bulk { get; set; }
			public PriorityLevel Priority { get; set; }

			public List<ReadCommand> Commands { get; set; }
		}

		#region 初期化
		private void initInstance()
		{
			this.pollEndReq = new ManualResetEvent(false);

			this.Parameters = new List<Param>();

			this.Interval = Default_PollingInterval;
			this.Bulk = Default_BulkRequest;
			this.Optimize = Default_CommandOptimize;
			this.Priority = Default_RequestPriority;
		}
		#endregion
		#region コマンド生成
		/// <summary>
		/// Without Optimize, each distinct Param becomes its own single-item command. With
		/// Optimize, parameters are sorted by size and then by address, and same-size runs of
		/// back-to-back addresses are merged.
		/// </summary>
		private List<ReadCommand> makeRequestCommands()
		{
			var commands = new List<ReadCommand>();
			if (Optimize)
			{
				// 重複を除いて、サイズ -> アドレス の順にソートして、
				var sortedParameters = Parameters.Distinct().ToList();
				sortedParameters.Sort((param1, param2) =>
				{
					if (param1.Size < param2.Size)
						return -1;
					else if (param1.Size > param2.Size)
						return 1;
					else if (param1.Address < param2.Address)
						return -1;
					else if (param1.Address > param2.Address)
						return 1;
					else
						return 0;
				});

				int commandAddr = -1;
				byte commandSize = 0;
				byte burstCount = 0;

				int nextAddr = -1;	// 並び順が正しければ、穴あきが発生していることを検査を最小限にするために、事前に次のアドレスを算出してしている。

				foreach (var param in sortedParameters)
				{
					// Example with size 2 at 0x100, 0x102, 0x104 and 0x108: the first three extend
					// one burst as nextAddr goes to 0x102, 0x104 and 0x106. 0x108 does not match
					// 0x106, so ReadCommand(0x100, 2, 3) is flushed and a new burst starts at
					// 0x108.
					bool sizeAndAddrEquals = (burstCount != 0 && param.Size == commandSize && param.Address == nextAddr);
					if (sizeAndAddrEquals)
					{
						++burstCount;
						// A full burst sets burstCount to zero, so the next parameter starts a
						// fresh command even if its address follows on.
						if (MaxBurstCount <= burstCount)
						{
							commands.Add(new ReadCommand(commandAddr, commandSize, burstCount));

							nextAddr = -1;
							burstCount = 0;
						}
						else
						{
							nextAddr += commandSize;
						}
					}
					else
					{
						if (burstCount != 0)
							commands.Add(new ReadCommand(commandAddr, commandSize, burstCount));

						commandAddr = param.Address;
						commandSize = param.Size;
						burstCount = 1;

						nextAddr = commandAddr + commandSize;
					}
				}
				// Flushes the run still open after the last parameter; with no parameters nothing
				// is added.
				if (burstCount != 0)
					commands.Add(new ReadCommand(commandAddr, commandSize, burstCount));
			}
			else
			{
				commands.AddRange(this.Parameters.Distinct()
					.Select(param => new ReadCommand(param.Address, param.Size)));
			}

			return commands;
		}
		#endregion
		#region スレッド動作
		/// <summary>
		/// Runs one cycle and then waits Interval ms. WaitOne returns true once Stop has signalled,
		/// which ends the loop, and a failed cycle returns at once. One RequestProcess is reused
		/// for every cycle.
		/// </summary>
		private void pollingWork(object state)
		{
			PollingParam pollParam = (PollingParam)state;
			RequestProcess pollReq = new RequestProcess(pollParam.AxisNo, pollParam.Priority);
			bool write, wait;
			do
			{
				write = this.monitorWork(pollParam, pollReq);
				if (!write)
					return;

				wait = this.pollEndReq.WaitOne(pollParam.Interval, false);
			}
			while (!wait);
		}

		/// <summary>
		/// Returns false after a failed request, and in that case no Receive is raised for the
		/// cycle, even if earlier commands succeeded.
		/// </summary>
		private bool monitorWork(PollingParam pollParam, RequestProcess pollReq)
		{
			var recvData = new Dictionary<Param, string>();

			Action<ReadCommand, string> showAccess = (readInfo, readValue) =>
			{
				// The burst's values are taken from index 1 of the parsed array on, one per item.
				// Item i maps to Address + i*Size, so Address 0x100, Size 2 and Count 3 give
				// 0x100, 0x102 and 0x104.
				var data = AddressParameterReadService.ParseRecieveData(readInfo.Size, readValue);
				for (int i = 0; i < readInfo.Count; ++i)
				{
					int readAddr = readInfo.Address + i*readInfo.Size;
					var param = new Param(readAddr, readInfo.Size);
					recvData.Add(param, data[ 1 + i ]);
				}
			};

			if (pollParam.Bulk)
			{
				// 一括読み出し
				pollReq.SendService.Clear();
				foreach (var readInfo in pollParam.Commands)
					pollReq.SendService.Add(readInfo.Command);
				AxisUtils.LoggedCommandRequest(pollReq);
				if (CommunicationResult.Success != pollReq.Result)
				{
					// Clearing pollThread before notifyError means Error handlers see a stopped
					// monitor, so Start would not throw there.
					this.pollErrorAbort();
					this.notifyError(pollReq);
					return false;
				}
				for (int i = 0; i < pollParam.Commands.Count; ++i)
				{
					var readInfo = pollParam.Commands[i];
					string readValue = pollReq.RecvService[i];
					showAccess(readInfo, readValue);
				}
			}
			else
			{
				// 個別読み出し
				foreach (var readInfo in pollParam.Commands)
				{
					pollReq.SendService.Clear();
					pollReq.SendService.Add(readInfo.Command);
					AxisUtils.LoggedCommandRequest(pollReq);
					if (CommunicationResult.Success != pollReq.Result)
					{
						this.pollErrorAbort();
						this.notifyError(pollReq);
						return false;
					}

					showAccess(readInfo, pollReq.RecvService[0]);
				}
			}

			this.notifyReceive(recvData);

			return true;
		}

		/// <summary>
		/// This may run on the poll thread itself, so it only drops the reference and does not
		/// join.
		/// </summary>
		private void pollErrorAbort()
		{
			this.syncActin(() =>
			{
				this.pollThread = null;
			});
		}
		#endregion
		#region イベント
		/// <summary>
		/// Raised on whichever thread ran the cycle: the poll thread after Start, or the caller's
		/// thread after Instant.
		/// </summary>
		private void notifyReceive(Dictionary<Param, string> readData)
		{
			if (Receive != null)
			{
				ReceiveEventArgs e = new ReceiveEventArgs(readData);
				Receive(this, e);
			}
		}

		private void notifyError(RequestProcess req)
		{
			if (Error != null)
			{
				ErrorEventArgs e = new ErrorEventArgs(req);
				Error(this, e);
			}
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Stop and pollErrorAbort use this so that joining and clearing pollThread never overlap.
		/// </summary>
		private void syncActin(Action action)
		{
			lock (this.pollSync)
				action();
		}
		#endregion
	}
}
