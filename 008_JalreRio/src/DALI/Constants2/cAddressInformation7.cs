/*
 * Describes a device address as a nullable address type plus a nullable value. It renders the
 * address as long or short text and turns it into one address byte through GetAddressData and the
 * static byte helpers. The copy constructor and ReplaceIfNeeded merge partial information, and
 * ReplaceIfNeeded only fills gaps. GetDataAddressInformation and GetAddressInformationFromElement
 * store and read the two fields in a cTimeElement under the same two key strings, so those keys
 * must stay identical in both methods.
 */
using JalreRio.TimeElement;
using SupportLibrary.Numbers;
using System;
using System.Collections.Generic;

namespace JalreRio.DALI.Constants2
{
	public class cAddressInformation7
	{
		/// <summary>
		/// Either field may be null. A VALUE or short-address type without a value renders as
		/// invalid and yields no address byte.
		/// </summary>
		public eDevice105AddressType? m_device_address_type;
		public int? m_device_address_value;

		#region constructors

		/// <summary>
		/// Leaves both fields null so that GetAddressInformationFromElement can set only the parts
		/// it finds.
		/// </summary>
		internal cAddressInformation7()
		{
		}

		public cAddressInformation7(eDevice105AddressType? device_address_type, int? device_address_value)
		{
			this.m_device_address_type = device_address_type;
			this.m_device_address_value = device_address_value;
		}

		public cAddressInformation7(cAddressInformation7 ai)
		{
			if (ai != null)
			{
				this.m_device_address_type = ai.m_device_address_type;
				this.m_device_address_value = ai.m_device_address_value;
			}
			else
			{
				// A null source becomes a control-gear broadcast with no value, not an empty
				// address.
				this.m_device_address_type = eDevice105AddressType.BROADCAST__CONTROL_GEAR;
				this.m_device_address_value = null;
			}
		}

		#endregion // constructors

		public override string ToString()
		{
			// The default text stays when the type is missing, when a VALUE has no value, or when
			// a short address is outside 0..63.
			String ret = "Invalid address";

			if (this.m_device_address_type.HasValue)
			{
				if (this.m_device_address_type == eDevice105AddressType.VALUE)
				{
					if (this.m_device_address_value.HasValue)
					{
						// Only the low 8 bits are compared and shown. For example, 0x1CB masks to
						// 0xCB and prints "broadcast", while 0x12A prints "address byte = 0x2A".
						if (((this.m_device_address_value.Value & 255) == 0xCB)
							|| ((this.m_device_address_value.Value & 255) == 0xBD))
						{
							ret = "broadcast";
						}
						else
						{
							ret = "address byte = 0x" + (this.m_device_address_value.Value & 255).ToString("X2");
						}
					}
				}
				else if (this.m_device_address_type == eDevice105AddressType.BROADCAST__CONTROL_GEAR)
				{
					ret = "broadcast (control gear)";
				}
				else if (this.m_device_address_type == eDevice105AddressType.BROADCAST_UNADDRESSED__CONTROL_GEAR)
				{
					ret = "broadcast unaddressed (control gear)";
				}
				else if (this.m_device_address_type == eDevice105AddressType.SHORT_ADDRESS__CONTROL_GEAR)
				{
					// Short addresses must lie in 0..63; a value of 64 or a negative value leaves
					// the "Invalid address" text.
					if (this.m_device_address_value.HasValue
						&& (this.m_device_address_value >= 0) && (this.m_device_address_value < 64))
					{
						ret = "short address (" + this.m_device_address_value.Value + " / control gear)";
					}
				}
				else if (this.m_device_address_type == eDevice105AddressType.BROADCAST__CONTROL_DEVICE)
				{
					ret = "broadcast (control device)";
				}
				else if (this.m_device_address_type == eDevice105AddressType.BROADCAST_UNADDRESSED__CONTROL_DEVICE)
				{
					ret = "broadcast unaddressed (control device)";
				}
				else if (this.m_device_address_type == eDevice105AddressType.SHORT_ADDRESS__CONTROL_DEVICE)
				{
					if (this.m_device_address_value.HasValue
						&& (this.m_device_address_value >= 0) && (this.m_device_address_value < 64))
					{
						ret = "short address (" + this.m_device_address_value.Value + " / control device)";
					}
				}
			}

			return (ret);
		}

