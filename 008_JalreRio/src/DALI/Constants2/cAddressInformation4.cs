/*
 * Holds a DALI command's two-part address, a device part and an instance part, each as a nullable
 * type plus a nullable value, where null means not set. GetAddressData turns the pair into a
 * 16-bit word with the device byte high and the instance byte low, using the static byte-encoding
 * helpers, and returns null when either part can't be encoded. ToString and ToStringShort apply
 * the same type switches and range checks to produce long or short labels. ReplaceIfNeeded fills
 * unset parts from another instance. GetDataAddressInformation and
 * GetAddressInformationFromElement write and read the four fields as keyed entries, so their key
 * strings must match.
 */
using System;
using System.Collections.Generic;

using Defines = JalreRio.Tag.Defines;
using JalreRio.TimeElement;

namespace JalreRio.DALI.Constants2
{
    /// <summary>
    /// Contains address information
    /// </summary>
    public class cAddressInformation4
    {
        /// <summary>
        /// Null means the device part is unset; ToString, ToStringShort and GetAddressData then
        /// treat the whole address as invalid, and ReplaceIfNeeded may fill it.
        /// </summary>
        public System.Nullable<eDeviceAddressType> m_device_address_type;
        /// <summary>
        /// Meaning depends on the type: a raw byte for VALUE (only the low 8 bits are used), 0–31
        /// for GROUP_ADDRESS, 0–63 for SHORT_ADDRESS, and not read for the two broadcast types.
        /// </summary>
        public System.Nullable<int> m_device_address_value;
        public System.Nullable<eInstanceAddressType> m_instance_address_type;
        /// <summary>
        /// A raw byte for VALUE, otherwise 0–31 for INSTANCE_NUMBER, INSTANCE_GROUP and
        /// INSTANCE_TYPE; not read for INSTANCE_BROADCAST.
        /// </summary>
        public System.Nullable<int> m_instance_address_value;

        /// <summary>
        /// Leaves all four fields null so GetAddressInformationFromElement can set only the fields
        /// it actually finds.
        /// </summary>
        internal cAddressInformation4() { }

        /// <summary>
        /// Stores the arguments as given with no range check; out-of-range values only show up
        /// later, when the address is printed or encoded.
        /// </summary>
        public cAddressInformation4(System.Nullable<eDeviceAddressType> device_address_type, System.Nullable<int> device_address_value, System.Nullable<eInstanceAddressType> instance_address_type, System.Nullable<int> instance_address_value)
        {
            m_device_address_type = (device_address_type);
            m_device_address_value = (device_address_value);
            m_instance_address_type = (instance_address_type);
            m_instance_address_value = (instance_address_value);
        }

        public cAddressInformation4(cAddressInformation4 ai)
        {
            // A null source yields a full broadcast address rather than an empty one, so the new
            // object has both types set.
            if (ai is null)
            {
                // Broadcast
                m_device_address_type = (eDeviceAddressType.BROADCAST);
                // default for a nullable int is null, which is harmless because the broadcast
                // cases never read the value.
                m_device_address_value = (default);

                // Instance broadcast
                m_instance_address_type = (eInstanceAddressType.INSTANCE_BROADCAST);
                m_instance_address_value = (default);
            }
            else
            {
                // The four fields are nullable value types, so later changes to either object
                // don't affect the other.
                m_device_address_type = (ai.m_device_address_type);
                m_device_address_value = (ai.m_device_address_value);
                m_instance_address_type = (ai.m_instance_address_type);
                m_instance_address_value = (ai.m_instance_address_value);
            }
        }

        //************************************************
        //
        // METHODS
        //
        // Address
        //
        //************************************************

