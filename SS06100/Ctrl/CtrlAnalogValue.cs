/*
 * Shows one analog trace channel: a colour swatch, a channel number, the parameter name, a unit
 * and two measured values in decimal/hex labels. Changed_Parameter reads the channel's
 * ChannelSelect row and, through tblExt400, the parameter's data type, decimal places, unit and
 * radix, and applies them to both value labels. Values arrive through ITraceMeasure.Value1/Value2
 * and are always cached in objVal1/objVal2. They are drawn only while the control and that value
 * slot are enabled, and OnEnabledChanged redraws or clears them when Enabled flips.
 * TBLExt400AddressList_ChannelSelPrm must be set before Changed_Parameter when the channel uses a
 * parameter code other than "FF".
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS06000;
using DataType = CalvaVik.SetupSystem.SS00020.DataType;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06100.Ctrl
{
	[ToolboxItem(false)]
	internal partial class CtrlAnalogValue : UserControl, ITraceMeasure
	{
		//============================================================
		//------------------------------------------------------------
		internal CtrlAnalogValue(
			DSTraceInfo.ChannelSelectDataTable tblChannelSelect)
		{
			InitializeComponent();
			// Kept for later lookups of this channel's select row in Changed_Parameter.
			tblCHSel = tblChannelSelect;
		}

		//============================================================
		//------------------------------------------------------------
		internal DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable TBLExt400AddressList_ChannelSelPrm
		{
			set
			{
				// Replaces the lookup table only when it is a different instance or none is held
				// yet.
				if (tblExt400 == null
					|| !tblExt400.Equals(value))
				{
					tblExt400 = value;
				}
			}
		}

		//============================================================
		//------------------------------------------------------------
		bool isChannelVisible = true;
		internal bool IsChannelVisible
		{
			set
			{
				isChannelVisible = value;
				// Enabled follows this flag only while the other visibility flag is true, so with
				// both flags starting true Enabled ends up false if either is false.
				if (!isActiveVisible)
				{
					return;
				}
				this.Enabled = isChannelVisible;
			}
		}

		//============================================================
		//------------------------------------------------------------
		bool isActiveVisible = true;
		internal bool IsActiveVisible
		{
			set
			{
				isActiveVisible = value;
				if (!isChannelVisible)
				{
					return;
				}
				this.Enabled = isActiveVisible;
			}
		}

		//============================================================
		//------------------------------------------------------------
		bool isValue1Enabled = true;
		internal bool IsValue1Enabled
		{
			set
			{
				isValue1Enabled = value;
				// While the whole control is disabled the flag is only stored; OnEnabledChanged
				// applies it once the control is enabled again.
				if (!Enabled)
				{
					return;
				}
				lblValue01.Enabled = isValue1Enabled;
				dhlValue01.Enabled = isValue1Enabled;

				// A disabled slot shows empty text, which also makes Value1 read back as null.
				if (!isValue1Enabled)
				{
					dhlValue01.Text = string.Empty;
					return;
				}

				if (objVal1 == null)
				{
					dhlValue01.Text = string.Empty;
					return;
				}
				// Shows the cached value, so a value set while the slot was off reappears when it
				// is switched back on.
				dhlValue01.Value = (decimal)objVal1;
			}
		}

		//============================================================
		//------------------------------------------------------------
		bool isValue2Enabled = true;
		internal bool IsValue2Enabled
		{
			set
			{
				isValue2Enabled = value;
				// Same rule as IsValue1Enabled, applied to the second value slot.
				if (!Enabled)
				{
					return;
				}
				lblValue02.Enabled = isValue2Enabled;
				dhlValue02.Enabled = isValue2Enabled;

				if (!isValue2Enabled)
				{
					dhlValue02.Text = string.Empty;
					return;
				}

				if (objVal2 == null)
				{
					dhlValue02.Text = string.Empty;
					return;
				}
				dhlValue02.Value = (decimal)objVal2;
			}
		}

		//============================================================
		//------------------------------------------------------------
		Channel ITraceMeasure.CH
		{
			get
			{
				return channel;
			}
			set
			{
				channel = value;
				// lblChannel.Text is used as a format string, and the zero-based channel number is
				// shown one-based, e.g. channel 0 shows as 1.
				lblChannel.Text = string.Format(lblChannel.Text, ((int)value) + 1);
			}
		}

		//============================================================
		//------------------------------------------------------------
		object ITraceMeasure.Value1
		{
			get
			{
				// Empty display text means no value is shown (control or slot disabled, or a null
				// value), so null is returned even if a value is cached.
				if (dhlValue01.Text.Length == 0)
				{
					return null;
				}
				return (decimal)objVal1;
			}
			set
			{
				// Cached before the enabled checks so the value can be drawn later when the
				// control or slot becomes enabled.
				objVal1 = value;
				if (!Enabled)
				{
					return;
				}
				if (!isValue1Enabled)
				{
					return;
				}
				if (objVal1 == null)
				{
					dhlValue01.Text = string.Empty;
					return;
				}
				dhlValue01.Value = (decimal)objVal1;
			}
		}

		//============================================================
		//------------------------------------------------------------
		object ITraceMeasure.Value2
		{
			get
			{
				if (dhlValue02.Text.Length == 0)
				{
					return null;
				}
				return (decimal)objVal2;
			}
			set
			{
				// Same caching and display rules as Value1, for the second slot.
				objVal2 = value;
				if (!Enabled)
				{
					return;
				}
				if (!isValue2Enabled)
				{
					return;
				}
				if (objVal2 == null)
				{
					dhlValue02.Text = string.Empty;
					return;
				}
				dhlValue02.Value = (decimal)objVal2;
			}
		}

		//============================================================
		//------------------------------------------------------------
		public ExtDecimalHexaLabel.DecimalHexaType Value1DisplayType
		{
			get
			{
				return dhlValue01.DisplayType;
			}
		}

		//============================================================
		//------------------------------------------------------------
		public ExtDecimalHexaLabel.DecimalHexaType Value2DisplayType
		{
			get
			{
				return dhlValue02.DisplayType;
			}
		}

		//============================================================
		//------------------------------------------------------------
		internal void Changed_Parameter()
		{
			// The swatch colour comes from the application settings, indexed by the channel
			// number.
			lblColor.BackColor = ApplicationSettingsManager.Instance.AnalogColors[(int)channel];

			DSTraceInfo.ChannelSelectRow rowChSel = tblCHSel.SelectChannelSelectRow(channel);
			// With no select row or no parameter code, the displays are cleared and the control is
			// disabled.
			if (rowChSel == null
				|| rowChSel.IsValueNull())
			{
				Init_Contorl();
				Enabled = false;
				return;
			}

			string unit = string.Empty;
			DataType type;
			int underLen = 0;
			// A code other than "FF" names a parameter, so type, decimals and unit come from the
			// lookup table row found by that code parsed as a hex byte.
			if (!rowChSel.Value.Equals("FF"))
			{
				DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow row = SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(
					tblExt400, Convert.ToByte(rowChSel.Value, 16));

				bool isSigned = false;
				// Codes 01, 03, 80 and 81 mark signed data; every other code is unsigned.
				if ((row.DataTypeCode.Equals("01"))
					|| (row.DataTypeCode.Equals("03"))
					|| (row.DataTypeCode.Equals("80"))
					|| (row.DataTypeCode.Equals("81")))
				{
					isSigned = true;
				}

				underLen = row.PointUnderLen;
				// Byte length picks the width, e.g. code "01" with DataLen 2 gives Short; any
				// length other than 1, 2 or 4 falls to the 64-bit types.
				switch (row.DataLen)
				{
					case 1:
						type = isSigned ? DataType.SByte : DataType.Byte;
						break;
					case 2:
						type = isSigned ? DataType.Short : DataType.UShort;
						break;
					case 4:
						type = isSigned ? DataType.Int : DataType.UInt;
						break;
					default:
						type = isSigned ? DataType.Long : DataType.ULong;
						break;
				}

				unit = row.Unit;

				// Radix is chosen apart from sign: codes 01, 02, 80 and 81 show decimal and all
				// others hex, so code "03" is signed yet shown in hex.
				if ((row.DataTypeCode.Equals("02"))
					|| (row.DataTypeCode.Equals("01"))
					|| (row.DataTypeCode.Equals("80"))
					|| (row.DataTypeCode.Equals("81")))
				{
					dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
					dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
				}
				else
				{
					dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
					dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
				}
			}
			else
			{
				underLen = rowChSel.PointUnderLen;
				// With code "FF" the row's own DataType byte (hex text) picks the type; 0x08 maps
				// to UInt and any unlisted code to ULong, and no unit is shown.
				switch (Convert.ToByte(rowChSel.DataType, 16))
				{
					case 0x00:
						type = DataType.SByte;
						break;
					case 0x01:
						type = DataType.Byte;
						break;
					case 0x02:
						type = DataType.Short;
						break;
					case 0x03:
						type = DataType.UShort;
						break;
					case 0x04:
						type = DataType.Int;
						break;
					case 0x05:
						type = DataType.UInt;
						break;
					case 0x06:
						type = DataType.Long;
						break;
					case 0x08:
						type = DataType.UInt;
						break;
					default:
						type = DataType.ULong;
						break;
				}
				unit = string.Empty;
				// Codes 0x06 and above are shown in hex, e.g. 0x05 gives UInt in decimal while
				// 0x08 gives UInt in hex.
				if (Convert.ToByte(rowChSel.DataType, 16) >= 0x06)
				{
					dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
					dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
				}
				else
				{
					dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
					dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
				}
			}
			// Both value slots always share the same data type and decimal places.
			dhlValue01.DataType = type;
			dhlValue01.UnderLen = underLen;
			dhlValue02.DataType = type;
			dhlValue02.UnderLen = underLen;
			txtParameter.Text = rowChSel.NM_Value;
			lblUnit.Text = unit;
		}
		//------------------------------------------------------------
		void Init_Contorl()
		{
			// Clears only the text fields; swatch colour and channel label keep their values.
			txtParameter.Text = string.Empty;
			lblUnit.Text = string.Empty;
			dhlValue01.Text = string.Empty;
			dhlValue02.Text = string.Empty;
		}

		//============================================================
		//------------------------------------------------------------
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Disabling clears both displays, but the cached values stay for when the control is
			// enabled again.
			if (!Enabled)
			{
				dhlValue01.Text = string.Empty;
				dhlValue02.Text = string.Empty;
				return;
			}

			// Re-running the setters re-applies each slot's enabled state and redraws its cached
			// value.
			IsValue1Enabled = isValue1Enabled;
			IsValue2Enabled = isValue2Enabled;
		}

		//#############################################################
		//*************************************************************
		#region member variable

		Channel channel;
		/// <summary>
		/// Last values passed in through ITraceMeasure, kept even while not displayed.
		/// </summary>
		object objVal1;
		object objVal2;

		DSTraceInfo.ChannelSelectDataTable tblCHSel;
		DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tblExt400;

		#endregion
	}
}
