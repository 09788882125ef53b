/*
 * Adapts the generic value monitor to TBL_500_SetupApplicationAddressRow keys with decimal values.
 * Each row becomes a read request from its Address and DataLen, and each received hex string is
 * converted by AxisUtils.ParseParameterHexValue, which gets the row itself.
 */
using System.ComponentModel;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS00100.Utils
{
	public class AppAddrRowParamMonitor : ParameterValueMonitor<DSAmpInfo.TBL_500_SetupApplicationAddressRow, decimal>
	{
		private IContainer components;

		public AppAddrRowParamMonitor()
		{
			InitializeComponent();
			initInstance();
		}

		public AppAddrRowParamMonitor(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			initInstance();
		}

		#region 初期化

		/// <summary>
		/// DataLen is parsed with byte.Parse, so text that is not a number from 0 to 255 throws,
		/// and that makes the base Add throw for the row.
		/// </summary>
		private void initInstance()
		{
			// 拡張ハンドラの登録
			this.KeyConverter += addrInfo =>
				new ParameterMonitor.Param(addrInfo.Address, byte.Parse(addrInfo.DataLen));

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
