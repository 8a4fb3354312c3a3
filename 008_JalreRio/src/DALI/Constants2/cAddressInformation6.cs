/*
 * Holds an event address as a nullable type selector plus two nullable numeric values, and turns
 * it into either readable text or a 16-bit payload word. The type decides how the two values are
 * range-checked and which static bit-layout helper packs them. A null or out-of-range part yields
 * an "invalid" string or a null payload rather than an exception. The same three fields are
 * written to and read back from a cTimeElement under three fixed key strings, so the writer and
 * the reader must keep those strings identical. ReplaceIfNeeded merges a second instance into this
 * one by filling gaps only.
 */
using System.Collections.Generic;
using JalreRio.TimeElement;

namespace JalreRio.DALI.Constants2
{
    /// <summary>
    /// Every field is public and nullable, so a partly filled address is a normal state, and each
    /// consumer checks for null before casting.
    /// </summary>
    public class cAddressInformation6
    {
        /// <summary>
        /// Selects how the two values are read. When it is null there is no address, and all
        /// formatting and encoding report invalid or null.
        /// </summary>
        public eEventAddressType? m_event_address_type;
        /// <summary>
        /// First part of the address. For VALUE it is the raw value, of which only the low 14 bits
        /// are used. Otherwise it is the short address (0..63), or the group address, instance type
        /// or instance group (0..31), depending on the type.
        /// </summary>
        public int? m_event_address_value_1;
        /// <summary>
        /// Second part of the address, an instance type or number in 0..31. VALUE never reads it.
        /// </summary>
        public int? m_event_address_value_2;

        /// <summary>
        /// Leaves all three fields null so a reader can set only the parts it actually found.
        /// </summary>
        internal cAddressInformation6()
        {
        }

        /// <summary>
        /// Stores the parts as given, including nulls. Nothing is range-checked here, so bad values
        /// only show up later as invalid text or a null payload.
        /// </summary>
        public cAddressInformation6(eEventAddressType? event_address_type, int? event_address_value_1, int? event_address_value_2)
        {
            m_event_address_type = event_address_type;
            m_event_address_value_1 = event_address_value_1;
            m_event_address_value_2 = event_address_value_2;
        }

        /// <summary>
        /// Copies the three fields from another instance.
        /// </summary>
        public cAddressInformation6(cAddressInformation6 ai)
        {
            // A null source gives a concrete default rather than an empty address: short address 0
            // and instance number 0, which ToString prints as "short address (0) / instance number
            // (0)".
            if (ai == null)
            {
                m_event_address_type = eEventAddressType.SHORT_ADDRESS_INSTANCE_NUMBERS;
                m_event_address_value_1 = 0;
                m_event_address_value_2 = 0;
            }
            else
            {
                m_event_address_type = ai.m_event_address_type;
                m_event_address_value_1 = ai.m_event_address_value_1;
                m_event_address_value_2 = ai.m_event_address_value_2;
            }
        }