		/// <summary>
		/// Follows the same branches and validity rules as ToString, with abbreviated text.
		/// </summary>
		public string ToStringShort()
		{
			String ret = "invalid";

			if (this.m_device_address_type.HasValue)
			{
				if (this.m_device_address_type == eDevice105AddressType.VALUE)
				{
					if (this.m_device_address_value.HasValue)
					{
						if (((this.m_device_address_value.Value & 255) == 0xCB)
							|| ((this.m_device_address_value.Value & 255) == 0xBD))
						{
							ret = "B";
						}
						else
						{
							ret = "A byte = 0x" + (this.m_device_address_value.Value & 255).ToString("X2");
						}
					}
				}
				else if (this.m_device_address_type == eDevice105AddressType.BROADCAST__CONTROL_GEAR)
				{
					ret = "B (cg)";
				}
				else if (this.m_device_address_type == eDevice105AddressType.BROADCAST_UNADDRESSED__CONTROL_GEAR)
				{
					ret = "BU (cg)";
				}
				else if (this.m_device_address_type == eDevice105AddressType.SHORT_ADDRESS__CONTROL_GEAR)
				{
					if (this.m_device_address_value.HasValue
						&& (this.m_device_address_value >= 0) && (this.m_device_address_value < 64))
					{
						ret = "SA (" + this.m_device_address_value.Value + "/ cg)";
					}
				}
				else if (this.m_device_address_type == eDevice105AddressType.BROADCAST__CONTROL_DEVICE)
				{
					ret = "B (cd)";
				}
				else if (this.m_device_address_type == eDevice105AddressType.BROADCAST_UNADDRESSED__CONTROL_DEVICE)
				{
					ret = "BU (cd)";
				}
				else if (this.m_device_address_type == eDevice105AddressType.SHORT_ADDRESS__CONTROL_DEVICE)
				{
					if (this.m_device_address_value.HasValue
						&& (this.m_device_address_value >= 0) && (this.m_device_address_value < 64))
					{
						ret = "SA (" + this.m_device_address_value.Value + " / cd)";
					}
				}
			}

			return (ret);
		}

		#region static

		/// <summary>
		/// Returns null for a null argument, a missing type, a VALUE without a value, or a short
		/// address outside 0..63. Otherwise the byte comes from the helpers below.
		/// </summary>
		internal static byte? GetAddressData(JalreRio.DALI.Constants2.cAddressInformation7 ai)
		{
			byte? ret = null;

			if ((ai != null) && (ai.m_device_address_type.HasValue))
			{
				if (ai.m_device_address_type == eDevice105AddressType.VALUE)
				{
					if (ai.m_device_address_value.HasValue)
					{
						// For a VALUE type, the byte is the low 8 bits: 300 & 255 gives 44 (0x2C).
						ret = (byte)(ai.m_device_address_value.Value & 255);
					}
				}
				else if (ai.m_device_address_type == eDevice105AddressType.BROADCAST__CONTROL_GEAR)
				{
					ret = GetBroadcast(false);
				}
				else if (ai.m_device_address_type == eDevice105AddressType.BROADCAST_UNADDRESSED__CONTROL_GEAR)
				{
					ret = GetBroadcastUnaddressed(false);
				}
				else if (ai.m_device_address_type == eDevice105AddressType.SHORT_ADDRESS__CONTROL_GEAR)
				{
					if (ai.m_device_address_value.HasValue
						&& (ai.m_device_address_value >= 0) && (ai.m_device_address_value < 64))
					{
						ret = GetShortAddress(ai.m_device_address_value.Value, false);
					}
				}
				else if (ai.m_device_address_type == eDevice105AddressType.BROADCAST__CONTROL_DEVICE)
				{
					ret = GetBroadcast(true);
				}
				else if (ai.m_device_address_type == eDevice105AddressType.BROADCAST_UNADDRESSED__CONTROL_DEVICE)
				{
					ret = GetBroadcastUnaddressed(true);
				}
				else if (ai.m_device_address_type == eDevice105AddressType.SHORT_ADDRESS__CONTROL_DEVICE)
				{
					if (ai.m_device_address_value.HasValue
						&& (ai.m_device_address_value >= 0) && (ai.m_device_address_value < 64))
					{
						ret = GetShortAddress(ai.m_device_address_value.Value, true);
					}
				}
			}

			return (ret);
		}

