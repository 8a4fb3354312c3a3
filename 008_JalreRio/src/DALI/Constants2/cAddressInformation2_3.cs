/*
 * Models the address part of a command and turns it into what is sent: cAddressInformation2 yields
 * a single address byte whose low bit comes from the caller's selector flag, and
 * cAddressInformation3 yields a 16-bit address-byte/instance-byte pair whose address low bit is
 * fixed at 1. Both classes keep the address type and value as nullables, so "not yet specified" is
 * kept apart from any real address. ReplaceIfNeeded fills those gaps from another object.
 * ToString, ToStringShort and GetAddressData accept only in-range values.
 * GetDataAddressInformation stores the fields as keyed sData entries, and
 * GetAddressInformationFromElement reads them back from a command element under the same key
 * strings, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalreRio.DALI.Constants2
{
    /// <summary>
    /// Single-byte address form: the type picks the encoding and the value supplies the number, and
    /// nothing is range-checked when either is set.
    /// </summary>
    public class cAddressInformation2
    {
        /// <summary>
        /// Null means the type is still unspecified, which lets ReplaceIfNeeded take both fields
        /// from another object.
        /// </summary>
        public Nullable<eDeviceAddressType> m_device_address_type;
        /// <summary>
        /// Its meaning follows the type: a raw byte for VALUE (only the low 8 bits are used), a
        /// group number 0..15 for GROUP_ADDRESS, or a short address 0..63 for SHORT_ADDRESS. The
        /// broadcast types ignore it.
        /// </summary>
        public Nullable<int> m_device_address_value;

        // options definition constructor
        internal cAddressInformation2() { }

        // default constructor
        public cAddressInformation2(Nullable<eDeviceAddressType> device_address_type, Nullable<int> device_address_value)
        {
            // Values are stored as given. For example, SHORT_ADDRESS with 70 is accepted here but
            // later prints as "Invalid address" and yields a null byte from GetAddressData.
            m_device_address_type = device_address_type;
            m_device_address_value = device_address_value;
        }

        // copy constructor
        public cAddressInformation2(cAddressInformation2 ai)
        {
            // A null source gives a broadcast address with no value rather than an unspecified
            // one, so the copy always has a type.
            if (ai == null)
            {
                m_device_address_type = eDeviceAddressType.BROADCAST;
                m_device_address_value = null;
            }
            else
            {
                // Both fields are nullable value types, so the copy holds its own values and later
                // changes to ai do not reach it.
                m_device_address_type = ai.m_device_address_type;
                m_device_address_value = ai.m_device_address_value;
            }
        }

        // methods
        public override string ToString()
        {
            // This text stays as the result when the type is null, when VALUE has no value, or
            // when a group or short number is out of range; the default case also leaves it.
            String s = "Invalid address";
            if (m_device_address_type.HasValue == true)
            {
                switch (m_device_address_type)
                {
                    case eDeviceAddressType.VALUE:
                        if (m_device_address_value.HasValue == true)
                        {
                            // Only the low byte is shown, so a value of 0x1AB prints as "address
                            // byte = 0xAB".
                            s = "address byte = 0x" + (m_device_address_value.Value & 0xFF).ToString("X2");
                        }
                        break;

                    case eDeviceAddressType.BROADCAST:
                        s = "broadcast";
                        break;

                    case eDeviceAddressType.BROADCAST_UNADDRESSED:
                        s = "broadcast unaddressed";
                        break;

                    case eDeviceAddressType.GROUP_ADDRESS:
                        // A null value fails the comparisons just as an out-of-range one does, so
                        // group 16 or a missing value both give "Invalid address".
                        if (m_device_address_value.HasValue == true && m_device_address_value >= 0 && m_device_address_value < 16)
                        {
                            s = "group address (" + m_device_address_value.Value.ToString() + ")";
                        }
                        break;

                    case eDeviceAddressType.SHORT_ADDRESS:
                        // Short addresses run 0..63. For example, 63 prints "short address (63)"
                        // and 64 falls back to the invalid text.
                        if (m_device_address_value.HasValue == true && m_device_address_value >= 0 && m_device_address_value < 64)
                        {
                            s = "short address (" + m_device_address_value.Value.ToString() + ")";
                        }
                        break;

                    default:
                        break;
                }
            }

            return s;
        }

        /// <summary>
        /// Compact form of ToString that follows the same validity rules case by case, with
        /// abbreviations (B, BU, GA, SA) in place of the long words and "invalid" as the fallback.
        /// </summary>
        public string ToStringShort()
        {
            String s = "invalid";
            if (m_device_address_type.HasValue == true)
            {
                switch (m_device_address_type)
                {
                    case eDeviceAddressType.VALUE:
                        if (m_device_address_value.HasValue == true)
                        {
                            // As in ToString, only the low 8 bits of the value are printed.
                            s = "A byte = 0x" + (m_device_address_value.Value & 0xFF).ToString("X2");
                        }
                        break;

                    case eDeviceAddressType.BROADCAST:
                        s = "B";
                        break;

                    case eDeviceAddressType.BROADCAST_UNADDRESSED:
                        s = "BU";
                        break;

                    case eDeviceAddressType.GROUP_ADDRESS:
                        if (m_device_address_value.HasValue == true && m_device_address_value >= 0 && m_device_address_value < 16)
                        {
                            s = "GA (" + m_device_address_value.Value.ToString() + ")";
                        }
                        break;

                    case eDeviceAddressType.SHORT_ADDRESS:
                        if (m_device_address_value.HasValue == true && m_device_address_value >= 0 && m_device_address_value < 64)
                        {
                            s = "SA (" + m_device_address_value.Value.ToString() + ")";
                        }
                        break;

                    default:
                        break;
                }
            }

            return s;
        }

        //////////////////////////////////////////////////////////////////////
        // static methods

        static internal Nullable<byte> GetAddressData(cAddressInformation2 ai, bool selector_bit_set)
        {
            // Stays null for every case that cannot be encoded: a null ai, a null type, VALUE
            // without a value, or an out-of-range group or short number.
            Nullable<byte> ret_val = null;

            // The null check on ai comes first, so a null argument returns null instead of
            // throwing.
            if (ai != null && ai.m_device_address_type.HasValue == true)
            {
                switch (ai.m_device_address_type)
                {
                    case eDeviceAddressType.VALUE:
                        {
                            if (ai.m_device_address_value.HasValue == true)
                            {
                                // VALUE is sent as-is, masked to a byte. The selector flag does
                                // not apply, so the caller's raw byte sets its own low bit; for
                                // example, 0x1FF gives 0xFF.
                                ret_val = (byte)(ai.m_device_address_value.Value & 0xFF);
                            }
                            break;
                        }

                    case eDeviceAddressType.BROADCAST:
                        {
                            // Broadcast needs no value. It gives 0xFF with the selector bit set
                            // and 0xFE without.
                            ret_val = GetBroadcast(selector_bit_set);
                            break;
                        }

                    case eDeviceAddressType.BROADCAST_UNADDRESSED:
                        {
                            // Gives 0xFD with the selector bit set and 0xFC without.
                            ret_val = GetBroadcastUnaddressed(selector_bit_set);
                            break;
                        }

                    case eDeviceAddressType.GROUP_ADDRESS:
                        {
                            // Group numbers above 15 are rejected here, even though
                            // GetGroupAddress would mask them silently. For example, group 3 with
                            // the selector set gives 0x87.
                            if (ai.m_device_address_value.HasValue == true && ai.m_device_address_value >= 0 && ai.m_device_address_value < 16)
                            {
                                ret_val = GetGroupAddress(ai.m_device_address_value.Value, selector_bit_set);
                            }
                            break;
                        }

                    case eDeviceAddressType.SHORT_ADDRESS:
                        {
                            // The range is checked before GetShortAddress masks with 0x3F, so 64
                            // yields null rather than wrapping to 0. For example, 5 gives 0x0B
                            // with the selector set and 0x0A without.
                            if (ai.m_device_address_value.HasValue == true && ai.m_device_address_value >= 0 && ai.m_device_address_value < 64)
                            {
                                ret_val = GetShortAddress(ai.m_device_address_value.Value, selector_bit_set);
                            }
                            break;
                        }

                    default:
                        break;
                }
            }

            return ret_val;
        }

        /// <summary>
        /// Fills gaps in this object from ai without overwriting anything already known. An
        /// unspecified type takes ai's type and value together. A GROUP_ADDRESS, SHORT_ADDRESS or
        /// VALUE type with no value takes ai's value only when ai has the same type. Broadcast
        /// types are never changed.
        /// </summary>
        internal void ReplaceIfNeeded(cAddressInformation2 ai)
        {
            // A null ai leaves this object unchanged.
            if (ai != null)
            {
                // copy?
                if (m_device_address_type.HasValue == false)
                {
                    // If ai's type is also unspecified, nothing is copied, so a value from ai is
                    // never taken without its type.
                    if (ai.m_device_address_type.HasValue == true)
                    {
                        m_device_address_type = ai.m_device_address_type;
                        m_device_address_value = ai.m_device_address_value;
                    }
                }
                else
                {
                    // check for complete missing information
                    if (m_device_address_type == eDeviceAddressType.GROUP_ADDRESS ||
                        m_device_address_type == eDeviceAddressType.SHORT_ADDRESS ||
                        m_device_address_type == eDeviceAddressType.VALUE)
                    {
                        // if we do not have an address specified
                        if (m_device_address_value.HasValue == false)
                        {
                            // if the new value has the same address type
                            if (ai.m_device_address_type == m_device_address_type)
                            {
                                // copy the address
                                m_device_address_value = ai.m_device_address_value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0xFF when the selector is set and 0xFE when it is not.
        /// </summary>
        static public byte GetBroadcast(bool selector_bit_set)
        {
            // general: 1111 111x
            if (selector_bit_set == true)
                return (byte)(0xFE | 0x01);
            else
                return (byte)(0xFE | 0x00);
        }

        /// <summary>
        /// Returns 0xFD when the selector is set and 0xFC when it is not.
        /// </summary>
        static public byte GetBroadcastUnaddressed(bool selector_bit_set)
        {
            // general: 1111 110x
            if (selector_bit_set == true)
                return (byte)(0xFC | 0x01);
            else
                return (byte)(0xFC | 0x00);
        }

        /// <summary>
        /// The group is masked to 4 bits here, so the caller must range-check to avoid wrapping (16
        /// would become group 0). For example, group 5 gives (5 &lt;&lt; 1) | 0x80 = 0x8A, or 0x8B
        /// with the selector set.
        /// </summary>
        static public byte GetGroupAddress(int group, bool selector_bit_set)
        {
            // general: 100g gggx

            // insert the group number (0-15) shifted to the left
            // remove the last bit (LSB)
            // insert the prefix bits into the unused bits
            group = ((group & (0x0F))<<1) | 0x80;

            // depending on the selector bit set one or zero
            if (selector_bit_set == true)
            {
                // incl selector bit
                return (byte)(group | 0x01);
            }

            // excl selector bit
            return (byte)(group);
        }

        /// <summary>
        /// The address is masked to 6 bits, so 64 would wrap to 0 without the caller's range check.
        /// The top bit stays 0, which keeps short addresses apart from group and broadcast bytes.
        /// For example, 63 gives 0x7E, or 0x7F with the selector set.
        /// </summary>
        static public byte GetShortAddress(int short_address, bool selector_bit_set)
        {
            // general: 0aaa aaax

            // insert the address bits shifted to the left
            short_address = ((short_address & (0x3F)) << 1);

            // depending on the selector bit set one or zero
            if (selector_bit_set == true)
            {
                // incl selector bit
                return (byte)(short_address | 0x01);
            }

            // excl selector bit
            return (byte)(short_address);
        }

        /// <summary>
        /// Turns the fields into named sData entries for storage on a time element, under the same
        /// key strings that GetAddressInformationFromElement reads.
        /// </summary>
        static public List<JalreRio.TimeElement.sData> GetDataAddressInformation(cAddressInformation2 address_info)
        {
            // A null object gives null, not an empty list. Callers must handle both outcomes.
            if (address_info == null)
            {
                return null;
            }

            List<JalreRio.TimeElement.sData> data_list = new List<JalreRio.TimeElement.sData>();

            // Null fields are left out, so an object with nothing set gives an empty list, and
            // reading it back through GetAddressInformationFromElement returns null.
            if (address_info.m_device_address_type.HasValue == true)
            {
                data_list.Add(new JalreRio.TimeElement.sData("Command address info device address type", address_info.m_device_address_type));
            }
            if (address_info.m_device_address_value.HasValue == true)
            {
                data_list.Add(new JalreRio.TimeElement.sData("Command address info device address value", address_info.m_device_address_value));
            }

            return data_list;
        }

        /// <summary>
        /// Creates an address information object if any relevant tag is found.
        /// Otherwise it returns null.
        /// </summary>
        static public cAddressInformation2 GetAddressInformationFromElement(JalreRio.TimeElement.cTimeElement element)
        {
            // setup fallback variables
            eDeviceAddressType address_type = eDeviceAddressType.BROADCAST;
            // These initial values exist because ref arguments must be definitely assigned. They
            // reach the result only when the matching GetData call reports success.
            int address_value = 0;

            // Only elements whose tag equals MACRO_COMMAND are examined. Any other tag returns
            // null, and a null element throws on GetTag.
            if ((JalreRio.Tag.Defines.eMacroTag)element.GetTag() == JalreRio.Tag.Defines.eMacroTag.MACRO_COMMAND)
            {
                // get flags - note do not combine this into the if because we might get short circuited
                bool flag_1 = element.GetData<eDeviceAddressType>("Command address info device address type", ref address_type);
                // The two flags are independent, so an element may supply only the type or only
                // the value.
                bool flag_2 = element.GetData<int>("Command address info device address value", ref address_value);

                // If neither key is present, the method returns null rather than an empty object,
                // so callers can tell "no address data" apart from a broadcast.
                if (flag_1 == true || flag_2 == true)
                {
                    // The parameterless constructor leaves both fields null, so a field whose key
                    // was missing stays unspecified and can later be filled by ReplaceIfNeeded.
                    cAddressInformation2 ai = new cAddressInformation2();

                    if (flag_1 == true)
                    {
                        ai.m_device_address_type = address_type;
                    }
                    if (flag_2 == true)
                    {
                        ai.m_device_address_value = address_value;
                    }

                    return ai;
                }
            }

            return null;
        }
    }

    //////////
    // note
    // this class duplicates the one above - adding a 16-bit address handling for D104 commands
    // the initial definition (above) relies on implicitly assuming that a value is of 8-bit only - which it is - but this makes it clearer
    public class cAddressInformation3
    {
        /// <summary>
        /// In this two-byte form, GetAddressData puts the address byte in the high byte and the
        /// instance byte in the low byte. Apart from VALUE with the 16-bit flag, the instance byte
        /// is always the device byte 0xFE. Groups here run 0..31 instead of 0..15.
        /// </summary>
        public Nullable<eDeviceAddressType> m_device_address_type;
        public Nullable<int> m_device_address_value;
        /// <summary>
        /// This flag is read only for the VALUE type. When it is true, the value's bits 8..15 are
        /// the address byte and bits 0..7 the instance byte; when it is false, the low byte is the
        /// address and the instance is the device byte.
        /// </summary>
        public bool m_value_as_16bit;

        // options definition constructor
        internal cAddressInformation3() { }

        // default constructor
        public cAddressInformation3(Nullable<eDeviceAddressType> device_address_type, Nullable<int> device_address_value)
        {
            m_device_address_type = device_address_type;
            m_device_address_value = device_address_value;
            // The two-argument form always treats a VALUE as a single address byte.
            m_value_as_16bit = false;
        }

        public cAddressInformation3(Nullable<eDeviceAddressType> device_address_type, Nullable<int> device_address_value, bool value_as_16bit)
        {
            m_device_address_type = device_address_type;
            m_device_address_value = device_address_value;
            m_value_as_16bit = value_as_16bit;
        }

        // copy constructor
        public cAddressInformation3(cAddressInformation3 ai)
        {
            if (ai == null)
            {
                // As in cAddressInformation2, a null source gives a broadcast with no value,
                // treated as one byte.
                m_device_address_type = eDeviceAddressType.BROADCAST;
                m_device_address_value = null;
                m_value_as_16bit = false;
            }
            else
            {
                m_device_address_type = ai.m_device_address_type;
                m_device_address_value = ai.m_device_address_value;
                m_value_as_16bit = ai.m_value_as_16bit;
            }
        }

        // methods
        public override string ToString()
        {
            // The address and instance parts each start invalid, and the result is invalid unless
            // every branch sets both.
            String address = "Invalid address";
            String instance = "Invalid address";
            if (m_device_address_type.HasValue == true)
            {
                switch (m_device_address_type)
                {
                    case eDeviceAddressType.VALUE:
                        if (m_device_address_value.HasValue == true && m_value_as_16bit == false)
                        {
                            address = "address byte = 0x" + (m_device_address_value.Value & 0xFF).ToString("X2");
                            instance = "device";
                        }
                        else if (m_device_address_value.HasValue == true && m_value_as_16bit == true)
                        {
                            // For example, 0x1234 as 16-bit prints "address byte = 0x12 / instance
                            // byte = 0x34".
                            address = "address byte = 0x" + ((m_device_address_value.Value >> 8) & 0xFF).ToString("X2");
                            instance = "instance byte = 0x" + (m_device_address_value.Value & 0xFF).ToString("X2");
                        }
                        break;
                    case eDeviceAddressType.BROADCAST:
                        address = "broadcast";
                        instance = "device";
                        break;
                    case eDeviceAddressType.BROADCAST_UNADDRESSED:
                        address = "broadcast unaddressed";
                        instance = "device";
                        break;
                    case eDeviceAddressType.GROUP_ADDRESS:
                        // Groups 0..31 are accepted here, twice the range of cAddressInformation2.
                        if (m_device_address_value.HasValue == true && m_device_address_value >= 0 && m_device_address_value < 32)
                        {
                            address = "group address (" + m_device_address_value.Value.ToString() + ")";
                        }
                        // The instance is set even when the group is out of range, but the address
                        // is still invalid, so the result falls back to "Invalid address".
                        instance = "device";
                        break;
                    case eDeviceAddressType.SHORT_ADDRESS:
                        if (m_device_address_value.HasValue == true && m_device_address_value >= 0 && m_device_address_value < 64)
                        {
                            address = "short address (" + m_device_address_value.Value.ToString() + ")";
                        }
                        instance = "device";
                        break;
                    default:
                        break;
                }
                // This combines the parts only when both were set. A case that sets only the
                // instance, such as an out-of-range short address, returns the plain invalid text.
                if (address != "Invalid address" && instance != "Invalid address")
                {
                    address = address + " / " + instance;
                }
                else
                {
                    address = "Invalid address";
                }
            }

            return address;
        }

        /// <summary>
        /// Abbreviated form of ToString with the same rules; D stands for the device instance, and
        /// the parts are joined with " / ".
        /// </summary>
        public string ToStringShort()
        {
            string address = "invalid";
            string instance = "invalid";
            if (m_device_address_type.HasValue == true)
            {
                switch (m_device_address_type)
                {
                    case eDeviceAddressType.VALUE:
                        if (m_device_address_value.HasValue == true && m_value_as_16bit == false)
                        {
                            address = "A byte = 0x" + (m_device_address_value.Value & 0xFF).ToString("X2");
                            instance = "D";
                        }
                        else if (m_device_address_value.HasValue == true && m_value_as_16bit == true)
                        {
                            address = "A byte = 0x" + ((m_device_address_value.Value >> 8) & 0xFF).ToString("X2");
                            instance = "I byte = 0x" + (m_device_address_value.Value & 0xFF).ToString("X2");
                        }
                        break;
                    case eDeviceAddressType.BROADCAST:
                        address = "B";
                        instance = "D";
                        break;
                    case eDeviceAddressType.BROADCAST_UNADDRESSED:
                        address = "BU";
                        instance = "D";
                        break;
                    case eDeviceAddressType.GROUP_ADDRESS:
                        if (m_device_address_value.HasValue == true && m_device_address_value >= 0 && m_device_address_value < 32)
                        {
                            address = "GA (" + m_device_address_value.Value.ToString() + ")";
                        }
                        instance = "D";
                        break;
                    case eDeviceAddressType.SHORT_ADDRESS:
                        if (m_device_address_value.HasValue == true && m_device_address_value >= 0 && m_device_address_value < 64)
                        {
                            address = "SA (" + m_device_address_value.Value.ToString() + ")";
                        }
                        instance = "D";
                        break;
                    default:
                        break;
                }
                // As in ToString, one missing part makes the whole result "invalid".
                if (address != "invalid" && instance != "invalid")
                {
                    address = address + " / " + instance;
                }
                else
                {
                    address = "invalid";
                }
            }

            return address;
        }

        //////////////////////////////////////////////////////////////////////
        // static methods

        internal static Nullable<ushort> GetAddressData(cAddressInformation3 ai)
        {
            // Both parts start null, and the method returns a value only if the switch fills both
            // of them.
            Nullable<byte> address = null;
            Nullable<byte> instance = null;

            if (ai != null && ai.m_device_address_type.HasValue == true)
            {
                switch (ai.m_device_address_type)
                {
                    case eDeviceAddressType.VALUE:
                        {
                            if (ai.m_device_address_value.HasValue == true && ai.m_value_as_16bit == false)
                            {
                                // An 8-bit VALUE keeps only its low byte as the address, so 0x1234
                                // becomes 0x34FE.
                                address = (byte)(ai.m_device_address_value.Value & 0xFF);
                                instance = GetDevice();
                            }
                            else if (ai.m_device_address_value.HasValue == true && ai.m_value_as_16bit == true)
                            {
                                // A 16-bit VALUE passes through unchanged, so 0x1234 gives address
                                // 0x12 and instance 0x34, which are rebuilt into 0x1234.
                                address = (byte)((ai.m_device_address_value.Value >> 8) & 0xFF);
                                instance = (byte)(ai.m_device_address_value.Value & 0xFF);
                            }
                            break;
                        }
                    case eDeviceAddressType.BROADCAST:
                        {
                            address = GetBroadcast();
                            instance = GetDevice();
                            break;
                        }
                    case eDeviceAddressType.BROADCAST_UNADDRESSED:
                        {
                            address = GetBroadcastUnaddressed();
                            instance = GetDevice();
                            break;
                        }
                    case eDeviceAddressType.GROUP_ADDRESS:
                        {
                            if (ai.m_device_address_value.HasValue == true && ai.m_device_address_value >= 0 && ai.m_device_address_value < 32)
                            {
                                // GetGroupAddress masks to 5 bits, so the range check above is
                                // what rejects 32 and above.
                                address = GetGroupAddress(ai.m_device_address_value.Value);
                            }
                            instance = GetDevice();
                            break;
                        }
                    case eDeviceAddressType.SHORT_ADDRESS:
                        {
                            if (ai.m_device_address_value.HasValue == true && ai.m_device_address_value >= 0 && ai.m_device_address_value < 64)
                            {
                                // For example, short address 5 gives 0x0B, and combined with the
                                // device byte the result is 0x0BFE.
                                address = GetShortAddress(ai.m_device_address_value.Value);
                            }
                            instance = GetDevice();
                            break;
                        }
                    default:
                        break;
                }
            }
            // This check also covers a null ai or type, since both parts are still null then.
            if (address.HasValue == true && instance.HasValue == true)
            {
                // The address goes in the high byte. For example, broadcast gives 0xFFFE and
                // broadcast unaddressed gives 0xFDFE.
                return (ushort)((address.Value << 8) | instance.Value);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same fill-in rules as cAddressInformation2.ReplaceIfNeeded, but the 16-bit flag is
        /// copied whenever the value is copied, so a value is never paired with the other object's
        /// flag.
        /// </summary>
        internal void ReplaceIfNeeded(cAddressInformation3 ai)
        {
            if (ai != null)
            {
                // copy?
                if (m_device_address_type.HasValue == false)
                {
                    if (ai.m_device_address_type.HasValue == true)
                    {
                        m_device_address_type = ai.m_device_address_type;
                        m_device_address_value = ai.m_device_address_value;
                        // The flag travels with the value, since the same number encodes a
                        // different address depending on it.
                        m_value_as_16bit = ai.m_value_as_16bit;
                    }
                }
                else
                {
                    // check for complete missing information
                    if (m_device_address_type == eDeviceAddressType.GROUP_ADDRESS ||
                        m_device_address_type == eDeviceAddressType.SHORT_ADDRESS ||
                        m_device_address_type == eDeviceAddressType.VALUE)
                    {
                        // if we do not have an address specified
                        if (m_device_address_value.HasValue == false)
                        {
                            // if the new value has the same address type
                            if (ai.m_device_address_type == m_device_address_type)
                            {
                                // copy the address
                                m_device_address_value = ai.m_device_address_value;
                                // Copying the flag here keeps a borrowed 16-bit value from being
                                // read as a single byte.
                                m_value_as_16bit = ai.m_value_as_16bit;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0xFF. There is no selector parameter in this form, since the low bit is always
        /// set.
        /// </summary>
        static public byte GetBroadcast()
        {
            // general: 1111 1111
            return (byte)(0xFE | 0x01);
        }

        /// <summary>
        /// Returns 0xFD.
        /// </summary>
        static public byte GetBroadcastUnaddressed()
        {
            // general: 1111 1101
            return (byte)(0xFD | 0x01);
        }

        /// <summary>
        /// The group is masked to 5 bits, so callers must range-check. For example, group 5 gives
        /// 0x0A | 0x81 = 0x8B, and group 31 gives 0xBF.
        /// </summary>
        static public byte GetGroupAddress(int group)
        {
            // general: 10gg ggg1
            // insert the group number (0-31) shifted to the left;
            // remove the last bit (LSB),
            // insert the prefix bits into the unused bits
            group = ((group & (0x1F)) << 1) | 0x81;
            // The prefix bit 0x80 together with the 5-bit group limit keeps the result within
            // 0x81..0xBF.
            return (byte)group;
        }

        /// <summary>
        /// Masking with 0x3F wraps values above 63. For example, 5 gives 0x0B and 63 gives 0x7F.
        /// </summary>
        static public byte GetShortAddress(int short_address)
        {
            // general: 0aaa aaa1
            // insert the address bits shifted to the left,
            // set the last bit (LSB)
            short_address = ((short_address & (0x3F)) << 1) | 0x01;
            return (byte)short_address;
        }

        /// <summary>
        /// The instance byte used with every address type except 16-bit VALUE.
        /// </summary>
        static public byte GetDevice()
        {
            // general: 1111 1110
            return (byte)0xFE;
        }

        /// <summary>
        /// Writes under the same keys as cAddressInformation2, so either class can read what the
        /// other stored. The type and the value are written, and the 16-bit flag when it is set.
        /// </summary>
        static public List<JalreRio.TimeElement.sData> GetDataAddressInformation(cAddressInformation3 address_info)
        {
            // As in cAddressInformation2, a null object gives null and an object with nothing set
            // gives an empty list.
            if (address_info == null)
            {
                return null;
            }

            List<JalreRio.TimeElement.sData> data_list = new List<JalreRio.TimeElement.sData>();

            if (address_info.m_device_address_type.HasValue == true)
            {
                data_list.Add(new JalreRio.TimeElement.sData("Command address info device address type", address_info.m_device_address_type));
            }
            if (address_info.m_device_address_value.HasValue == true)
            {
                data_list.Add(new JalreRio.TimeElement.sData("Command address info device address value", address_info.m_device_address_value));
            }
            // A false flag is not written, which is how it reads back when the key is absent.
            if (address_info.m_value_as_16bit == true)
            {
                data_list.Add(new JalreRio.TimeElement.sData("Command address info device address value as 16 bit", address_info.m_value_as_16bit));
            }

            return data_list;
        }

        /// <summary>
        /// Creates an address information object if any relevant tag is found.
        /// Otherwise it returns null.
        /// </summary>
        static public cAddressInformation3 GetAddressInformationFromElement(JalreRio.TimeElement.cTimeElement element)
        {
            // setup fallback variables
            eDeviceAddressType address_type = eDeviceAddressType.BROADCAST;
            // These values only satisfy the ref requirement. They are copied into the result only
            // when the matching GetData call succeeds.
            int address_value = 0;

            // Only MACRO_COMMAND elements are read. Any other tag returns null, and a null element
            // throws.
            if ((JalreRio.Tag.Defines.eMacroTag)element.GetTag() == JalreRio.Tag.Defines.eMacroTag.MACRO_COMMAND)
            {
                // get flags - note do not combine this into the if because we might get short circuited
                bool flag_1 = element.GetData<eDeviceAddressType>("Command address info device address type", ref address_type);
                bool flag_2 = element.GetData<int>("Command address info device address value", ref address_value);

                if (flag_1 == true || flag_2 == true)
                {
                    // Built through the internal constructor. The 16-bit flag stays false unless
                    // it was stored.
                    cAddressInformation3 ai = new cAddressInformation3();
                    // The return value of this call is not checked. The flag alone never causes an
                    // object to be created; it is read only once a type or value key was found.
                    element.GetData<bool>("Command address info device address value as 16 bit", ref ai.m_value_as_16bit);

                    if (flag_1 == true)
                    {
                        ai.m_device_address_type = address_type;
                    }
                    if (flag_2 == true)
                    {
                        ai.m_device_address_value = address_value;
                    }

                    // A returned object can still have a null type or value; ReplaceIfNeeded can
                    // fill these, and ToString and GetAddressData report them as invalid.
                    return ai;
                }
            }

            return null;
        }
    }
}