        /// <summary>
        /// Produces the long readable form. Its range checks mirror GetAddressData, so text is
        /// produced only for addresses that would also encode.
        /// </summary>
        public override string ToString()
        {
            // Stays the result when the type is null or has no case below, when a needed value is
            // null, or when a value is out of range.
            string address = "Invalid address";

            if (m_event_address_type == null)
            {
                return address;
            }

            // The cast cannot fail after the null check above. Enum values with no case below fall
            // out of the switch and keep the invalid text.
            switch ((eEventAddressType)m_event_address_type)
            {
                case eEventAddressType.VALUE:

                    if (m_event_address_value_1 != null)
                    {
                        // Only the low 14 bits are shown. For example, a value of -1 masks to
                        // 0x3FFF and prints "event source information = 0x3FFF".
                        address = "event source information = 0x" + (((int)m_event_address_value_1) & 0x3FFF).ToString("X4");
                    }
                    break;

                case eEventAddressType.SHORT_ADDRESS_INSTANCE_TYPES:

                    if (m_event_address_value_1 != null && m_event_address_value_2 != null)
                    {
                        // Short addresses allow 0..63 and the second value 0..31. Short address 64
                        // fails here and leaves the invalid text.
                        if ((int)m_event_address_value_1 >= 0 && (int)m_event_address_value_1 < 64 &&
                            (int)m_event_address_value_2 >= 0 && (int)m_event_address_value_2 < 32)
                        {
                            address = "short address (" + m_event_address_value_1 + ") / instance type (" + m_event_address_value_2 + ")";
                        }
                    }
                    break;

                case eEventAddressType.SHORT_ADDRESS_INSTANCE_NUMBERS:

                    if (m_event_address_value_1 != null && m_event_address_value_2 != null)
                    {
                        if ((int)m_event_address_value_1 >= 0 && (int)m_event_address_value_1 < 64 &&
                            (int)m_event_address_value_2 >= 0 && (int)m_event_address_value_2 < 32)
                        {
                            address = "short address (" + m_event_address_value_1 + ") / instance number (" + m_event_address_value_2 + ")";
                        }
                    }
                    break;

                case eEventAddressType.GROUP_ADDRESS_INSTANCE_TYPES:

                    if (m_event_address_value_1 != null && m_event_address_value_2 != null)
                    {
                        // Group addresses are limited to 0..31, unlike the 0..63 range for short
                        // addresses above.
                        if ((int)m_event_address_value_1 >= 0 && (int)m_event_address_value_1 < 32 &&
                            (int)m_event_address_value_2 >= 0 && (int)m_event_address_value_2 < 32)
                        {
                            address = "group address (" + m_event_address_value_1 + ") / instance type (" + m_event_address_value_2 + ")";
                        }
                    }
                    break;

                case eEventAddressType.INSTANCE_TYPES_INSTANCE_NUMBERS:

                    if (m_event_address_value_1 != null && m_event_address_value_2 != null)
                    {
                        if ((int)m_event_address_value_1 >= 0 && (int)m_event_address_value_1 < 32 &&
                            (int)m_event_address_value_2 >= 0 && (int)m_event_address_value_2 < 32)
                        {
                            address = "instance type (" + m_event_address_value_1 + ") / instance number (" + m_event_address_value_2 + ")";
                        }
                    }
                    break;

                case eEventAddressType.INSTANCE_GROUPS_INSTANCE_TYPES:

                    if (m_event_address_value_1 != null && m_event_address_value_2 != null)
                    {
                        if ((int)m_event_address_value_1 >= 0 && (int)m_event_address_value_1 < 32 &&
                            (int)m_event_address_value_2 >= 0 && (int)m_event_address_value_2 < 32)
                        {
                            address = "instance group (" + m_event_address_value_1 + ") / instance type (" + m_event_address_value_2 + ")";
                        }
                    }
                    break;
            }

            return address;
        }

        /// <summary>
        /// Same checks and cases as ToString with abbreviated labels, returning "invalid" on any
        /// failure. Both methods must be changed together to stay consistent.
        /// </summary>
        public string ToStringShort()
        {
            string address = "invalid";

            if (m_event_address_type == null)
            {
                return address;
            }

            switch ((eEventAddressType)m_event_address_type)
            {
                case eEventAddressType.VALUE:

                    if (m_event_address_value_1 != null)
                    {
                        // For example, a value of 0x14005 masks to 0x0005, giving "ESI = 0x0005".
                        address = "ESI = 0x" + (((int)m_event_address_value_1) & 0x3FFF).ToString("X4");
                    }
                    break;

                case eEventAddressType.SHORT_ADDRESS_INSTANCE_TYPES:

                    if (m_event_address_value_1 != null && m_event_address_value_2 != null)
                    {
                        if ((int)m_event_address_value_1 >= 0 && (int)m_event_address_value_1 < 64 &&
                            (int)m_event_address_value_2 >= 0 && (int)m_event_address_value_2 < 32)
                        {
                            address = "SA (" + m_event_address_value_1 + ") / IT (" + m_event_address_value_2 + ")";
                        }
                    }
                    break;

                case eEventAddressType.SHORT_ADDRESS_INSTANCE_NUMBERS:

                    if (m_event_address_value_1 != null && m_event_address_value_2 != null)
                    {
                        if ((int)m_event_address_value_1 >= 0 && (int)m_event_address_value_1 < 64 &&
                            (int)m_event_address_value_2 >= 0 && (int)m_event_address_value_2 < 32)
                        {
                            address = "SA (" + m_event_address_value_1 + ") / IN (" + m_event_address_value_2 + ")";
                        }
                    }
                    break;

                case eEventAddressType.GROUP_ADDRESS_INSTANCE_TYPES:

                    if (m_event_address_value_1 != null && m_event_address_value_2 != null)
                    {
                        if ((int)m_event_address_value_1 >= 0 && (int)m_event_address_value_1 < 32 &&
                            (int)m_event_address_value_2 >= 0 && (int)m_event_address_value_2 < 32)
                        {
                            address = "GA (" + m_event_address_value_1 + ") / IT (" + m_event_address_value_2 + ")";
                        }
                    }
                    break;

                case eEventAddressType.INSTANCE_TYPES_INSTANCE_NUMBERS:

                    if (m_event_address_value_1 != null && m_event_address_value_2 != null)
                    {
                        if ((int)m_event_address_value_1 >= 0 && (int)m_event_address_value_1 < 32 &&
                            (int)m_event_address_value_2 >= 0 && (int)m_event_address_value_2 < 32)
                        {
                            address = "IT (" + m_event_address_value_1 + ") / IN (" + m_event_address_value_2 + ")";
                        }
                    }
                    break;

                case eEventAddressType.INSTANCE_GROUPS_INSTANCE_TYPES:

                    if (m_event_address_value_1 != null && m_event_address_value_2 != null)
                    {
                        if ((int)m_event_address_value_1 >= 0 && (int)m_event_address_value_1 < 32 &&
                            (int)m_event_address_value_2 >= 0 && (int)m_event_address_value_2 < 32)
                        {
                            address = "IG (" + m_event_address_value_1 + ") / IT (" + m_event_address_value_2 + ")";
                        }
                    }
                    break;
            }

            return address;
        }

