/*
 * Static IPv4 helpers. They list the addresses of interfaces that are up, test whether a string
 * matches one of them, and convert dotted addresses to and from a uint with the first octet most
 * significant. They also derive the network (lowest) and broadcast (highest) address of a local
 * address from its interface mask. The mask and range helpers only give results for addresses
 * assigned to a local interface; otherwise they return null or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace CalvaVik.SetupSystem.SS00001 {
	/// <summary>
	/// ネットワークに関する便利メソッドの提供
	/// </summary>
	public static class NetworkUtil {
        public const ushort AUTOSEARCH_STARTPORT_DEFAULT = 60000; //!< 調整のポート開始番号
        public const ushort AUTOSEARCH_ENDPORT_DEFAULT = 60015; //!< 調整のポート終了番号

        public const ushort NETWORK_PORT_MIN = 0; //!< ポート番号指定の最小
        public const ushort NETWORK_PORT_MAX = 65535;//!< ポート番号指定の最大
        public const ushort NETWORK_PORT_INIT = 60000; //!< ポート番号指定の初期値

		/// <summary>
		/// 自身のIPアドレスを取得する
		/// </summary>
		/// <returns>IPアドレスのリスト</returns>
		public static List<IPAddress> getLocalIpAddressList() {
			// Keeps only interfaces whose status is Up, and only IPv4 (InterNetwork) addresses.
			var resultList = new List<IPAddress>();
			var nics = NetworkInterface.GetAllNetworkInterfaces();
			foreach (var nic in nics) {
				if (nic.OperationalStatus != OperationalStatus.Up) { continue; }
				var ipProps = nic.GetIPProperties();
				if (ipProps == null) { continue; }
				foreach (var unicastAddr in ipProps.UnicastAddresses) {
					if (unicastAddr.Address.AddressFamily != AddressFamily.InterNetwork) { continue; }
					resultList.Add(unicastAddr.Address);
				}
			}
			return resultList;
		}

		/// <summary>
		/// 指定アドレスがMyPcに属するかを判別する
		/// </summary>
		/// <param name="addr">アドレス</param>
		/// <returns>MyPc属性ならば真</returns>
		public static bool isMyPcAddress(string addr) {
			var myAddrList = NetworkUtil.getLocalIpAddressList();
			foreach (var myaddr in myAddrList) {
				if (myaddr.ToString() == addr) { return true; }
			}
			return false;
		}

		/// <summary>
		/// 文字列で指定したIPv4アドレスを32bitの数値に変換する
		/// </summary>
		/// <param name="addrstr">ipアドレス。例)"192.168.1.8"</param>
		/// <returns>0 の場合には IPアドレスの解釈に失敗</returns>
		public static uint cnvIPv4AddressToUInt32(string addrstr) {
			IPAddress addr = null;
			try {
				addr = IPAddress.Parse(addrstr);
			} catch {
				return 0; //!< 解釈
			}
			return cnvIPv4AddressToUInt32(addr);
		}

		/// <summary>
		/// IPAddressで指定したIPv4アドレスを32bitの数値に変換する
		/// </summary>
		/// <param name="addr">IPアドレス。</param>
		public static uint cnvIPv4AddressToUInt32(IPAddress addr) {
			byte[] _bytes = addr.GetAddressBytes();
			Array.Reverse(_bytes);
			return BitConverter.ToUInt32(_bytes, 0);
		}

		/// <summary>
		/// 32bit整数のIPv4アドレスを文字列表現に変換する
		/// </summary>
		/// <param name="addrval">32bitの整数形式のIPアドレス</param>
		/// <returns>変換結果</returns>
		public static string cnvUInt32ToIPv4Address(uint addrval) {
			byte[] bytes = BitConverter.GetBytes(addrval);
			Array.Reverse(bytes);
			return (new IPAddress(bytes)).ToString();
		}

		/// <summary>
		/// ホスト部の0番のアドレスを取得する。
		/// </summary>
		public static string getMinHostAddr(string addr) {
			var result = string.Empty;
			try {
				var ipval = IPAddress.Parse(addr);
				var mask = getIpv4Mask(addr);
				if (mask != null) {
					var ipUint32 = NetworkUtil.cnvIPv4AddressToUInt32(ipval);
					var maskUint32 = cnvIPv4AddressToUInt32(mask);
					var uint32 = ipUint32 & maskUint32;

					result = NetworkUtil.cnvUInt32ToIPv4Address(uint32);
				}
			} catch {
			}
			return result;
		}

		/// <summary>
		/// ホスト部の最大のアドレスを取得する。
		/// </summary>
		public static string getMaxHostAddr(string addr) {
			var result = string.Empty;
			try {
				var ipval = IPAddress.Parse(addr);
				var mask = getIpv4Mask(addr);

				if (mask != null) {
					var ipUint32 = NetworkUtil.cnvIPv4AddressToUInt32(ipval);
					var maskUint32 = cnvIPv4AddressToUInt32(mask);

					var uint32 = (ipUint32 & maskUint32) | ((uint.MaxValue) & ~maskUint32);
					result = NetworkUtil.cnvUInt32ToIPv4Address(uint32);
				}
			} catch {
			}
			return result;
		}

		/// <summary>
		/// ネットワークインターフェイスから指定したアドレスに一致するサブネットを返す。
		/// </summary>
		public static IPAddress getIpv4Mask(string addr) {
			try {
				var ipval = IPAddress.Parse(addr);

				// Unlike getLocalIpAddressList, this checks every interface whatever its status.
				// The first matching address supplies the mask, and no match or a parse failure
				// gives null.
				var nics = NetworkInterface.GetAllNetworkInterfaces();
				foreach (var nic in nics) {
					var ipProps = nic.GetIPProperties();

					if (ipProps != null) {
						foreach (var ucastIpAddr in ipProps.UnicastAddresses) {
							if (ipval.Equals(ucastIpAddr.Address)) {
								return ucastIpAddr.IPv4Mask;
							}
						}
					}
				}
			} catch {
			}
			return null;
		}
	}
}
