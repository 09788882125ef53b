/*
 * Wraps a ParameterMonitor so callers register parameters by their own key type and get parsed
 * values instead of hex text. On Add, a KeyConverter handler turns the key into a Param; keyBridge
 * keeps that mapping beside the inner monitor's Parameters list. On each inner Receive, the hex
 * string for every registered key is looked up and passed to ValueParser. The settings forward to
 * the inner monitor, whose initial values are kept for the designer's ShouldSerialize and Reset
 * methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS00100.Utils
{
	public partial class ParameterValueMonitor<TKey, TValue> : Component
	{
		/// <summary>
		/// As with any multicast delegate that returns a value, only the last handler's result is
		/// used.
		/// </summary>
		public event Func<TKey, ParameterMonitor.Param> KeyConverter;
		public event Func<TKey, string, TValue> ValueParser;
		public event EventHandler<ReceiveValueEventArgs> ReceiveValue;
		public event EventHandler<ParameterMonitor.ErrorEventArgs> Error;

		private int defaultInterval;
		private bool defaultBulk;
		private bool defaultOptimize;
		private PriorityLevel defaultPriority;

		/// <summary>
		/// Add, Remove and Clear change it under a lock on itself, while Receive reads it on the
		/// poll thread.
		/// </summary>
		private Dictionary<TKey, ParameterMonitor.Param> keyBridge;

		private IContainer components;
		private ParameterMonitor dParamMonitor;

		public ParameterValueMonitor()
		{
			InitializeComponent();
			initInstance();
		}

		public ParameterValueMonitor(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			initInstance();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("ParameterMonitor")]
		[Description("対象軸番号を設定・取得する。")]
		[Browsable(false)]
		public byte AxisNo
		{
			get { return dParamMonitor.AxisNo; }
			set { dParamMonitor.AxisNo = value; }
		}

		[Category("ParameterMonitor")]
		[Description("パラメータの読み出し間隔をms単位で設定・取得する。")]
		public int Interval
		{
			get { return dParamMonitor.Interval; }
			set { dParamMonitor.Interval = value; }
		}

		[Category("ParameterMonitor")]
		[Description("コマンドを一括でリクエストするか否かを設定・取得する。")]
		public bool Bulk
		{
			get { return dParamMonitor.Bulk; }
			set { dParamMonitor.Bulk = value; }
		}

		[Category("ParameterMonitor")]
		[Description("読み出しコマンドの最適化を行うか否かを設定・取得する。")]
		public bool Optimize
		{
			get { return dParamMonitor.Optimize; }
			set { dParamMonitor.Optimize = value; }
		}

		[Category("ParameterMonitor")]
		[Description("読み出しコマンドの優先度を設定・取得する。")]
		public PriorityLevel Priority
		{
			get { return dParamMonitor.Priority; }
			set { dParamMonitor.Priority = value; }
		}

		/// <summary>
		/// Throws if no KeyConverter is attached or if it returns null. If the key is already
		/// present, Dictionary.Add throws before the Param reaches the inner list.
		/// </summary>
		public void Add(TKey key)
		{
			if (this.KeyConverter == null)
				throw new InvalidOperationException("Key converter has not been handle.");
			ParameterMonitor.Param param = KeyConverter(key);
			if (null == param)
				throw new InvalidOperationException("Key converter is incorrect.");

			lock (this.keyBridge)
			{
				this.keyBridge.Add(key, param);
				this.dParamMonitor.Parameters.Add(param);
			}
		}

		public void Remove(TKey key)
		{
			lock (this.keyBridge)
			{
				ParameterMonitor.Param param = this.keyBridge.GetValue(key);
				if (null != param)
					dParamMonitor.Parameters.Remove(param);
				this.keyBridge.Remove(key);
			}
		}

		public void Clear()
		{
			lock (this.keyBridge)
			{
				dParamMonitor.Parameters.Clear();
				this.keyBridge.Clear();
			}
		}

		public void Start()
		{
			dParamMonitor.Start();
		}

		public void Stop()
		{
			dParamMonitor.Stop();
		}

		#region 初期化
		private void initInstance()
		{
			// Takes the inner monitor's starting values as defaults; this needs dParamMonitor,
			// which InitializeComponent has already created.
			this.defaultInterval = dParamMonitor.Interval;
			this.defaultBulk = dParamMonitor.Bulk;
			this.defaultOptimize = dParamMonitor.Optimize;
			this.defaultPriority = dParamMonitor.Priority;

			this.keyBridge = new Dictionary<TKey, ParameterMonitor.Param>();

			dParamMonitor.Receive += dParamMonitor_Receive;
			dParamMonitor.Error += dParamMonitor_Error;
		}
		#endregion
		#region イベント
		private void dParamMonitor_Receive(object sender, ParameterMonitor.ReceiveEventArgs e)
		{
			// With no ReceiveValue handler, the cycle's data is dropped without parsing.
			if (null == this.ReceiveValue)
				return;

			if (this.ValueParser == null)
				throw new InvalidOperationException("Value parser has not been handle.");

			KeyValuePair<TKey, ParameterMonitor.Param>[] entries;
			lock (this.keyBridge)
				entries = this.keyBridge.ToArray();
			Dictionary<TKey, ParamValue> valueParsedReceiveData = entries.ToDictionary(
				entry => entry.Key,
				entry =>
				{
					// Every registered Param must appear in ReadData. A key added after Start is
					// not polled until the next Start, so its lookup here throws
					// KeyNotFoundException.
					string hexValue = e.ReadData[entry.Value];
					TValue tValue = this.ValueParser(entry.Key, hexValue);
					return new ParamValue(hexValue, tValue);
				});
			var data = new ReceiveValueEventArgs(valueParsedReceiveData);
			this.ReceiveValue(this, data);
		}

		private void dParamMonitor_Error(object sender, ParameterMonitor.ErrorEventArgs e)
		{
			if (this.Error != null)
				this.Error(this, e);
		}

		private bool ShouldSerializeInterval()
		{
			// The designer writes Interval only when it differs from the captured default; the
			// other ShouldSerialize and Reset methods follow the same pattern.
			return !object.Equals(dParamMonitor.Interval, defaultInterval);
		}

		private bool ShouldSerializeBulk()
		{
			return !object.Equals(dParamMonitor.Bulk, defaultBulk);
		}

		private bool ShouldSerializeOptimize()
		{
			return !object.Equals(dParamMonitor.Optimize, defaultOptimize);
		}

		private bool ShouldSerializePriority()
		{
			return !object.Equals(dParamMonitor.Priority, defaultPriority);
		}

		private void ResetInterval()
		{
			dParamMonitor.Interval = defaultInterval;
		}

		private void ResetBulk()
		{
			dParamMonitor.Bulk = defaultBulk;
		}

		private void ResetOptimize()
		{
			dParamMonitor.Optimize = defaultOptimize;
		}

		private void ResetPriority()
		{
			dParamMonitor.Priority = defaultPriority;
		}
		#endregion

		#region メソッド
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.dParamMonitor = new ParameterMonitor(this.components);
		}
		#endregion
	}

}