        /// <summary>
        /// Encodes the address into the 16-bit payload word through the matching Get... helper.
        /// Returns null for a null instance, a null type, a missing needed value, an out-of-range
        /// value, or a type with no case below.
        /// </summary>
        internal static ushort? GetAddressData(cAddressInformation6 ai)
        {
            ushort? address = null;

            if (ai != null && ai.m_event_address_type != null)
            {
                switch ((eEventAddressType)ai.m_event_address_type)
                {
                    case eEventAddressType.VALUE:

                        if (ai.m_event_address_value_1 != null)
                        {
                            // VALUE is passed through as its low 14 bits with no range check, so
                            // any int encodes.
                            address = (ushort)(((int)ai.m_event_address_value_1) & 0x3FFF);
                        }
                        break;

                    case eEventAddressType.SHORT_ADDRESS_INSTANCE_TYPES:

                        if (ai.m_event_address_value_1 != null && ai.m_event_address_value_2 != null)
                        {
                            // The range is checked before packing because the helpers silently
                            // mask their inputs. Without this check, short address 65 would encode
                            // as short address 1.
                            if ((int)ai.m_event_address_value_1 >= 0 && (int)ai.m_event_address_value_1 < 64 &&
                                (int)ai.m_event_address_value_2 >= 0 && (int)ai.m_event_address_value_2 < 32)
                            {
                                address = GetShortAddressInstanceType((int)ai.m_event_address_value_1, (int)ai.m_event_address_value_2);
                            }
                        }
                        break;

                    case eEventAddressType.SHORT_ADDRESS_INSTANCE_NUMBERS:

                        if (ai.m_event_address_value_1 != null && ai.m_event_address_value_2 != null)
                        {
                            if ((int)ai.m_event_address_value_1 >= 0 && (int)ai.m_event_address_value_1 < 64 &&
                                (int)ai.m_event_address_value_2 >= 0 && (int)ai.m_event_address_value_2 < 32)
                            {
                                address = GetShortAddressInstanceNumber((int)ai.m_event_address_value_1, (int)ai.m_event_address_value_2);
                            }
                        }
                        break;

                    case eEventAddressType.GROUP_ADDRESS_INSTANCE_TYPES:

                        if (ai.m_event_address_value_1 != null && ai.m_event_address_value_2 != null)
                        {
                            if ((int)ai.m_event_address_value_1 >= 0 && (int)ai.m_event_address_value_1 < 32 &&
                                (int)ai.m_event_address_value_2 >= 0 && (int)ai.m_event_address_value_2 < 32)
                            {
                                address = GetGroupAddressInstanceType((int)ai.m_event_address_value_1, (int)ai.m_event_address_value_2);
                            }
                        }
                        break;

                    case eEventAddressType.INSTANCE_TYPES_INSTANCE_NUMBERS:

                        if (ai.m_event_address_value_1 != null && ai.m_event_address_value_2 != null)
                        {
                            if ((int)ai.m_event_address_value_1 >= 0 && (int)ai.m_event_address_value_1 < 32 &&
                                (int)ai.m_event_address_value_2 >= 0 && (int)ai.m_event_address_value_2 < 32)
                            {
                                address = GetInstanceTypeInstanceNumber((int)ai.m_event_address_value_1, (int)ai.m_event_address_value_2);
                            }
                        }
                        break;

                    case eEventAddressType.INSTANCE_GROUPS_INSTANCE_TYPES:

                        if (ai.m_event_address_value_1 != null && ai.m_event_address_value_2 != null)
                        {
                            if ((int)ai.m_event_address_value_1 >= 0 && (int)ai.m_event_address_value_1 < 32 &&
                                (int)ai.m_event_address_value_2 >= 0 && (int)ai.m_event_address_value_2 < 32)
                            {
                                address = GetInstanceGroupInstanceType((int)ai.m_event_address_value_1, (int)ai.m_event_address_value_2);
                            }
                        }
                        break;
                }
            }

            return address;
        }