		#endregion // static

		/// <summary>
		/// Only fills missing parts and never overwrites them. With no type of its own, this object
		/// takes both type and value from ai when ai has a type. With a short-address or VALUE type
		/// but no value, it takes ai's value only when ai has the same type. Broadcast types are
		/// left as they are.
		/// </summary>
		internal void ReplaceIfNeeded(cAddressInformation7 ai)
		{
			if (ai != null)
			{
				if (!this.m_device_address_type.HasValue)
				{
					if (ai.m_device_address_type.HasValue)
					{
						this.m_device_address_type = ai.m_device_address_type;
						this.m_device_address_value = ai.m_device_address_value;
					}
				}
				else
				{
					if ((this.m_device_address_type == eDevice105AddressType.SHORT_ADDRESS__CONTROL_GEAR)
						|| (this.m_device_address_type == eDevice105AddressType.SHORT_ADDRESS__CONTROL_DEVICE)
						|| (this.m_device_address_type == eDevice105AddressType.VALUE))
					{
						if (!this.m_device_address_value.HasValue)
						{
							// A value is copied only between matching types, so a control-device
							// short address is not filled from a control-gear one.
							if (ai.m_device_address_type == this.m_device_address_type)
							{
								this.m_device_address_value = ai.m_device_address_value;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Control-device space uses 0xff and control-gear space 0xfe; the unaddressed broadcast
		/// below uses 0xfd and 0xfc in the same way.
		/// </summary>
		public static byte GetBroadcast(bool control_device_address_space)
		{
			if(control_device_address_space)
			{
				return (0xff);
			}

			return (0xfe);
		}

		public static byte GetBroadcastUnaddressed(bool control_device_address_space)
		{
			if (control_device_address_space)
			{
				return (0xfd);
			}

			return (0xfc);
		}

		public static byte GetShortAddress(int short_address, bool control_device_address_space)
		{
			// The address is masked to 6 bits and shifted left, and bit 0 is set for
			// control-device space. For example, 5 gives 0x0A for gear and 0x0B for device, and 70
			// masks to 6 and gives 0x0C.
			short_address = (short_address & 0x3f) << 1;
			if (control_device_address_space)
			{
				return ((byte)(short_address | 0x1));
			}

			return ((byte)short_address);
		}

		#region get and set data from/to cTimeElement

		/// <summary>
		/// Returns null for a null argument and an empty list when both fields are null. Only
		/// fields that have a value are written.
		/// </summary>
		public static List<sData> GetDataAddressInformation(cAddressInformation7 address_info)
		{
			if (address_info != null)
			{
				List<sData> ret = new List<sData>();

				if (address_info.m_device_address_type.HasValue)
				{
					ret.Add(new sData("Command address info device address type", address_info.m_device_address_type));
				}

				if (address_info.m_device_address_value.HasValue)
				{
					ret.Add(new sData("Command address info device address value", address_info.m_device_address_value));
				}

				return (ret);
			}

			return (null);
		}

		public static cAddressInformation7 GetAddressInformationFromElement(JalreRio.TimeElement.cTimeElement element)
		{
			// These locals only serve as ref buffers for GetData. A field is set only when its key
			// was found, so an element holding just the type leaves the value null.
			eDevice105AddressType address_type = eDevice105AddressType.BROADCAST__CONTROL_GEAR;
			int address_value = 0;

			if ((JalreRio.Tag.Defines.eMacroTag)element.GetTag() == JalreRio.Tag.Defines.eMacroTag.MACRO_COMMAND)
			{
				bool found_type = element.GetData("Command address info device address type", ref address_type);
				bool found_value = element.GetData("Command address info device address value", ref address_value);

				// Elements not tagged MACRO_COMMAND, or with neither key present, give null
				// instead of an empty address.
				if (found_type || found_value)
				{
					cAddressInformation7 address_info = new cAddressInformation7();

					if (found_type)
					{
						address_info.m_device_address_type = address_type;
					}
					if (found_value)
					{
						address_info.m_device_address_value = address_value;
					}

					return (address_info);
				}
			}

			return (null);
		}

		#endregion // get and set data from/to cTimeElement
	}
}
