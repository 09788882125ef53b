/*
 * Holds one axis's request queues, a first-in-first-out queue for each of the three PriorityLevel
 * values, plus the time of the axis's last send used by the keep-alive check.
 */
using System;
using System.Collections;

namespace CalvaVik.SetupSystem.SS00050
{
	internal class SendBuffer
	{
		/// <summary>
		/// Starts at DateTime.MaxValue so a new axis never counts as overdue until its first send
		/// is recorded.
		/// </summary>
		private DateTime dtLastSendTime = DateTime.MaxValue;

		private ArrayList arrPriorityBuffer = new ArrayList();

		private ArrayList arrUsuallyBuffer = new ArrayList();

		private ArrayList arrNonPriorityBuffer = new ArrayList();

		internal DateTime LastSendTime
		{
			set
			{
				dtLastSendTime = value;
			}
			get
			{
				return dtLastSendTime;
			}
		}
		internal void EntryRequestProcess(RequestProcess request)
		{
			if(request == null)
			{
				throw new ArgumentNullException();
			}
			GetBuffer(request.PriorityLevel).Add(request);
		}

		/// <summary>
		/// Removes and returns the oldest request at that level, or null when the queue is empty or
		/// the level is not one of the three.
		/// </summary>
		internal RequestProcess GetRequestProcess(PriorityLevel level)
		{
			RequestProcess request = null;

			ArrayList buffer = GetBuffer(level);
			if(buffer != null && buffer.Count > 0)
			{
				request = buffer[0] as RequestProcess;
				buffer.RemoveAt(0);
			}
			return request;
		}

		private ArrayList GetBuffer(PriorityLevel level)
		{
			switch(level)
			{
				case PriorityLevel.Priority:
					return arrPriorityBuffer;

				case PriorityLevel.Usually:
					return arrUsuallyBuffer;

				case PriorityLevel.NonPriority:
					return arrNonPriorityBuffer;

				default:
					return null;
			}
		}
	}
}