        /// <summary>
        /// Merges ai into this instance without overwriting parts already set. A null ai changes
        /// nothing.
        /// </summary>
        internal void ReplaceIfNeeded(cAddressInformation6 ai)
        {
            if (ai != null)
            {
                // With no type of its own, this instance takes ai's whole address, including any
                // null values in it, but only when ai has a type.
                if (m_event_address_type == null)
                {
                    if (ai.m_event_address_type != null)
                    {
                        m_event_address_type = ai.m_event_address_type;
                        m_event_address_value_1 = ai.m_event_address_value_1;
                        m_event_address_value_2 = ai.m_event_address_value_2;
                    }
                }
                else
                {
                    // For the listed types, each missing value is filled from ai only when both
                    // sides have the same type, so values from a differently shaped address are
                    // never mixed in. A type outside this list leaves the instance unchanged.
                    if (m_event_address_type.Value == eEventAddressType.SHORT_ADDRESS_INSTANCE_TYPES ||
                        m_event_address_type.Value == eEventAddressType.SHORT_ADDRESS_INSTANCE_NUMBERS ||
                        m_event_address_type.Value == eEventAddressType.GROUP_ADDRESS_INSTANCE_TYPES ||
                        m_event_address_type.Value == eEventAddressType.INSTANCE_TYPES_INSTANCE_NUMBERS ||
                        m_event_address_type.Value == eEventAddressType.INSTANCE_GROUPS_INSTANCE_TYPES ||
                        m_event_address_type.Value == eEventAddressType.VALUE)
                    {
                        // A non-null value is kept as it is; only gaps are filled.
                        if (m_event_address_value_1 == null)
                        {
                            if (ai.m_event_address_type == m_event_address_type)
                            {
                                m_event_address_value_1 = ai.m_event_address_value_1;
                            }
                        }

                        if (m_event_address_value_2 == null)
                        {
                            if (ai.m_event_address_type == m_event_address_type)
                            {
                                m_event_address_value_2 = ai.m_event_address_value_2;
                            }
                        }
                    }
                }
            }
        }


        /* This is the powercycle define for dali2 data payload */
        public static ushort GetDevicePowerCycle()
        {
            // Returns a fixed word and takes no inputs.
            return 0x3FB8;
        }

        /* This is the shortaddress,InstanceType define for dali2 data payload */
        public static ushort GetShortAddressInstanceType(int short_address, int instance_type)
        {
            // Places the short address in bits 7..12 and the instance type in bits 0..4. For
            // example, (5, 3) gives (5 << 7) | 3 = 0x283. Inputs are masked, so out-of-range
            // values wrap instead of failing.
            return (ushort)(((short_address & 0x3f) << 7) | (instance_type & 0x1f));
        }

        /* This is the shortaddress,InstanceNumber define for dali2 data payload */
        public static ushort GetShortAddressInstanceNumber(int short_address, int instance_number)
        {
            // Same layout as the instance-type form, with bit 5 also set. For example, (5, 3)
            // gives 0x280 | 0x20 | 3 = 0x2A3.
            return (ushort)(((short_address & 0x3f) << 7) | ((0b0010_0000) | (instance_number & 0x1f)));
        }

