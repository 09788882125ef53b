/*
 * Runs one TCP connection to an amplifier on a worker thread that carries all request traffic for
 * the axes registered on it. Callers queue a request and block on its AutoResetEv until the worker
 * signals it. Each pass of the worker loop does three things in order. It first fires the
 * amp-status callback for one overdue axis. It then sends a keep-alive NOP for an overdue axis, or
 * else the next queued request, or else the next rough-buffer request. Start must succeed before
 * the worker runs, and the worker's exit path signals every request still queued.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Threading;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00051;

namespace CalvaVik.SetupSystem.SS00050
{
	internal class NetworkThread : ICommunicationThread, IDisposable
	{
		private string mConnect;
		private int mPort;

		private TcpClient mTcpClient;

		private NetworkStream mNetworkStream;

		private SendBufferManager mSendBuff = new SendBufferManager();

		private AmpStatusManager mAmpStatusBuff = new AmpStatusManager();

		private Thread mCommThread;

		/// <summary>
		/// Written by endThread on the caller's thread and read by the worker between steps, so a
		/// stop is noticed between services, retries and reads.
		/// </summary>
		private volatile bool mContinueThread;

		private int NOP_POLL_INTERVAL = 10;


		/// <summary>
		/// Set on every entry so an idle worker wakes at once instead of waiting out its poll
		/// interval.
		/// </summary>
		private AutoResetEvent mEntryBuff = new AutoResetEvent(false);

		private RoughSendBuffer mRoughBuffer = new RoughSendBuffer();

		/// <summary>
		/// The request being processed; the finally block in networkCommunication signals it if the
		/// loop exits mid-request.
		/// </summary>
		private RequestProcess mCurrentRequest;

		public NetworkThread()
		{
			mConnect = null;
			mPort = 0;
			createThread();
		}

		public NetworkThread(string address, int port)
		{
			mConnect = address;
			mPort = port;
			createThread();
		}

		public void Dispose()
		{
			endThread();

			if(mTcpClient != null)
			{
				mTcpClient.Close();
			}

			mRoughBuffer.Dispose();
		}

		public bool ExistsAxis
		{
			get { return (0 < mSendBuff.GetAxisBuffers().Count); }
		}

		public string Connect
		{
			get { return mConnect; }
		}
		public int Port
		{
			get { return mPort; }
		}
		public delegate void delegate_GetAxisState(byte axis);
		public delegate_GetAxisState axisState;
		public delegate_GetAxisState getState
		{
			get { return axisState; }
			set { axisState = value; }
		}

		public event EventHandler<DisconnectAxisEventArgs> DisconnectNOP;

		/// <summary>
		/// Throws if a client already exists; if the connection fails it returns false and the
		/// worker thread stays unstarted.
		/// </summary>
		public bool Start()
		{
			if(mTcpClient != null)
			{
				throw new InvalidOperationException();
			}

			try
			{
				mTcpClient = new TcpClient(mConnect, mPort);
				mNetworkStream = mTcpClient.GetStream();
			}
			catch(Exception)
			{
				return false;
			}

			beginThread();
			return true;
		}
		public void Stop()
		{
			endThread();
		}

		public void AddAxis(byte axis)
		{
			mSendBuff.AddAxis(axis);
			mAmpStatusBuff.AddAxis(axis);
		}

		public void RemoveAxis(byte axis)
		{
			mSendBuff.RemoveAxis(axis);
			mAmpStatusBuff.RemoveAxis(axis);
		}
		
		/// <summary>
		/// Every poll interval the wait checks whether the worker has stopped and, if so, releases
		/// the queued requests with a None result so this wait can end. An unregistered axis is
		/// signalled at once by EntrySendRequest.
		/// </summary>
		public void EntryRequestProcess(RequestProcess request)
		{
			mSendBuff.EntrySendRequest(request);

			mEntryBuff.Set();
			while(!request.AutoResetEv.WaitOne(NOP_POLL_INTERVAL, false))
			{
				if((mCommThread.ThreadState & ThreadState.Stopped) != 0)
				{
					mSendBuff.ReleaseAllRequests();
				}
			}
		}
		internal void EntryRoughRequest(RequestProcess request)
		{
			mRoughBuffer.Entry(request);
			
			mEntryBuff.Set();
			request.AutoResetEv.WaitOne();
		}

		private void createThread()
		{
			mCommThread = new Thread(new ThreadStart(networkCommunication));
			CommonUtil.SetCulture(mCommThread);
		}

		private void beginThread()
		{
			mNetworkStream.ReadTimeout = CommunicationSetting.NETWORK_RECEIVE_TIMEOUT;
			mNetworkStream.WriteTimeout = CommunicationSetting.NETWORK_SEND_TIMEOUT;

			mContinueThread = true;
			mCommThread.Start();
		}

		private void endThread()
		{
			// Only a running worker is stopped, so Stop and Dispose can both be called.
			if(mContinueThread)
			{
				mContinueThread = false;
				mRoughBuffer.Release();
				mCommThread.Join();
			}
		}

		private void networkCommunication()
		{
			try
			{
				while(mContinueThread)
				{
					SendGetAmpStatusRequest();

					bool bDisconnect = false;	//今回のリクエストで切断が発覚したか

					// A keep-alive NOP takes precedence over queued requests; it has no waiting
					// caller, so bDisconnect selects the different handling below.
					mCurrentRequest = getSustainNopReq();

					if( mCurrentRequest != null )
					{
						bDisconnect = true;
					}
					else
					{
						mCurrentRequest = mSendBuff.GetNextRequest();
					}

					if( mCurrentRequest == null )
					{
						mCurrentRequest = mRoughBuffer.GetNext();
					}

					if(mCurrentRequest == null)
					{
						// Nothing to send: wait up to the poll interval or until a new entry sets
						// the event.
						mEntryBuff.WaitOne(NOP_POLL_INTERVAL, false);
						continue;
					}

					sendRequest();
					// The NOP's axis is stamped even after a failure, so it is not picked again on
					// the next pass.
					if (bDisconnect) mSendBuff.RefleshLastConnection(mCurrentRequest.Axis, DateTime.Now);
					if(!mContinueThread)
					{
						mCurrentRequest.Result = CommunicationResult.DisconnectAxisError;
						mCurrentRequest.AutoResetEv.Set();
						mCurrentRequest = null;
						break;
					}

					// Any failure other than a service-level error response drops the axis, which
					// signals its queued requests with DisconnectAxisError; for a NOP,
					// DisconnectNOP is raised asynchronously.
					if(mCurrentRequest.Result != CommunicationResult.Success && 
						mCurrentRequest.Result != CommunicationResult.ServiceResponseError )
					{
						RemoveAxis(mCurrentRequest.Axis);

						if (bDisconnect && null != this.DisconnectNOP)
						{
							//	切断が検出されてたらイベント発行
							this.DisconnectNOP.BeginInvoke( this, new DisconnectAxisEventArgs(mCurrentRequest), null, null );
						}
					}

					if (!bDisconnect) mCurrentRequest.AutoResetEv.Set();	//切断補償NOPの時はここで要求結果を返さない
					mCurrentRequest = null;
				}
			}
			catch(ThreadAbortException)
			{
			}
			finally
			{
				// Signals the in-progress request and all queued ones with None, then closes the
				// connection, however the loop ended.
				if(mCurrentRequest != null)
				{
					mCurrentRequest.Result = CommunicationResult.None;
					mCurrentRequest.AutoResetEv.Set();
					mCurrentRequest = null;
				}

				mSendBuff.ReleaseAllRequests();

				mTcpClient.Close();
			}
		}

		/// <summary>
		/// Sends the services in order as separate exchanges, appending one reply per success to
		/// RecvService. It stops at the first non-success or cancellation, and a send exception
		/// becomes HardwareError.
		/// </summary>
		private void sendRequest()
		{
			mCurrentRequest.RecvService.Clear();

			foreach(string service in mCurrentRequest.SendService)
			{
				byte[] bytes = Packet.MakeCommand(mCurrentRequest.Axis, service.ToUpper());

				mCurrentRequest.LastSendCommand = Encoding.ASCII.GetString(bytes);

				try
				{
					sendCommand(bytes);

				}
				catch(Exception ex)
				{
					LogManager.WriteErrorLog(ex);
					mCurrentRequest.ErrorPacket = null;
					mCurrentRequest.Result = CommunicationResult.HardwareError;
				}

				if(mCurrentRequest.Result != CommunicationResult.Success || mCurrentRequest.Cancel)
				{
					break;
				}

				if(!mContinueThread)
				{
					mCurrentRequest.Result = CommunicationResult.DisconnectAxisError;
					break;
				}

				// 接続チェック時刻は1つのサービス送信終了ごとに記録する。
				mSendBuff.RefleshLastConnection(mCurrentRequest.Axis, DateTime.Now);
			}

			// When IsReturnCheck is false, a failure result is overwritten with Success; the
			// failure has still stopped the remaining services.
			if(!mCurrentRequest.IsReturnCheck)
			{
				if(mCurrentRequest.Result != CommunicationResult.Success)
				{
					mCurrentRequest.Result = CommunicationResult.Success;
				}
			}
		}

		/// <summary>
		/// Success and HardwareError end the loop, ServiceResponseError returns without retry, and
		/// other results such as FrameTimeout are retried. With NETWORK_RETRY_COUNT of 2 the
		/// command is written at most 3 times. Cancel reports Success without writing.
		/// </summary>
		private void sendCommand(byte[] commandBytes)
		{
			byte retryCount = 0;
			while(true)
			{
				mCurrentRequest.Result = CommunicationResult.None;
				if(mCurrentRequest.Cancel)
				{
					mCurrentRequest.Result = CommunicationResult.Success;
					return;
				}

				if(!mContinueThread)
				{
					mCurrentRequest.Result = CommunicationResult.DisconnectAxisError;
					return;
				}

				lock(mNetworkStream)
				{
					mNetworkStream.Write(commandBytes, 0, commandBytes.Length);
				}

				recvCommand();

				if(mCurrentRequest.Result == CommunicationResult.Success || mCurrentRequest.Result == CommunicationResult.HardwareError)
				{
					break;
				}
				if(mCurrentRequest.Result == CommunicationResult.ServiceResponseError)
				{
					return;
				}

				if(retryCount >= CommunicationSetting.NETWORK_RETRY_COUNT)
				{	//	規定回数リトライしても失敗したらエラー通知して終了
					return;
				}

				retryCount++;
			}
		}

		/// <summary>
		/// Reads up to 1024 bytes at a time until Packet.CheckRecvComplete gives a final result. On
		/// Success the service part of the packet is decoded as ASCII into RecvService; on any
		/// other final result the accumulated bytes, if any, become ErrorPacket.
		/// </summary>
		private void recvCommand()
		{
			int bufferSize = 1024;

            List<byte> recvByteList = new List<byte>();
			recvByteList.Capacity = bufferSize;

			byte[] readBuffer = new byte[bufferSize];
			do
			{
				if( mCurrentRequest.Cancel )
				{
					mCurrentRequest.Result = CommunicationResult.Success;
					return;
				}

				if( !mContinueThread )
				{
					mCurrentRequest.Result = CommunicationResult.DisconnectAxisError;
					return;
				}

				int rlength = 0;

				lock ( mNetworkStream )
				{
					rlength = mNetworkStream.Read( readBuffer, 0, readBuffer.Length );
				}

				// NetworkStream returns zero bytes when the peer has closed, which is reported as
				// FrameTimeout; a read timeout throws instead and reaches sendRequest as
				// HardwareError.
				if (rlength <= 0)
				{
					mCurrentRequest.Result = CommunicationResult.FrameTimeout;
					mCurrentRequest.ErrorPacket = null;
					return;
				}

				mCurrentRequest.ErrorPacket = null;
				// Reads accumulate in recvByteList until the packet check reports something other
				// than None.
				CommunicationResult result
					= Packet.CheckRecvComplete( readBuffer, (uint)rlength, recvByteList, mCurrentRequest.Axis );

				if (result != CommunicationResult.None)
				{
					if (result == CommunicationResult.Success)
					{
						mCurrentRequest.RecvService.Add(Encoding.ASCII.GetString(Packet.GetCommandServise(recvByteList.ToArray())));
						mCurrentRequest.Result = result;
					}
					else
					{
						mCurrentRequest.Result = result;
						if (0 < recvByteList.Count) mCurrentRequest.ErrorPacket = recvByteList.ToArray();
					}
					return;
				}
	
			}
			while (true);
		}

		/// <summary>
		/// Returns a single-NOP request for the first overdue axis in round-robin order, or null
		/// when the check returns 0.
		/// </summary>
		private RequestProcess getSustainNopReq()
		{
			RequestProcess request = null;

			byte axis = mSendBuff.GetConnectCheckOverTimeAxis_Network();
			if (axis > 0)
			{
				request = new RequestProcess(axis);
				request.SendService.Add(Service.MakeNopServiceString());
			}

			return request;
		}
		/// <summary>
		/// Calls getState asynchronously for one overdue axis and stamps its time, so that axis
		/// waits a full interval before the next call.
		/// </summary>
		private void SendGetAmpStatusRequest()
		{
			byte axis = mAmpStatusBuff.GetAmpStatusCheckOverTimeAxis_Network();
			if (axis > 0)
			{
				getState.BeginInvoke(axis, null, null);
				mAmpStatusBuff.RefleshLastAmpStatus(axis, DateTime.Now);
			}
		}
	}
}