        /// <summary>
        /// Returns a string containing the long applicable names for the addressing fields
        /// </summary>
        /// <returns>Address string</returns>
        public override string ToString()
        {
            string s = "Invalid address";

            // Both types must be set; otherwise the sentinel text is returned unchanged.
            if (m_device_address_type != null && 
                m_instance_address_type != null)
            {
                // Each part starts as the sentinel, and only a recognised type with an acceptable
                // value replaces it, so a null or out-of-range value leaves the sentinel in place.
                string dev_str = "Invalid address",
                       inst_str = "Invalid address";

                switch (m_device_address_type)
                {
                    case eDeviceAddressType.VALUE:
                        // Only the low byte is shown, as two upper-case hex digits: a stored value
                        // of 0x1A5 prints as "address byte = 0xA5".
                        if (m_device_address_value != null)
                            dev_str = "address byte = 0x" + (m_device_address_value.Value & 0xFF).ToString("X2");
                        break;

                    case eDeviceAddressType.BROADCAST:
                        dev_str = "broadcast";
                        break;

                    case eDeviceAddressType.BROADCAST_UNADDRESSED:
                        dev_str = "broadcast unaddressed";
                        break;

                    // A null value or a group outside 0–31 keeps the sentinel; a group of 40, for
                    // example, makes the whole result "Invalid address".
                    case eDeviceAddressType.GROUP_ADDRESS:
                        if (m_device_address_value != null && 
                            m_device_address_value >= 0 && 
                            m_device_address_value < 32)
                            dev_str = "group address (" + m_device_address_value.Value + ")";
                        break;

                    // Short addresses run 0–63, twice the group range.
                    case eDeviceAddressType.SHORT_ADDRESS:
                        if (m_device_address_value != null && 
                            m_device_address_value >= 0 && 
                            m_device_address_value < 64)
                            dev_str = "short address (" + m_device_address_value.Value + ")";
                        break;

                    // Any other enum value leaves the sentinel.
                    default:
                        break;
                }

                switch (m_instance_address_type)
                {
                    case eInstanceAddressType.VALUE:
                        if (m_instance_address_value != null)
                            inst_str = "instance byte = 0x" + (m_instance_address_value.Value & 0xFF).ToString("X2");
                        break;

                    case eInstanceAddressType.INSTANCE_BROADCAST:
                        inst_str = "instance broadcast";
                        break;

                    // The three numbered instance kinds share the range 0–31.
                    case eInstanceAddressType.INSTANCE_NUMBER:
                        if (m_instance_address_value != null && 
                            m_instance_address_value >= 0 && 
                            m_instance_address_value < 32)
                            inst_str = "instance number (" + m_instance_address_value.Value + ")";
                        break;

                    case eInstanceAddressType.INSTANCE_GROUP:
                        if (m_instance_address_value != null && 
                            m_instance_address_value >= 0 && 
                            m_instance_address_value < 32)
                            inst_str = "instance group (" + m_instance_address_value.Value + ")";
                        break;

                    case eInstanceAddressType.INSTANCE_TYPE:
                        if (m_instance_address_value != null && 
                            m_instance_address_value >= 0 && 
                            m_instance_address_value < 32)
                            inst_str = "instance type (" + m_instance_address_value.Value + ")";
                        break;

                    default:
                        break;
                }

                // Failure is detected by comparing against the sentinel text, so no real label may
                // ever equal "Invalid address".
                if (dev_str != "Invalid address" && inst_str != "Invalid address")
                    s = dev_str + " / " + inst_str;
                else
                    s = "Invalid address";
            }

            return s;
        }

        /// <summary>
        /// Return a string containing the short applicable names for the addressing fields
        /// </summary>
        /// <returns>Short Address string</returns>
        public string ToStringShort()
        {
            string s = "invalid";

            // Same checks and ranges as ToString with abbreviated labels; short address 5 with
            // instance number 3 gives "SA (5) / IN (3)", and broadcast with instance broadcast
            // gives "B / IB".
            if (this.m_device_address_type != null && 
                m_instance_address_type != null)
            {
                string dev_str = "invalid",
                       inst_str = "invalid";

                switch (m_device_address_type)
                {
                    case eDeviceAddressType.VALUE:
                        if (m_device_address_value != null)
                            dev_str = "A byte = 0x" + (m_device_address_value.Value & 0xFF).ToString("X2");
                        break;

                    case eDeviceAddressType.BROADCAST:
                        dev_str = "B";
                        break;

                    case eDeviceAddressType.BROADCAST_UNADDRESSED:
                        dev_str = "BU";
                        break;

                    case eDeviceAddressType.GROUP_ADDRESS:
                        if (m_device_address_value != null && 
                            m_device_address_value >= 0 && 
                            m_device_address_value < 32)
                            dev_str = "GA (" + m_device_address_value.Value + ")";
                        break;

                    case eDeviceAddressType.SHORT_ADDRESS:
                        if (m_device_address_value != null && 
                            m_device_address_value >= 0 && 
                            m_device_address_value < 64)
                            dev_str = "SA (" + m_device_address_value.Value + ")";
                        break;

                    default:
                        break;
                }

                switch (m_instance_address_type)
                {
                    case eInstanceAddressType.VALUE:
                        if (m_instance_address_value != null)
                            inst_str = "I byte = 0x" + (m_instance_address_value.Value & 0xFF).ToString("X2");
                        break;

                    case eInstanceAddressType.INSTANCE_BROADCAST:
                        inst_str = "IB";
                        break;

                    case eInstanceAddressType.INSTANCE_NUMBER:
                        if (m_instance_address_value != null && 
                            m_instance_address_value >= 0 && 
                            m_instance_address_value < 32)
                            inst_str = "IN (" + m_instance_address_value.Value + ")";
                        break;

                    case eInstanceAddressType.INSTANCE_GROUP:
                        if (m_instance_address_value != null && 
                            m_instance_address_value >= 0 && 
                            m_instance_address_value < 32)
                            inst_str = "IG (" + m_instance_address_value.Value + ")";
                        break;

                    case eInstanceAddressType.INSTANCE_TYPE:
                        if (m_instance_address_value != null && 
                            m_instance_address_value >= 0 && 
                            m_instance_address_value < 32)
                            inst_str = "IT (" + m_instance_address_value.Value + ")";
                        break;

                    default:
                        break;
                }

                // As in ToString, one invalid part makes the whole result "invalid".
                if (dev_str != "invalid" && inst_str != "invalid")
                    s = dev_str + " / " + inst_str;
                else
                    s = "invalid";
            }

            return s;
        }

