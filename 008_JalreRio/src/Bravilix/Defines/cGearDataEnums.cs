/*
 * Works out which value wrapper types a gear data record must carry, and defines typed value
 * classes for the general part's segment 0. GetPart and GetSegment split a 16-bit memory type into
 * a 12-bit part and a 4-bit segment. GetValueTypes then hands off three times: first on the part
 * to a per-part class, then on the segment to a nested class, and last on the variable index to a
 * fixed type list. IsValid uses that chain to check a record's value count. Each value class sets
 * its data type once, from its own class name, and adds its values in the order its type list
 * gives.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnums
    {
        /// <summary>
        /// Keeps only the low 12 bits as the part number, because the top 4 bits hold the segment.
        /// For 0x2ABC the lookup receives 0xABC (2748), and GetSegment on the same input yields 2.
        /// UNKNOWN is passed to GetEnum as the fallback value.
        /// </summary>
        public static ePartSelection GetPart(ushort memory_type)
        {
            return SupportLibrary.Enum.cEnum.GetEnum<ePartSelection>(memory_type & 0xFFF, ePartSelection.UNKNOWN);
        }

        /// <summary>
        /// Shifts the top nibble of the 16-bit value down and masks it, so the result is always
        /// 0–15 and fits in a byte. For 0xF001 the result is 15.
        /// </summary>
        public static byte GetSegment(ushort memory_type)
        {
            return (byte)((memory_type >> 12) & 0xF);
        }

        /// <summary>
        /// The first of three dispatch levels. The part picks a per-part class, and that class
        /// re-checks the part before looking at segment and variable. A part with no case here
        /// gives null, as does a null data_type, so callers must read null as "layout not known"
        /// and not as an empty layout.
        /// </summary>
        public static List<Type> GetValueTypes(cGearDataType data_type)
        {
            // The ?. operator turns a null data_type into a null part, which matches no case and
            // reaches the null return instead of throwing.
            switch (data_type?.m_part) 
            {
                case ePartSelection.PART_101_102__GENERAL:
                    return c101_102__GENERAL.GetValueTypes(data_type);

                case ePartSelection.PART_101_102__CONTROL_GEAR:
                    return c101_102__CONTROL_GEAR.GetValueTypes(data_type);

                case ePartSelection.PART_102_DEVICE_TYPES__201:
                    return cDeviceTypes__201.GetValueTypes(data_type);

                case ePartSelection.PART_102_DEVICE_TYPES__202:
                    return cDeviceTypes__202.GetValueTypes(data_type);

                case ePartSelection.PART_102_DEVICE_TYPES__207:
                    return cDeviceTypes__207.GetValueTypes(data_type);

                case ePartSelection.PART_102_DEVICE_TYPES__209:
                    return cDeviceTypes__209.GetValueTypes(data_type);

                case ePartSelection.PART_102_MEMBANKS__GENERAL:
                    return c102_MEMBANKS__GENERAL.GetValueTypes(data_type);

                case ePartSelection.PART_102_MEMBANKS__MEMORY_DATA:
                    return c102_MEMBANKS__MEMORY_DATA.GetValueTypes(data_type);

                default:
                   break;
            }
            return null;
        }

        /// <summary>
        /// Checks counts only. It does not check whether each stored value's runtime type matches
        /// the Type at the same position. A null record, an unknown layout or a null value list all
        /// return false.
        /// </summary>
        public static bool IsValid(cGearData gear_data)
        {
            if (gear_data != null)
            {
                List<Type> types = GetValueTypes(gear_data.m_data_type);
                if ((types != null) && (gear_data.m_values != null))
                {
                    // Example: a MEMORY record built from 38 well-typed values is compared with a
                    // layout of 34+2+2 entries and passes. A MEMORY record whose constructor fell
                    // into its catch holds 0 values and fails against any non-empty layout.
                    return (types.Count == gear_data.m_values.Count);
                }
            }
            return false;
        }

        public static partial class c101_102__GENERAL
        {
            /// <summary>
            /// Part tag shared by this class and its nested classes. cInternal101 refers to it
            /// unqualified because it is nested here.
            /// </summary>
            public const ePartSelection m_enum_p = ePartSelection.PART_101_102__GENERAL;

            /// <summary>
            /// Second dispatch level, keyed on the segment. The part is checked again so that a
            /// direct call with a data type from another part gets null and not a wrong layout.
            /// </summary>
            public static List<Type> GetValueTypes(cGearDataType data_type)
            {
                if (data_type != null)
                {
                    if (data_type.m_part == m_enum_p)
                    {
                        switch (data_type.m_segment)
                        {
                            // Works as a case label only because m_segment_id is a const. Making
                            // it a plain static field would stop this switch from compiling.
                            case cInternal101.m_segment_id:
                                return cInternal101.
                                    GetValueTypes(data_type);

                            case 1:
                                return cStatus101.
                                    GetValueTypes(data_type);

                            default:
                                break;
                        }
                    }
                }
                return null;
            }

            public static partial class cInternal101
            {
                /// <summary>
                /// Must agree with the literal segment 0 passed to every value class's
                /// cGearDataType below, or those records would be routed to a different segment.
                /// </summary>
                public const byte m_segment_id = 0;

                /// <summary>
                /// Repeats the part and segment checks so it is also correct when called directly,
                /// without the two outer dispatchers. Only then does it resolve the variable index
                /// into eVariables.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null)
                    {
                        if (data_type.m_part == m_enum_p)
                        {
                            if (data_type.m_segment == m_segment_id)
                            {
                                // The index is cast to int for GetEnum. An index with no
                                // eVariables member is given UNKNOWN as the fallback and reaches
                                // the default branch, which leads to the null return.
                                switch (SupportLibrary.Enum.cEnum.GetEnum<eVariables>((int)data_type.m_variable_index, eVariables.UNKNOWN))
                                {
                                    case eVariables.MEMORY:
                                        // Thirty-four unsigned chars, then two unsigned shorts,
                                        // then two bools. The MEMORY constructor reads its input
                                        // list in exactly this order and with these counts, so a
                                        // change to one must be made in the other.
                                        return SupportLibrary.List.cList<Type>.CreateList(new SupportLibrary.List.cList<Type>.sElement[] {
                                                                                      new SupportLibrary.List.cList<Type>.sElement(34, typeof(cUChar)),
                                                                                      new SupportLibrary.List.cList<Type>.sElement(2, typeof(cUShort)),
                                                                                      new SupportLibrary.List.cList<Type>.sElement(2, typeof(cBool)) });

                                    // Stacked labels share one layout: a single unsigned char.
                                    // Every one-byte variable in this segment is listed here.
                                    case eVariables.GEAR_MODUS:
                                    case eVariables.DEVICE_TYPE_MODUS_201:
                                    case eVariables.DEVICE_TYPE_MODUS_202:
                                    case eVariables.DEVICE_TYPE_MODUS_203:
                                    case eVariables.DEVICE_TYPE_MODUS_204:
                                    case eVariables.DEVICE_TYPE_MODUS_205:
                                    case eVariables.DEVICE_TYPE_MODUS_206:
                                    case eVariables.DEVICE_TYPE_MODUS_207:
                                    case eVariables.DEVICE_TYPE_MODUS_208:
                                    case eVariables.DEVICE_TYPE_MODUS_209:
                                    case eVariables.DEVICE_TYPE_MODUS_210:
                                    case eVariables.DEVICE_TYPE_MODUS_211:
                                    case eVariables.GEAR_BIT_TIMING_0:
                                    case eVariables.GEAR_BIT_TIMING_1:
                                    case eVariables.GEAR_BIT_TIMING_2:
                                    case eVariables.GEAR_BIT_TIMING_3:
                                    case eVariables.GEAR_BIT_TIMING_4:
                                    case eVariables.GEAR_BIT_TIMING_5:
                                    case eVariables.GEAR_BIT_TIMING_6:
                                    case eVariables.GEAR_BIT_TIMING_7:
                                    case eVariables.GEAR_BIT_TIMING_8:
                                    case eVariables.GEAR_BIT_TIMING_9:
                                    case eVariables.GEAR_BIT_TIMING_10:
                                    case eVariables.GEAR_BIT_TIMING_11:
                                    case eVariables.GEAR_BIT_TIMING_12:
                                    case eVariables.GEAR_BIT_TIMING_13:
                                    case eVariables.GEAR_BIT_TIMING_14:
                                    case eVariables.GEAR_BIT_TIMING_15:
                                    case eVariables.GEAR_BIT_TIMING_16:
                                    case eVariables.GEAR_BIT_TIMING_17:
                                    case eVariables.GEAR_BIT_TIMING_18:
                                    case eVariables.GEAR_BIT_TIMING_19:
                                    case eVariables.GEAR_BIT_TIMING_20:
                                    case eVariables.GEAR_BIT_TIMING_21:
                                        return SupportLibrary.List.cList<Type>.CreateList(new Type[] { typeof(cUChar) });

                                    // Both delay variables carry one unsigned short each.
                                    case eVariables.MIN_GEAR_ANSWER_DELAY:
                                    case eVariables.MAX_GEAR_ANSWER_DELAY:
                                        return SupportLibrary.List.cList<Type>.CreateList(new Type[] { typeof(cUShort) });

                                    // Both connection flags carry one bool each.
                                    case eVariables.DALI_BUS_CONNECTED:
                                    case eVariables.GEAR_MAINS_CONNECTED:
                                        return SupportLibrary.List.cList<Type>.CreateList(new Type[] { typeof(cBool) });

                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    // Reached when the part, the segment or the variable does not match. Callers
                    // such as IsValid treat this as invalid.
                    return null;
                }

                /// <summary>
                /// Holds the 38 values of the MEMORY variable, in the layout returned for
                /// eVariables.MEMORY above.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// In a static field initializer, GetCurrentMethod is the class's static
                    /// constructor, so DeclaringType.Name is "MEMORY". That name is looked up in
                    /// eVariables and cast to a byte to give the variable index. If the class is
                    /// renamed without a matching enum member, the lookup is given UNKNOWN as its
                    /// fallback. It runs once per class, not once per instance.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Expects at least 38 entries in v. Entries past index 37 are ignored.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        // Set before the try, so even a failed construction keeps its data type
                        // and IsValid can still find the layout it failed against.
                        m_data_type = _data_type;
                        try
                        {
                            // Indexes 0–33. Unboxing to byte? succeeds only for a boxed byte or
                            // null, so a boxed int with value 5 throws InvalidCastException here.
                            for (int i = 0; i < 34; i++)
                            {
                                m_values.Add((byte?)v[i]);
                            }
                            // Indexes 34 and 35 must be boxed ushort values or null.
                            for (int i = 34; i < 36; i++)
                            {
                                m_values.Add((ushort?)v[i]);
                            }
                            // Indexes 36 and 37 must be boxed bool values or null.
                            for (int i = 36; i < 38; i++)
                            {
                                m_values.Add((bool?)v[i]);
                            }
                        }
                        catch
                        {
                            // Catches a null v, a list shorter than 38, or a wrongly typed entry.
                            // It throws away any values already added, so no half-filled record
                            // remains, and no exception reaches the caller.
                            m_values = new List<object>();
                        }
                    }
                }

                /// <summary>
                /// One-value record whose single byte matches the one-cUChar layout chosen for
                /// GEAR_MODUS.
                /// </summary>
                public class GEAR_MODUS : aGearDataValue
                {
                    /// <summary>
                    /// The same name-based lookup as in MEMORY. Here the class name "GEAR_MODUS"
                    /// picks the eVariables member, so the name and the enum member must stay
                    /// spelled alike.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_MODUS(byte v)
                    {
                        m_data_type = _data_type;
                        // Boxed through byte?. A byte? that has a value boxes to a plain boxed
                        // byte, so this entry reads back the same way as the entries MEMORY
                        // stores.
                        m_values.Add((byte?)v);
                    }
                }

                /// <summary>
                /// The DEVICE_TYPE_MODUS classes differ only in their names. Each name alone sets
                /// the variable index through the static lookup, so a new class of this kind needs
                /// only a new name and a matching eVariables member.
                /// </summary>
                public class DEVICE_TYPE_MODUS_201 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// A non-nullable byte parameter, so unlike MEMORY there is no cast that can
                    /// fail and no catch. The record always holds exactly one value.
                    /// </summary>
                    public DEVICE_TYPE_MODUS_201(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)v);
                    }
                }

                public class DEVICE_TYPE_MODUS_202 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_202(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)v);
                    }
                }

                public class DEVICE_TYPE_MODUS_203 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_203(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)v);
                    }
                }

                public class DEVICE_TYPE_MODUS_204 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_204(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)v);
                    }
                }

                public class DEVICE_TYPE_MODUS_205 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_205(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)v);
                    }
                }

                public class DEVICE_TYPE_MODUS_206 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_206(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)v);
                    }
                }

                public class DEVICE_TYPE_MODUS_207 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_207(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)v);
                    }
                }

                public class DEVICE_TYPE_MODUS_208 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_208(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)v);
                    }
                }

                public class DEVICE_TYPE_MODUS_209 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_209(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)v);
                    }
                }

                public class DEVICE_TYPE_MODUS_210 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_210(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)v);
                    }
                }

                public class DEVICE_TYPE_MODUS_211 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_211(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)v);
                    }
                }

                /// <summary>
                /// Same pattern as the mode classes, and again the class name sets the variable
                /// index. The constructor parameter is a one-byte time value.
                /// </summary>
                public class GEAR_BIT_TIMING_0 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_0(byte time)
                    {
                        m_data_type = _data_type;
                        // Stores one byte, which matches the one-cUChar layout this variable gets
                        // in GetValueTypes.
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_1 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_1(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_2 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_2(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_3 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_3(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_4 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_4(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_5 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_5(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_6 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_6(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                /// <summary>
                /// A middle member of the GEAR_BIT_TIMING run. As with the others, only the class
                /// name, which fixes the index through eVariables, sets it apart.
                /// </summary>
                public class GEAR_BIT_TIMING_7 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_7(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_8 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_8(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_9 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_9(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_10 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_10(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_11 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_11(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_12 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_12(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_13 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_13(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_14 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_14(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_15 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_15(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_16 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_16(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_17 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_17(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                public class GEAR_BIT_TIMING_18 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_18(byte time)
                    {
                        m_data_type = _data_type;
                        m_values.Add((byte?)time);
                    }
                }

                /// <summary>
                /// The last value class in this segment. Like the others it is tied to part 101_102
                /// GENERAL and segment 0 through the literal arguments to cGearDataType.
                /// </summary>
                public class GEAR_BIT_TIMING_19 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, 0,
                                                  (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_19(byte time)
                    {
                        m_data_type = _data_type;
                        // One byte stored, so IsValid passes for any instance, because the
                        // single-unsigned-char layout expects exactly one value.
                        m_values.Add((byte?)time);
                    }
                }
            }
        }
    }
}
