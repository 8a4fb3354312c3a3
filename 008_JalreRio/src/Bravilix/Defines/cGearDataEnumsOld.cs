/*
 * Describes the typed layout of gear data values and checks whether a value list fits that layout.
 * A 16-bit memory type packs a part number in its low 12 bits and a segment in its top 4 bits, and
 * GetPart and GetSegment unpack them. GetValueTypes routes a cGearDataType in three steps: first
 * by part, then by segment, then by variable index. It ends in cInternal101, which returns the
 * value types for that variable, or null when any step finds no match. IsValid compares the length
 * of that list with the number of values a cGearData holds. The nested classes, named after
 * eVariables members, each build one value object tagged with a shared static data type, and that
 * type's variable index comes from the class's own name.
 */
using JalreRio.Bravilix.Defines;
using System.Collections.Generic;
using System;
using System.Linq;
using SupportLibrary.Reflection;

namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {
        /// <summary>
        /// Largest value a 16-bit unsigned integer can hold, 65535.
        /// </summary>
        public const ushort U16_MAX = 0xFFFF;

        // segment n of a part is IDX_n
        public enum eSegments
        {
            /// <summary>
            /// Members take the values 0 to 10 in declaration order, so a segment number from
            /// GetSegment lines up with IDX_n for n up to 10.
            /// </summary>
            IDX_0, IDX_1, IDX_2, IDX_3, IDX_4, IDX_5, IDX_6, IDX_7, IDX_8, IDX_9, IDX_10
        }

        /// <summary>
        /// Keeps the low 12 bits as the part number and maps it onto ePartSelection, passing
        /// UNKNOWN as the fallback. For 0x3005 the part number is 0x005, and the top nibble 3 plays
        /// no part here.
        /// </summary>
        public static ePartSelection GetPart(UInt16 memory_type)
        {
            return SupportLibrary.Enum.cEnum.GetEnum<ePartSelection>(memory_type & 0x0FFF, ePartSelection.UNKNOWN);
        }

        /// <summary>
        /// Shifts out the low 12 bits and masks to one nibble, so the result is always in the range
        /// 0 to 15. For example, 0x3005 gives segment 3 and 0xF000 gives 15.
        /// </summary>
        public static byte GetSegment(UInt16 memory_type)
        {
            return (byte)((memory_type >> 12) & 0x0F);
        }

        /// <summary>
        /// First routing step: picks the part class by data_type.m_part and passes the whole data
        /// type on unchanged. Each part class repeats its own part check before going further, so
        /// those classes also work when called directly.
        /// </summary>
        public static List<Type> GetValueTypes(cGearDataType data_type)
        {
            if (data_type != null)
                switch (data_type.m_part)
                {
                    // Every case here only delegates; to cover a new part, add a case that calls
                    // that part's GetValueTypes.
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
                }

            // Reached for a null argument and for any part without a case above, including
            // UNKNOWN. IsValid treats this null as "no known layout".
            return null;
        }

        /// <summary>
        /// Compares counts only: a gear_data is valid when it holds exactly as many values as
        /// GetValueTypes lists types for its data type. The types of the entries and any null
        /// entries are not checked. A null gear_data, a null value list or a data type with no
        /// known layout all give false. For GEAR_MODUS one type is listed, so one value passes and
        /// two fail.
        /// </summary>
        public static bool IsValid(cGearData gear_data)
        {
            if (gear_data != null)
            {
                var l_types = GetValueTypes(gear_data.m_data_type);

                if (l_types != null)
                    if (gear_data.m_values != null)
                        return l_types.Count == gear_data.m_values.Count;
            }

            return false;
        }


        public static partial class c101_102__GENERAL
        {
            /// <summary>
            /// Part selector this class serves; it is the same value that GetValueTypes below tests
            /// m_part against.
            /// </summary>
            public const ePartSelection m_enum_p = ePartSelection.PART_101_102__GENERAL;

            /// <summary>
            /// Second routing step: confirms the part again, then chooses by segment. Segment 0
            /// goes to cInternal101 and segment 1 to cStatus101. Any other segment, or a part that
            /// does not match, gives null.
            /// </summary>
            public static List<Type> GetValueTypes(cGearDataType data_type)
            {
                if (data_type != null)
                    if (data_type.m_part == (byte)ePartSelection.PART_101_102__GENERAL)
                        switch (data_type.m_segment)
                        {
                            // Uses the constant from cInternal101, so changing that class's
                            // segment id moves this case with it. Segment 1 below is written as a
                            // literal instead.
                            case (byte)cInternal101.m_segment_id:
                                return cInternal101.GetValueTypes(data_type);
                            case 1:
                                return cStatus101.GetValueTypes(data_type);
                        }

                return null;
            }

            public static partial class cInternal101
            {
                /// <summary>
                /// Segment number used by the routing case above, by this class's own check and by
                /// every nested value class's _data_type, so a single edit here changes all of
                /// them.
                /// </summary>
                public const byte m_segment_id = 0;

                /// <summary>
                /// Last routing step: after checking the part and segment again, it maps
                /// m_variable_index to eVariables and returns the value layout for that variable.
                /// UNKNOWN, and any variable without a case, fall out of the switch and give null,
                /// so IsValid reports them as invalid.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null)
                        if (data_type.m_part == (byte)ePartSelection.PART_101_102__GENERAL)
                            if (data_type.m_segment == m_segment_id)
                                switch (SupportLibrary.Enum.cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                                {
                                    case eVariables.MEMORY:
                                        // MEMORY is the only multi-value layout. Each sElement
                                        // pairs a count with a type, in the same order the MEMORY
                                        // constructor fills its values: 34 byte slots, then 2
                                        // ushort slots, then 2 bool slots, 38 in all.
                                        return SupportLibrary.List.cList<Type>.CreateList(new SupportLibrary.List.cList<Type>.sElement[] { new SupportLibrary.List.cList<Type>.sElement(34, typeof(cUChar)), new SupportLibrary.List.cList<Type>.sElement(2, typeof(cUShort)), new SupportLibrary.List.cList<Type>.sElement(2, typeof(cBool)) });
                                    //[Internal Variables] Address: 0x0004 65 M—Gear modus The device shall set this control gear modus for failure-tolerant control of DALI transmissions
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
                                        // Every label stacked above, from GEAR_MODUS through
                                        // GEAR_BIT_TIMING_21, falls through to this one-element
                                        // layout of a single cUChar. This matches the single byte
                                        // that each value class below adds.
                                        return SupportLibrary.List.cList<Type>.CreateList(new Type[] { typeof(cUChar) });
                                    //[Internal Variables] Address: 0x0015 Word – The minimum delay until a response from the control gear in multiples of
                                    //[Internal Variables] Address: 0x0016 status requests of product and for N_control_gear_delay
                                    //[Internal Variables] Address: 0x0018 The device shall set up the minimum delay until answering control gear
                                    //[Internal Variables] Address: 0x001A The device shall set up the maximum delay until answering control gear
                                    case eVariables.MIN_GEAR_ANSWER_DELAY:
                                    case eVariables.MAX_GEAR_ANSWER_DELAY:
                                        // Both answer delays use one cUShort, a single 16-bit
                                        // value rather than a byte.
                                        return SupportLibrary.List.cList<Type>.CreateList(new Type[] { typeof(cUShort) });
                                    //[Internal Variables] Address: 0x001F The device shall return whether or not the test tool is connected to the DALI bus
                                    //[Internal Variables] Address: 0x0020 The device shall return whether or not the test tool is connected to the power line
                                    case eVariables.DALI_BUS_CONNECTED:
                                    case eVariables.GEAR_MAINS_CONNECTED:
                                        // Both connection flags use one cBool.
                                        return SupportLibrary.List.cList<Type>.CreateList(new Type[] { typeof(cBool) });
                                }

                    // Reached for a null argument, a part or segment other than this class's own,
                    // or a variable with no case above.
                    return null;
                }




                /// <summary>
                /// Value object for the MEMORY variable; it holds the 38-slot layout listed by
                /// GetValueTypes.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Built once per class. Static field initializers run inside the type's static
                    /// constructor, so GetCurrentMethod returns that constructor and
                    /// DeclaringType.Name is the class name, here "MEMORY". That name is looked up
                    /// as an eVariables member. The class name must therefore stay spelled exactly
                    /// like the enum member, or the index falls back to UNKNOWN and no layout is
                    /// found.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Expects v to hold at least 38 entries in layout order; any entries after the
                    /// 38th are ignored.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        // Set before the try, so the data type stays in place even when the values
                        // are rejected.
                        m_data_type = _data_type;

                        try
                        {
                            // Each entry is unboxed to a nullable type. A null entry is stored as
                            // null, but a boxed value of any other type, such as an int where a
                            // byte is expected, throws InvalidCastException.
                            for (int i = 0; i < 34; i++)
                                m_values.Add((byte?)v[i]);

                            // Indices 34 and 35 are the two ushort slots.
                            for (int i = 34; i < 36; i++)
                                m_values.Add((ushort?)v[i]);

                            // Indices 36 and 37 are the two bool slots.
                            for (int i = 36; i < 38; i++)
                                m_values.Add((bool?)v[i]);
                        }
                        catch
                        {
                            // Any failure (a null v, fewer than 38 entries, or an entry of the
                            // wrong type) throws away the values already added by replacing the
                            // list with an empty one. The object then holds no partial layout, and
                            // IsValid's count check fails on its zero entries.
                            m_values = new List<object>();
                        }
                    }
                }
                /// <summary>
                /// From here on each class holds a single byte. Each is tagged with the eVariables
                /// member of its own name, using the same static _data_type pattern as MEMORY.
                /// </summary>
                public class GEAR_MODUS : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// The constructor has no check to make: one byte always fills the one cUChar
                    /// slot that GetValueTypes lists for this variable.
                    /// </summary>
                    public GEAR_MODUS(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
                /// <summary>
                /// The DEVICE_TYPE_MODUS classes differ only in their class names, and the name
                /// alone selects each one's variable index.
                /// </summary>
                public class DEVICE_TYPE_MODUS_201 : aGearDataValue
                {
                    /// <summary>
                    /// Each class has its own static field, so DEVICE_TYPE_MODUS_201 and
                    /// DEVICE_TYPE_MODUS_202 get different variable indices even though the
                    /// initializer text is identical.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_201(byte v)
                    {
                        // The data type is assigned before the value, following the same order as
                        // MEMORY.
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
                public class DEVICE_TYPE_MODUS_202 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_202(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
                public class DEVICE_TYPE_MODUS_203 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_203(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
                public class DEVICE_TYPE_MODUS_204 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_204(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
                public class DEVICE_TYPE_MODUS_205 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_205(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
                public class DEVICE_TYPE_MODUS_206 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_206(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
                public class DEVICE_TYPE_MODUS_207 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_207(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
                public class DEVICE_TYPE_MODUS_208 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_208(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
                public class DEVICE_TYPE_MODUS_209 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_209(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
                /// <summary>
                /// Same pattern; the variable index comes from the name DEVICE_TYPE_MODUS_210.
                /// </summary>
                public class DEVICE_TYPE_MODUS_210 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_210(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
                public class DEVICE_TYPE_MODUS_211 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public DEVICE_TYPE_MODUS_211(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
                /// <summary>
                /// Bit-timing classes store their byte under the parameter name time. Each
                /// GEAR_BIT_TIMING_n class needs an eVariables member spelled the same way for its
                /// index to resolve.
                /// </summary>
                public class GEAR_BIT_TIMING_0 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// The byte is stored as it is, with no range check, so any value from 0 to 255
                    /// is accepted.
                    /// </summary>
                    public GEAR_BIT_TIMING_0(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_1 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_1(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_2 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_2(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_3 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_3(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_4 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_4(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_5 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_5(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_6 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_6(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_7 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_7(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_8 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_8(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_9 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_9(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                /// <summary>
                /// Two-digit suffixes resolve the same way, because the whole class name is
                /// matched, not a numeric suffix.
                /// </summary>
                public class GEAR_BIT_TIMING_10 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_10(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_11 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_11(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_12 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_12(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_13 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_13(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_14 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_14(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_15 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_15(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public class GEAR_BIT_TIMING_16 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__GENERAL, m_segment_id, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public GEAR_BIT_TIMING_16(byte time)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time);
                    }
                }
                public partial class GEAR_BIT_TIMING_17 : aGearDataValue
                {
                    /// <summary>
                    /// Assigns the class's _data_type and one time byte, as the other bit-timing
                    /// classes do.
                    /// </summary>
                    public GEAR_BIT_TIMING_17(byte time)
                    {
                        m_data_type = _data_type;

                        // The object ends up holding exactly one entry, matching the single cUChar
                        // slot that GetValueTypes lists for GEAR_BIT_TIMING_17.
                        m_values.Add(time);
                    }
                }
            }
        }
    }
}