        /// <summary>
        /// GetAddressData
        /// A DALI command addresses a part of a device.  This is defined by a device (broadcast, group etc.) address and by an instance address (broadcast, group, etc.)
        /// Each of these are encoded into a byte - the device and the instance together comprise a word.
        /// The address is split into a device address encoded in the upper byte and the instance address in the lower byte.
        /// </summary>
        /// <param name="ai"></param>
        /// <returns></returns>
        internal static System.Nullable<ushort> GetAddressData(cAddressInformation4 ai)
        {
            //
            // Get device address byte
            //
            System.Nullable<ushort> dev_add = null;

            // A null ai or an unset device type leaves dev_add null, which makes the method return
            // null.
            if (ai != null && 
                ai.m_device_address_type != null)
            {
                switch (ai.m_device_address_type)
                {
                    // VALUE bypasses the encoding helpers and uses the low byte of the stored
                    // value directly, so any byte can be sent.
                    case eDeviceAddressType.VALUE:
                        if (ai.m_device_address_value != null)
                            dev_add = (byte)(ai.m_device_address_value.Value & 0xFF);
                        break;

                    case eDeviceAddressType.BROADCAST:
                        dev_add = GetBroadcast();
                        break;

                    case eDeviceAddressType.BROADCAST_UNADDRESSED:
                        dev_add = GetBroadcastUnaddressed();
                        break;

                    // The range is checked here rather than relying on the helper's mask, so an
                    // out-of-range group gives null instead of quietly wrapping to another group.
                    case eDeviceAddressType.GROUP_ADDRESS:
                        if (ai.m_device_address_value != null && 
                            ai.m_device_address_value >= 0 && 
                            ai.m_device_address_value < 32)
                            dev_add = GetGroupAddress(ai.m_device_address_value.Value);
                        break;

                    case eDeviceAddressType.SHORT_ADDRESS:
                        if (ai.m_device_address_value != null && 
                            ai.m_device_address_value >= 0 && 
                            ai.m_device_address_value < 64)
                            dev_add = GetShortAddress(ai.m_device_address_value.Value);
                        break;

                    default:
                        break;
                }
            }

            //
            // Get instance address byte
            //
            System.Nullable<ushort> inst_add = null;

            // Resolved independently of the device byte; both must succeed for a result.
            if (ai != null && ai.m_instance_address_type != null)
            {
                switch (ai.m_instance_address_type)
                {
                    case eInstanceAddressType.VALUE:
                        if (ai.m_instance_address_value != null)
                            inst_add = (byte)(ai.m_instance_address_value.Value & 0xFF);
                        break;

                    case eInstanceAddressType.INSTANCE_BROADCAST:
                        inst_add = GetInstanceBroadcast();
                        break;

                    case eInstanceAddressType.INSTANCE_NUMBER:
                        if (ai.m_instance_address_value != null && 
                            ai.m_instance_address_value >= 0 && 
                            ai.m_instance_address_value < 32)
                            inst_add = GetInstanceNumber(ai.m_instance_address_value.Value);
                        break;

                    case eInstanceAddressType.INSTANCE_GROUP:
                        if (ai.m_instance_address_value != null && 
                            ai.m_instance_address_value >= 0 && 
                            ai.m_instance_address_value < 32)
                            inst_add = GetInstanceGroup(ai.m_instance_address_value.Value);
                        break;

                    case eInstanceAddressType.INSTANCE_TYPE:
                        if (ai.m_instance_address_value != null && 
                            ai.m_instance_address_value >= 0 && 
                            ai.m_instance_address_value < 32)
                            inst_add = GetInstanceType(ai.m_instance_address_value.Value);
                        break;

                    default:
                        break;
                }
            }

            //
            // Combine address bytes
            //
            if (dev_add != null && 
                inst_add != null)
                return (ushort)(dev_add.Value << 8 | inst_add.Value);

            // When both bytes were found, the word above has the device byte in the high byte:
            // short address 5 (0x0B) with instance number 3 (0x03) gives 0x0B03, and broadcast
            // with instance broadcast gives 0xFFFF. This line is reached when either byte is null.
            return null;
        }


