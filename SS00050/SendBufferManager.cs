/*
 * Keeps one SendBuffer per registered axis and hands out queued requests round-robin across axes,
 * highest priority level first. arrAxisOrder fixes the rotation order and iBufferPositionIndex
 * points at the axis to try first; both change under objLockBuffer together with the axis table.
 * The same rotation picks the axis whose keep-alive interval has expired.
 */
using System;
using System.Collections;

namespace CalvaVik.SetupSystem.SS00050
{
	internal class SendBufferManager
	{
		private PriorityLevel[] enmsPriorityLevel;

		private Hashtable hashSendBuffer = new Hashtable();

		private ArrayList arrAxisOrder = new ArrayList();

		/// <summary>
		/// -1 while no axis is registered; otherwise an index into arrAxisOrder.
		/// </summary>
		private int iBufferPositionIndex = -1;

		private object objLockBuffer = new object();

		public SendBufferManager()
		{
			enmsPriorityLevel = (PriorityLevel[])Enum.GetValues( typeof( PriorityLevel ) );
		}

		internal void AddAxis(byte axis)
		{
			lock(objLockBuffer)
			{
				// The first added axis moves the position from -1 to 0; adding a duplicate axis
				// changes nothing else.
				if (iBufferPositionIndex < 0) iBufferPositionIndex++;

				if (hashSendBuffer.ContainsKey(axis))
				{
					return;
				}
				hashSendBuffer.Add(axis, new SendBuffer());
				arrAxisOrder.Add(axis);
			}
		}

		/// <summary>
		/// Signals every queued request of the axis with DisconnectAxisError, then keeps the
		/// rotation pointing at the same next axis. With order [1,2,3] and position 2, removing
		/// axis 1 gives [2,3] and position 1, which is still axis 3.
		/// </summary>
		internal void RemoveAxis(byte axis)
		{
			lock(objLockBuffer)
			{
				PriorityLevel[] levels = (PriorityLevel[])Enum.GetValues(typeof(PriorityLevel));
				foreach(PriorityLevel level in levels)
				{
					while(true)
					{
						RequestProcess request = GetRequestProcess(axis, level);
						if(request == null)
						{
							break;
						}
						request.Result = CommunicationResult.DisconnectAxisError;
						request.AutoResetEv.Set();
					}
				}
				hashSendBuffer.Remove(axis);

				int index = arrAxisOrder.IndexOf(axis);
				if ( 0 <= index && index < iBufferPositionIndex ) iBufferPositionIndex--;
				arrAxisOrder.Remove(axis);

				// An empty list resets the position to -1; otherwise a position past the end is
				// clamped to the last index.
				if ( arrAxisOrder.Count < 1 ) iBufferPositionIndex = -1;
				else if ( iBufferPositionIndex > arrAxisOrder.Count-1 ) iBufferPositionIndex = arrAxisOrder.Count-1;
			}
		}

		internal RequestProcess GetRequestProcess(byte axis, PriorityLevel p)
		{
			RequestProcess request = null;
			lock(objLockBuffer)
			{
				SendBuffer buffer = (SendBuffer)hashSendBuffer[axis];
				if(buffer == null)
				{
					return null;
				}
				request = buffer.GetRequestProcess(p);
			}
			return request;
		}

		internal ArrayList GetAxisBuffers()
		{
			ArrayList axisBuffers;
			lock(objLockBuffer)
			{
				axisBuffers = arrAxisOrder;
			}
			return axisBuffers;
		}

		internal bool ExistsBuffer(byte axis)
		{
			bool isExists;
			lock(objLockBuffer)
			{
				isExists = (hashSendBuffer[axis] != null);
			}
			return isExists;
		}

		internal void EntrySendRequest(RequestProcess req)
		{
			lock(objLockBuffer)
			{
				SendBuffer buffer = hashSendBuffer[req.Axis] as SendBuffer;
				if(buffer == null)
				{
					req.Result = CommunicationResult.DisconnectAxisError;
					req.AutoResetEv.Set();
					return;
				}
				buffer.EntryRequestProcess(req);
			}
		}

		internal void RefleshLastConnection(byte axis, DateTime dtLast)
		{
			SendBuffer buffer = hashSendBuffer[axis] as SendBuffer;
			if(buffer == null)
			{
				return;
			}
			buffer.LastSendTime = dtLast;
		}

		internal byte GetConnectCheckOverTimeAxis()
		{
			return this.GetConnectCheckOverTimeAxis(false);
		}
		internal byte GetConnectCheckOverTimeAxis_Network()
		{
			return this.GetConnectCheckOverTimeAxis(true);
		}

		/// <summary>
		/// Returns the first axis, starting at the rotation position, whose last send is older than
		/// the check time, or 0 when no axis is overdue or none exists.
		/// </summary>
		private byte GetConnectCheckOverTimeAxis(bool NetworkTime)
		{
			lock(objLockBuffer)
			{

				if (iBufferPositionIndex < 0) return 0;

				int checkMilliTime = 0;
				if( NetworkTime )
				{
					checkMilliTime = CommunicationSetting.NETWORK_CONNECTION_CHECK_TIME;
				}
				else
				{
					checkMilliTime = CommunicationSetting.CONNECTION_CHECK_TIME;
				}
				// Converts milliseconds to DateTime ticks at 10,000 per millisecond, so a 500 ms
				// check time becomes 5,000,000 ticks.
				checkMilliTime *= 10000;

				for(int i=0;i<arrAxisOrder.Count;i++)
				{
					int pos = iBufferPositionIndex + i;
					if( pos > arrAxisOrder.Count-1 ) pos -= arrAxisOrder.Count;

					SendBuffer buffer = (SendBuffer)hashSendBuffer[(byte)arrAxisOrder[pos]];
					DateTime dtLastConnection = buffer.LastSendTime;
					if(dtLastConnection.Ticks + checkMilliTime < DateTime.Now.Ticks)
					{
						return (byte)arrAxisOrder[pos];
					}
				}
				return 0;
			}
		}

		internal void ReleaseAllRequests()
		{
			// Signals every queued request with no result, so that callers blocked in WaitOne
			// return once the communication thread has stopped.
			RequestProcess request;
			while((request = GetNextRequest()) != null)
			{
				request.Result = CommunicationResult.None;
				request.AutoResetEv.Set();
			}
		}

		/// <summary>
		/// Tries each priority level in enum order, and within a level every axis from the rotation
		/// position onward; the position then moves past the axis served. With axes [1,2,3] and
		/// position 1, the order checked is 2, 3, 1, and a hit on axis 3 sets the position to 0.
		/// </summary>
		internal RequestProcess GetNextRequest()
		{
			lock(objLockBuffer)
			{
				if (iBufferPositionIndex < 0) return null;

				for (int i=0;i<enmsPriorityLevel.Length;i++)
				{
					PriorityLevel p = enmsPriorityLevel[i];

					for(int j=0;j<arrAxisOrder.Count;j++)
					{
						int pos = iBufferPositionIndex + j;
						if( pos > arrAxisOrder.Count-1 ) pos -= arrAxisOrder.Count;

						RequestProcess request = ((SendBuffer)hashSendBuffer[(byte)arrAxisOrder[pos]]).GetRequestProcess(p);
						if(request != null)
						{
							iBufferPositionIndex = pos + 1;
							if( iBufferPositionIndex >= arrAxisOrder.Count ) iBufferPositionIndex = 0;
							return request;
						}
					}
				}
				return null;
			}
		}
	}
}