        /* This is the GroupAddress,InstanceType define for dali2 data payload */
        public static ushort GetGroupAddressInstanceType(int group_address, int instance_type)
        {
            // Puts the group address in bits 7..11 and sets bit 13. For example, (2, 4) gives
            // 0x100 | 0x2000 | 4 = 0x2104.
            return (ushort)(((group_address & 0x1f) << 7) | ((0b0010_0000_0000_0000) | (instance_type & 0x1f)));
        }

        /* This is the InstanceType,InstanceNumber define for dali2 data payload */
        public static ushort GetInstanceTypeInstanceNumber(int instance_type, int instance_number)
        {
            // Sets both bit 13 and bit 5. For example, (1, 2) gives 0x80 | 0x2000 | 0x20 | 2 =
            // 0x20A2.
            return (ushort)(((instance_type & 0x1f) << 7) | ((0b0010_0000_0000_0000) | (0b0010_0000) | (instance_number & 0x1f)));
        }

        /* This is the InstanceGroup,InstanceType define for dali2 data payload */
        public static ushort GetInstanceGroupInstanceType(int instance_group, int instance_type)
        {
            // Sets bits 12 and 13. For example, (3, 1) gives 0x180 | 0x3000 | 1 = 0x3181.
            return (ushort)(((instance_group & 0x1f) << 7) | ((0b0011_0000_0000_0000) | (instance_type & 0x1f)));
        }

        /*
         * These are the TimeElement gets and sets for cAddressInformation
         */
        public static List<sData> GetDataAddressInformation(cAddressInformation6 address_info)
        {
            // A null input gives null, while an instance with all fields null gives an empty list,
            // so callers must handle both.
            if (address_info != null)
            {
                List<sData> data = new List<sData>();

                // Only non-null fields are added, so reading the list back leaves missing parts
                // null instead of zero.
                if (address_info.m_event_address_type != null)
                {
                    data.Add(new sData("Command address info device address type", address_info.m_event_address_type));
                }

                if (address_info.m_event_address_value_1 != null)
                {
                    data.Add(new sData("Command address info device address value", address_info.m_event_address_value_1));
                }

                if (address_info.m_event_address_value_2 != null)
                {
                    // This key holds the second value despite its wording. It must match the key
                    // read in GetAddressInformationFromElement exactly.
                    data.Add(new sData("Command address info instance address type", address_info.m_event_address_value_2));
                }

                return data;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Rebuilds an instance from a time element's data, reversing GetDataAddressInformation.
        /// The element must not be null, because GetTag is called on it.
        /// </summary>
        public static cAddressInformation6 GetAddressInformationFromElement(cTimeElement element)
        {
            // These defaults only serve as ref targets for GetData. They reach the result only
            // when the matching key was found.
            eEventAddressType address_type = eEventAddressType.VALUE;
            int address_value_1 = 0;
            int address_value_2 = 0;

            // Only elements tagged as macro commands are read for address data; any other tag
            // returns null.
            if ((JalreRio.Tag.Defines.eMacroTag)element.GetTag() == JalreRio.Tag.Defines.eMacroTag.MACRO_COMMAND)
            {
                // The bool returned by each GetData is taken as whether that key was present.
                bool address_type_found = element.GetData<eEventAddressType>("Command address info device address type", ref address_type);
                bool address_value_1_found = element.GetData<int>("Command address info device address value", ref address_value_1);
                bool address_value_2_found = element.GetData<int>("Command address info instance address type", ref address_value_2);

                // If none of the three keys was found the result is null, not an empty instance,
                // so callers can tell a missing address from a partial one.
                if (address_type_found || address_value_1_found || address_value_2_found)
                {
                    // Uses the internal constructor so parts that were not found stay null, which
                    // later lets ReplaceIfNeeded fill them.
                    cAddressInformation6 address_info = new cAddressInformation6();
                    
                    if (address_type_found)
                    {
                        address_info.m_event_address_type = address_type;
                    }

                    if (address_value_1_found)
                    {
                        address_info.m_event_address_value_1 = address_value_1;
                    }

                    if (address_value_2_found)
                    {
                        address_info.m_event_address_value_2 = address_value_2;
                    }

                    return address_info;
                }
            }

            return null;
        }
    }
}