        /// <summary>
        /// Fills only gaps in this address from ai and never overwrites a value already set; the
        /// device and instance parts are handled separately, so one can be filled while the other
        /// is left alone.
        /// </summary>
        internal void ReplaceIfNeeded(cAddressInformation4 ai)
        {
            // A null ai changes nothing.
            if (ai != null)
            {
                //
                // Device address
                //
                if (this.m_device_address_type == null)
                {
                    // An unset type takes both type and value from ai, even when ai's value is
                    // null.
                    if (ai.m_device_address_type != null)
                    {
                        this.m_device_address_type = (ai.m_device_address_type);
                        this.m_device_address_value = (ai.m_device_address_value);
                    }
                }
                else if (this.m_device_address_type == eDeviceAddressType.GROUP_ADDRESS || 
                         this.m_device_address_type == eDeviceAddressType.SHORT_ADDRESS || 
                         this.m_device_address_type == eDeviceAddressType.VALUE)
                {
                    // Value not set - add if needed
                    if (this.m_device_address_value == null)
                    {
                        // The value is taken only when ai has the same type, since a number means
                        // something different under another type; broadcast types are not in this
                        // branch because they need no value.
                        if (ai.m_device_address_type == m_device_address_type)
                        {
                            this.m_device_address_value = (ai.m_device_address_value);
                        }
                    }
                }
            }

            if (ai != null)
            {
                //
                // Instance address
                //
                if (m_instance_address_type == null)
                {
                    // As for the device part, an unset instance type copies ai's type and value
                    // together.
                    if (ai.m_instance_address_type != null)
                    {
                        this.m_instance_address_type = (ai.m_instance_address_type);
                        this.m_instance_address_value = (ai.m_instance_address_value);
                    }
                }
                else if (this.m_instance_address_type == eInstanceAddressType.INSTANCE_GROUP || 
                         this.m_instance_address_type == eInstanceAddressType.INSTANCE_NUMBER || 
                         this.m_instance_address_type == eInstanceAddressType.INSTANCE_TYPE || 
                         this.m_instance_address_type == eInstanceAddressType.VALUE)
                {
                    // Value not set - add if needed
                    if (this.m_instance_address_value == null)
                    {
                        // Only a matching instance type supplies the missing value.
                        if (ai.m_instance_address_type == m_instance_address_type)
                        {
                            m_instance_address_value = (ai.m_instance_address_value);
                        }
                    }
                }
            }
        }

        // Special device addresses
        /// <summary>
        /// Gets the broadcast address
        /// </summary>
        /// <returns>Broadcast address</returns>
        public static byte GetBroadcast()
        {
            // All-ones device byte; GetAddressData puts it in the high byte.
            return 0xFF;
        }

        /// <summary>
        /// Broadcast Unaddressed
        /// </summary>
        /// <returns>value</returns>
        public static byte GetBroadcastUnaddressed()
        {
            // Fixed device byte, used as is by GetAddressData without a value check.
            return 0xFD;
        }

        // Group address - address for a device with a group number
        public static byte GetGroupAddress(int group)
        {
            // The group number goes in bits 1–5 with bits 7 and 0 set: group 2 gives (2<<1)|0x81 =
            // 0x85, group 31 gives 0xBF. The mask makes group 33 wrap to group 1 (0x83);
            // GetAddressData avoids that by range-checking first.
            group = ((group & 0x1F) << 1) | 0x81;

            return (byte)group;
        }

