/*
 * Defines typed value records for the control-gear RAM segment (3), the control-gear NVM segment
 * (4) and the ROM segment (0) of device type 201. Each record stamps itself with a descriptor of
 * part, segment and variable index. It gets the variable index by looking up its own class name in
 * the enclosing eVariables enum when the class is first used. The GetValueTypes methods go the
 * other way: given a descriptor, they check part and segment, then return the list of value types
 * that variable carries, or null when the descriptor is not theirs. Single-variable records take
 * one byte, while MEMORY records copy a fixed number of nullable bytes from a list and end up
 * empty if any step of the copy fails.
 */
using System;
using System.Collections.Generic;
using SupportLibrary.Enum;
using SupportLibrary.List;

namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {
        public static partial class c101_102__CONTROL_GEAR
        {
            // -----------------------------------------------------------------

            public static partial class cRAM
            {
                /// <summary>
                /// Variable indexes within the RAM segment. Each value class below finds its index
                /// by matching its own class name to a member here, so renaming a class or a member
                /// without the other breaks that lookup.
                /// </summary>
                public enum eVariables : int
                {
                    /// <summary>
                    /// UNKNOWN is the fallback passed to every name lookup in this class; at 65535
                    /// it lies outside the indexes 0 to 6 that the value classes use.
                    /// </summary>
                    UNKNOWN = 65535,
                    /// <summary>
                    /// MEMORY, index 0, is the block variable; indexes 1 to 6 each have a class
                    /// taking one byte.
                    /// </summary>
                    MEMORY = 0,
                    /// <summary>
                    /// The L, M and H members are three separate indexes, 1 to 3, each built by its
                    /// own single-byte class rather than one wider value.
                    /// </summary>
                    SEARCH_ADDRESS_L = 1,
                    SEARCH_ADDRESS_M = 2,
                    SEARCH_ADDRESS_H = 3,
                    DTR = 4,
                    DTR1 = 5,
                    DTR2 = 6
                }

                /// <summary>
                /// Block value for the RAM segment, holding the first six entries of a caller's
                /// list as nullable bytes.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// This initializer runs in the class's static constructor, so
                    /// GetCurrentMethod().DeclaringType is MEMORY itself and its name resolves to
                    /// eVariables.MEMORY, index 0. The descriptor is built once per class and
                    /// reused by every instance. The segment is the literal 3 here, while cNVM
                    /// takes its segment from a constant.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, 3, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// v must hold at least six entries, each a boxed byte or null; entries past
                    /// the sixth are ignored.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        // Assigned before the copy so the descriptor is in place even when the
                        // copy fails and the values end up empty.
                        m_data_type = _data_type;

                        // Only the copy is guarded, so bad input shows up as an empty m_values
                        // rather than as an exception from the constructor.
                        try
                        {
                            // The bound 6 equals the count of the other cRAM.eVariables members,
                            // indexes 1 to 6.
                            for (int i = 0; i < 6; i++)
                            {
                                // Unboxing to byte? accepts a boxed byte, or null, which is stored
                                // as null. A boxed int or any other type throws
                                // InvalidCastException. A null list or a list shorter than six
                                // throws on v[i].
                                m_values.Add(((byte?)v[i]));
                            }
                        }
                        catch
                        {
                            // Any failure replaces the list outright and discards the bytes
                            // already added, so a MEMORY value holds either all six entries or
                            // none. Example: a list of four bytes adds four, fails at v[4] and
                            // ends empty.
                            m_values = new List<object>();
                        }
                    }
                }

                // -------------------------------------------------------------------------------

                public class SEARCH_ADDRESS_L : aGearDataValue
                {
                    /// <summary>
                    /// The class name resolves to eVariables.SEARCH_ADDRESS_L, giving index 1 in
                    /// segment 3.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, 3, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// Single-byte classes take a byte rather than a list, so they have no failure
                    /// path and each construction adds one entry.
                    /// </summary>
                    public SEARCH_ADDRESS_L(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SEARCH_ADDRESS_M : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 2 in segment 3.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, 3, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SEARCH_ADDRESS_M(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SEARCH_ADDRESS_H : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 3 in segment 3.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, 3, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SEARCH_ADDRESS_H(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class DTR : aGearDataValue
                {
                    /// <summary>
                    /// The name DTR resolves to index 4. DTR1 and DTR2 are looked up as separate
                    /// names, so they get their own indexes and are not read as DTR.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, 3, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public DTR(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class DTR1 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 5 in segment 3.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, 3, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public DTR1(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class DTR2 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 6, the last single-byte RAM variable and the sixth entry
                    /// counted by the MEMORY block.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, 3, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public DTR2(byte v)
                    {
                        // As in every record here, the descriptor is set before the value is
                        // added.
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
            }

            // -----------------------------------------------------------------

            public static class cNVM
            {
                /// <summary>
                /// Segment number for NVM. GetValueTypes rejects descriptors with any other
                /// segment, and every NVM value class stamps this same number, so the two stay in
                /// step through this one constant.
                /// </summary>
                public const byte m_segment_id = 4;

                /// <summary>
                /// Indexes 1 to 28 are single-byte variables. MEMORY (0) carries 28 bytes, the same
                /// count as those indexes.
                /// </summary>
                public enum eVariables : int
                {
                    /// <summary>
                    /// The fallback for names or indexes that match no member; GetValueTypes
                    /// returns null for it.
                    /// </summary>
                    UNKNOWN = 65535,
                    MEMORY = 0,
                    /// <summary>
                    /// The four level settings take indexes 1 to 4 in order, each one byte.
                    /// </summary>
                    POWER_ON_LEVEL = 1,
                    SYSTEM_FAILURE_LEVEL = 2,
                    MINIMUM_LEVEL = 3,
                    MAXIMUM_LEVEL = 4,
                    /// <summary>
                    /// The fade settings are indexes 5 and 6.
                    /// </summary>
                    FADE_RATE = 5,
                    FADE_TIME = 6,
                    /// <summary>
                    /// Address variables take indexes 7 to 10; the random address is split into L,
                    /// M and H bytes at 8, 9 and 10.
                    /// </summary>
                    SHORT_ADDRESS = 7,
                    RANDOM_ADDRESS_L = 8,
                    RANDOM_ADDRESS_M = 9,
                    RANDOM_ADDRESS_H = 10,
                    /// <summary>
                    /// The two group bytes are indexes 11 and 12.
                    /// </summary>
                    GROUP_0_7 = 11,
                    GROUP_8_15 = 12,
                    /// <summary>
                    /// The sixteen scene levels take indexes 13 to 28, so SCENE_LEVEL_n is index n
                    /// + 13. Example: SCENE_LEVEL_15 is 15 + 13 = 28.
                    /// </summary>
                    SCENE_LEVEL_0 = 13,
                    SCENE_LEVEL_1 = 14,
                    SCENE_LEVEL_2 = 15,
                    SCENE_LEVEL_3 = 16,
                    SCENE_LEVEL_4 = 17,
                    SCENE_LEVEL_5 = 18,
                    SCENE_LEVEL_6 = 19,
                    SCENE_LEVEL_7 = 20,
                    SCENE_LEVEL_8 = 21,
                    SCENE_LEVEL_9 = 22,
                    SCENE_LEVEL_10 = 23,
                    SCENE_LEVEL_11 = 24,
                    SCENE_LEVEL_12 = 25,
                    SCENE_LEVEL_13 = 26,
                    SCENE_LEVEL_14 = 27,
                    SCENE_LEVEL_15 = 28
                }

                // -------------------------------------------------------------------------------

                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // Checks ownership first. A null descriptor, one from another part, or one
                    // from another segment returns null. Example: a control-gear descriptor with
                    // segment 3 (RAM) returns null here.
                    if ((data_type == null) || (data_type.m_part != cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR) || (data_type.m_segment != m_segment_id))
                    {
                        return null;
                    }

                    // The raw variable index becomes an eVariables member, with UNKNOWN as the
                    // fallback for an index that matches none.
                    switch (cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                    {
                        case eVariables.MEMORY:
                            {
                                // MEMORY pairs the count 28 with cUChar, the same count the MEMORY
                                // constructor below copies; changing one means changing the other.
                                return cList<Type>.CreateList(new cList<Type>.sElement(28, typeof(cUChar)));
                            }
                        case eVariables.UNKNOWN:
                            {
                                // UNKNOWN gives null, the same result as a rejected descriptor, so
                                // a caller cannot tell the two cases apart from the return value.
                                return null;
                            }
                        default:
                            {
                                // Every other member, indexes 1 to 28, is one unsigned byte.
                                // Example: index 13 (SCENE_LEVEL_0) gives a one-element list
                                // holding typeof(cUChar).
                                return cList<Type>.CreateList(typeof(cUChar));
                            }
                    }
                }

                // -------------------------------------------------------------------------------

                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// The segment comes from m_segment_id (4) here. The class name MEMORY again
                    /// gives index 0, so this descriptor differs from the cRAM MEMORY one only by
                    /// segment.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// Needs at least 28 entries, each a boxed byte or null; extra entries are
                    /// ignored.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        m_data_type = _data_type;

                        try
                        {
                            // The bound 28 must match the count that GetValueTypes reports for
                            // MEMORY.
                            for (int i = 0; i < 28; i++)
                            {
                                m_values.Add(((byte?)v[i]));
                            }
                        }
                        catch
                        {
                            // On any failure the partly filled list is dropped, leaving no values.
                            // Example: a list of 27 entries fills 27, fails at v[27] and ends
                            // empty.
                            m_values = new List<object>();
                        }
                    }
                }

                // -------------------------------------------------------------------------------

                public class POWER_ON_LEVEL : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 1, segment 4; GetValueTypes reports one cUChar for it.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public POWER_ON_LEVEL(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SYSTEM_FAILURE_LEVEL : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 2, segment 4.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SYSTEM_FAILURE_LEVEL(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class MINIMUM_LEVEL : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 3, segment 4.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MINIMUM_LEVEL(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class MAXIMUM_LEVEL : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 4, segment 4.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MAXIMUM_LEVEL(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class FADE_RATE : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 5, segment 4.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public FADE_RATE(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class FADE_TIME : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 6, segment 4.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public FADE_TIME(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SHORT_ADDRESS : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 7, segment 4.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SHORT_ADDRESS(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class RANDOM_ADDRESS_L : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 8, the low byte of the three random-address records.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public RANDOM_ADDRESS_L(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class RANDOM_ADDRESS_M : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 9.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public RANDOM_ADDRESS_M(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class RANDOM_ADDRESS_H : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 10, the high byte of the three random-address records.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public RANDOM_ADDRESS_H(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class GROUP_0_7 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 11.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public GROUP_0_7(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class GROUP_8_15 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 12.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public GROUP_8_15(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_0 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 13, the first scene level (0 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_0(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_1 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 14 (1 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_1(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_2 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 15 (2 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_2(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_3 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 16 (3 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_3(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_4 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 17 (4 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_4(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_5 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 18 (5 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_5(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_6 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 19 (6 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_6(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_7 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 20 (7 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_7(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_8 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 21 (8 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_8(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_9 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 22 (9 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_9(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_10 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 23 (10 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_10(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_11 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 24 (11 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_11(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_12 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 25 (12 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_12(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_13 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 26 (13 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_13(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_14 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 27 (14 + 13).
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_14(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }

                // -------------------------------------------------------------------------------

                public class SCENE_LEVEL_15 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 28 (15 + 13), the highest NVM index and the last of the 28
                    /// bytes counted for MEMORY.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_101_102__CONTROL_GEAR, m_segment_id, (Byte)cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public SCENE_LEVEL_15(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }
                }
            }
        }

        public static partial class cDeviceTypes__201
        {
            // -------------------------------------------------------------------------------

            public const cGearDataEnumsOld.ePartSelection m_enum_p = ePartSelection.PART_102_DEVICE_TYPES__201;

            // -------------------------------------------------------------------------------

            public static List<Type> GetValueTypes(cGearDataType data_type)
            {
                // Entry point for device type 201. Only segment 0 (cROM) is dispatched, so any
                // other segment, or a descriptor from another part, gives null.
                if ((data_type == null) || (data_type.m_part != cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__201) || (data_type.m_segment != cROM.m_segment_id))
                {
                    return null;
                }

                // cROM.GetValueTypes repeats the same check, so it gives the same result when
                // called directly instead of through this method.
                return cROM.GetValueTypes(data_type);
            }

            // -----------------------------------------------------------------

            public static partial class cROM
            {
                /// <summary>
                /// ROM segment number, used both by the dispatcher above and by cROM's own check.
                /// </summary>
                public const byte m_segment_id = 0;

                // -------------------------------------------------------------------------------

                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // A control-gear descriptor that also has segment 0 fails the part test here
                    // and returns null.
                    if ((data_type == null) || (data_type.m_part != cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__201) || (data_type.m_segment != m_segment_id))
                    {
                        return null;
                    }

                    // The raw index is mapped to an eVariables member, with UNKNOWN as the
                    // fallback for an index that matches none.
                    switch (cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                    {
                        // MEMORY pairs the count 1 with cUChar, matching the single entry its
                        // constructor copies.
                        case eVariables.MEMORY: return cList<Type>.CreateList(new cList<Type>.sElement(1, typeof(cUChar)));
                        // The extended version number is one unsigned byte.
                        case eVariables.EXTENDED_VERSION_NUMBER: return cList<Type>.CreateList(typeof(cUChar));
                    }

                    // Any member without a case, UNKNOWN included, returns null. Unlike cNVM there
                    // is no default branch, so a new variable needs its own case here before it
                    // gets a type list.
                    return null;
                }

                // -------------------------------------------------------------------------------

                public partial class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Reads one entry from v; the descriptor comes from the class's static
                    /// _data_type.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        // Set before the copy so that a failed copy still leaves the descriptor in
                        // place.
                        m_data_type = _data_type;

                        try
                        {
                            // The bound 1 must stay equal to the count in the MEMORY case of
                            // GetValueTypes.
                            for (int i = 0; i < 1; i++)
                            {
                                // Example: a list holding a boxed byte 5 stores 5, while a boxed
                                // int 5 throws and the catch leaves the value empty.
                                m_values.Add(((byte?)v[i]));
                            }
                        }
                        catch
                        {
                            // An empty or null v also ends here, through the exception on v[0],
                            // and leaves m_values empty.
                            m_values = new List<object>();
                        }
                    }
                }
            }
        }
    }
}
