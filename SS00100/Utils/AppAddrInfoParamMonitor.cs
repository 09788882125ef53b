/*
 * Adapts the generic value monitor to ApplicationAddressInfoManager.AppAddrInfo keys with decimal
 * values. Each key becomes a read request from its Address and DataLen, and each received hex
 * string is converted by AxisUtils.ParseParameterHexValue, which gets the key itself.
 */
using System.ComponentModel;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS00100.Utils
{
	public class AppAddrInfoParamMonitor : ParameterValueMonitor<ApplicationAddressInfoManager.AppAddrInfo, decimal>
	{
		private IContainer components;

		public AppAddrInfoParamMonitor()
		{
			InitializeComponent();
			initInstance();
		}

		public AppAddrInfoParamMonitor(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			initInstance();
		}

		#region 初期化

		/// <summary>
		/// Both handlers are attached right after InitializeComponent in each constructor, because
		/// the base Add throws when no KeyConverter handler is attached.
		/// </summary>
		private void initInstance()
		{
			// 拡張ハンドラの登録
			this.KeyConverter += addrInfo =>
				new ParameterMonitor.Param(addrInfo.Address, addrInfo.DataLen);

			this.ValueParser += (addrInfo, hexValue) =>
				AxisUtils.ParseParameterHexValue(hexValue, addrInfo);
		}
		#endregion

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
		}
	}
}