        // Short address - address for a device
        public static byte GetShortAddress(int short_address)
        {
            // The short address goes in bits 1–6 with bit 7 clear and bit 0 set: 5 gives 0x0B and
            // 63 gives 0x7F, while the 0x3F mask wraps 64 to 0, giving 0x01.
            short_address = ((short_address & 0x3F) << 1) | 0x01;

            return (byte)short_address;
        }

        // Instance addresses

        // Broadcast to all instances
        public static byte GetInstanceBroadcast()
        {
            // All-ones instance byte; GetAddressData puts it in the low byte.
            return 0xFF;
        }

        // One unique instance number
        public static byte GetInstanceNumber(int number)
        {
            // The top three bits stay clear and the number fills the low five bits: 3 gives 0x03.
            // The shift by zero and OR with zero leave the masked value as is.
            number = ((number & 0x1F) << 0) | 0x00;

            return (byte)number;
        }

        // A instance group, shared by multiple instances, even if of different type
        public static byte GetInstanceGroup(int group)
        {
            // Bit 7 set and bits 6–5 clear: group 5 gives 0x85.
            group = ((group & 0x1F) << 0) | 0x80;

            return (byte)group;
        }

        // A instance group by type, shared by multiple instances of the same type
        public static byte GetInstanceType(int type)
        {
            // Bits 7 and 6 set: type 1 gives 0xC1, so the top bits tell instance number, group and
            // type bytes apart.
            type = ((type & 0x1F) << 0) | 0xC0;

            return (byte)type;
        }

        //*********************************************************
        //
        // Data Utilities
        //
        //*********************************************************

        // Serialisation of this address information
        public static List<sData> GetDataAddressInformation(cAddressInformation4 address_info)
        {
            // Returns null for a null input and an empty list when every field is null; only set
            // fields are written, so a missing key means unset when read back.
            if (address_info != null)
            {
                var data = new List<sData>();
                // Device address
                if (address_info.m_device_address_type != null)
                {
                    // These key strings must match the ones read by
                    // GetAddressInformationFromElement exactly, or the field is lost on reading.
                    data.Add(new sData("Command address info device address type", address_info.m_device_address_type));
                }

                if (address_info.m_device_address_value != null)
                {
                    data.Add(new sData("Command address info device address value", address_info.m_device_address_value));
                }

                // Instance address
                if (address_info.m_instance_address_type != null)
                {
                    data.Add(new sData("Command address info instance address type", address_info.m_instance_address_type));
                }

                if (address_info.m_instance_address_value != null)
                {
                    data.Add(new sData("Command address info instance address value", address_info.m_instance_address_value));
                }

                return data;
            }

            return null;
        }

        // Deserialisation of this address information
        public static cAddressInformation4 GetAddressInformationFromElement(cTimeElement element)
        {
            // Only fields whose key is found are copied into the result, so these starting values
            // never reach the returned object.
            var device_address_type = eDeviceAddressType.BROADCAST;
            var device_address_value = 0;
            var instance_address_type = eInstanceAddressType.INSTANCE_BROADCAST;
            var instance_address_value = 0;

            // Elements with any other tag yield null.
            if ((Defines.eMacroTag)element.GetTag() == Defines.eMacroTag.MACRO_COMMAND)
            {
                bool device_address_type_ok = element.GetData<eDeviceAddressType>("Command address info device address type", ref device_address_type),
                     device_address_value_ok = element.GetData<int>("Command address info device address value", ref device_address_value),
                     instance_address_type_ok = element.GetData<eInstanceAddressType>("Command address info instance address type", ref instance_address_type),
                     instance_address_value_ok = element.GetData<int>("Command address info instance address value", ref instance_address_value);

                // Null is returned when none of the four keys is found, which is what an element
                // written from an all-null address contains.
                if (device_address_type_ok || device_address_value_ok || instance_address_type_ok || instance_address_value_ok)
                {
                    // The internal constructor keeps missing fields null, so a round trip through
                    // GetDataAddressInformation restores the same null fields.
                    var address_info = new cAddressInformation4();

                    if (device_address_type_ok)
                        address_info.m_device_address_type = (device_address_type);

                    if (device_address_value_ok)
                        address_info.m_device_address_value = (device_address_value);

                    if (instance_address_type_ok)
                        address_info.m_instance_address_type = (instance_address_type);

                    if (instance_address_value_ok)
                        address_info.m_instance_address_value = (instance_address_value);

                    return address_info;
                }
            }

            return null;
        }
    }
}
