/*
 * A sorted map from keys to AxisManager objects that subscribes to each stored axis's events and
 * re-raises them as list-level events. Setting through the indexer or Add hooks the axis and
 * raises an Add notification. Remove, RemoveAt and Clear unhook before raising Remove or Clear. An
 * axis's own ProjectDataChanged comes out as a Change notification naming that axis. Keys are
 * ordered by reading them as hexadecimal bytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CalvaVik.SetupSystem;
using CalvaVik.SetupSystem.SS00031; 
using CalvaVik.SetupSystem.SS00051; 
using CalvaVik.SetupSystem.SS00081; 
using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS00090
{
	public  class AxisList : SortedList<string, AxisManager>
	{
		#region Event Handlers
		public event EventHandler<ProjectDataChangedEventArgs> ProjectDataChanged;
		public event DataFileChangedEventHandler AnyAxisDataFileChanged;
		#endregion
		#region Constructors
		public AxisList() : base (new ComparerAxis())
		{
		}
		#endregion
		#region Properties 
		
		/// <summary>
		/// These members hide the SortedList ones rather than override them, so calls made through
		/// a SortedList reference skip the event wiring.
		/// </summary>
		new public AxisManager this[string key]
		{
			get
			{
				return base[key];
			}
			set
			{
				// Unsubscribing before subscribing keeps one handler per axis when the same axis
				// is assigned again.
				value.ProjectDataChanged -= value_ProjectDataChanged;
				value.ProjectDataChanged += value_ProjectDataChanged;
				value.AxisDataFileChanged -= value_DataFileChanged;
				value.AxisDataFileChanged += value_DataFileChanged;
				// Replacing an existing key still raises Add, not Change; the old axis is detached.
				AxisManager old;
				// The identity check matters: if the same object is stored again, unhooking it
				// here would undo the subscription just added.
				if (base.TryGetValue(key, out old) && old != value)
				{
					old.ProjectDataChanged -= value_ProjectDataChanged;
					old.AxisDataFileChanged -= value_DataFileChanged;
				}
				base[key] = value;
				ProjectDataChangedEventArgs e = new ProjectDataChangedEventArgs(value,
					ProjectDataChangedEventArgs.DataChangedAction.Add);
				OnProjectDataChanged(e);
			}
		}
		public bool IsOnline
		{
			get
			{
				foreach (AxisManager item in this.Values)
				{
					// Returns at the first connected axis; an empty list is offline.
					if (item.IsConnected) return true;
				}
				return false;
			}
		}
		#endregion
		#region delegate
		public delegate bool AxisPredicate(AxisManager axis);
		#endregion
		#region EventMethods
		private void value_ProjectDataChanged(object sender, EventArgs e)
		{
			ProjectDataChangedEventArgs eOut = new ProjectDataChangedEventArgs((AxisManager)sender,
				ProjectDataChangedEventArgs.DataChangedAction.Change);
			OnProjectDataChanged(eOut);
		}
		private void value_DataFileChanged(object sender, DataFileChangedEventArgs e)
		{
			OnDataFileChanged(e);
		}
		#endregion
		#region Methods
		new public  void Add(string key, AxisManager value)
		{
			this[key] = value;
		}
		new public void Clear()
		{
			foreach (AxisManager item in this.Values)
			{
				item.ProjectDataChanged -= value_ProjectDataChanged;
				item.AxisDataFileChanged -= value_DataFileChanged;
			}
			base.Clear();
			// Clear carries a null axis.
			ProjectDataChangedEventArgs e = new ProjectDataChangedEventArgs(null,
				ProjectDataChangedEventArgs.DataChangedAction.Clear);
			OnProjectDataChanged(e);
		}
		new public void Remove(string key)
		{
			// Reading base[key] throws for a missing key before anything is unhooked or removed.
			ProjectDataChangedEventArgs e = new ProjectDataChangedEventArgs(base[key],
				ProjectDataChangedEventArgs.DataChangedAction.Remove);
			e.Axis.ProjectDataChanged -= value_ProjectDataChanged;
			e.Axis.AxisDataFileChanged -= value_DataFileChanged;
			base.Remove(key);
			OnProjectDataChanged(e);
		}
		new public void RemoveAt(int index)
		{
			// The index follows the hex-key order, so index 0 is the smallest key.
			ProjectDataChangedEventArgs e = new ProjectDataChangedEventArgs(Values[index],
				ProjectDataChangedEventArgs.DataChangedAction.Remove);
			e.Axis.ProjectDataChanged -= value_ProjectDataChanged;
			e.Axis.AxisDataFileChanged -= value_DataFileChanged;
			base.RemoveAt(index);
			OnProjectDataChanged(e);
		}
		public bool Exists(AxisPredicate pred)
		{
			foreach (AxisManager item in this.Values)
			{
				if (pred(item)) return true;
			}
			return false;
		}
		#endregion
		#region Event On
		protected void OnProjectDataChanged(ProjectDataChangedEventArgs e)
		{
			if (ProjectDataChanged != null)
			{
				ProjectDataChanged(this, e);
			}
		}
		protected void OnDataFileChanged(DataFileChangedEventArgs e)
		{
			if (AnyAxisDataFileChanged != null)
			{
				AnyAxisDataFileChanged(this, e);
			}
		}
		#endregion
	}
	class ComparerAxis : IComparer<string>
	{
		public int Compare(string x, string y)
		{
			// If x cannot be parsed, it sorts first even when y also fails. Text that is not hex,
			// or hex above FF such as "1F0", counts as unparsable.
			byte byteX = 0;
			byte byteY = 0;
			try
			{
				byteX = byte.Parse(x, System.Globalization.NumberStyles.HexNumber);
			}
			catch
			{
				return -1;
			}
			try
			{
				byteY = byte.Parse(y, System.Globalization.NumberStyles.HexNumber);
			}
			catch
			{
				return 1;
			}
			// The two bytes differ by at most 255, so the subtraction cannot overflow. For
			// example, "0A" against "02" gives 10 - 2 = 8, so "0A" sorts after "02".
			return byteX - byteY;
		}
	}
	/// <summary>
	/// Axis is null when Action is Clear.
	/// </summary>
	public class ProjectDataChangedEventArgs : EventArgs
	{
		//Private fields
		private AxisManager axisValue;
		private DataChangedAction actionValue;
		//Public properties
		public AxisManager Axis
		{
			get{return axisValue;}
		}
		public DataChangedAction Action
		{
			get{return actionValue;}
		}
		public enum DataChangedAction
		{
			Add,
			Remove,
			Change,
			Clear
		}
		//Constructors
		public ProjectDataChangedEventArgs(AxisManager target, DataChangedAction kbn )
		{
			axisValue = target;
			actionValue = kbn;
		}
	}
}
