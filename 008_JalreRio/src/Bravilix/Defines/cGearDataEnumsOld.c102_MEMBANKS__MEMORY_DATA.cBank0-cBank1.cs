/*
 * Describes the memory-data part as two banks of variables and builds tagged values for them.
 * GetValueTypes maps a cGearDataType to the list of element types that variable carries. It checks
 * the part, then the segment, then the variable index through eVariables, and returns null for
 * anything it does not handle. Each value class stores either one byte or a block of 32 bytes.
 * Each class also holds one static data type, built once from the part, its bank's segment and the
 * index found by looking up the class's own name in eVariables. All instances of a class share
 * that data type object, and each constructor copies a reference to it into the instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using SupportLibrary.List;
using SupportLibrary.Enum;

namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {
        #region 102_MEMBANKS__MEMORY_DATA...
        public static partial class c102_MEMBANKS__MEMORY_DATA
        {
            #region Bank0...
            public static partial class cBank0
            {
                #region eVariables...
                /// <summary>
                /// Gives each variable of a bank its index. MEMORY at 0 is the whole block, and
                /// MEMORY_VALUE0 to MEMORY_VALUE31 take 1 to 32, so MEMORY_VALUEn sits at n+1. The
                /// value classes below find their index by matching their class name against these
                /// member names, so each class name must equal a member name.
                /// </summary>
                public enum eVariables : int
                {
                    MEMORY = 0,
                    /// <summary>
                    /// The single-byte entries start at 1 because 0 is taken by MEMORY; for example
                    /// MEMORY_VALUE7 is 8 and MEMORY_VALUE31 is 32.
                    /// </summary>
                    MEMORY_VALUE0 = 1,
                    MEMORY_VALUE1 = 2,
                    MEMORY_VALUE2 = 3,
                    MEMORY_VALUE3 = 4,
                    MEMORY_VALUE4 = 5,
                    MEMORY_VALUE5 = 6,
                    MEMORY_VALUE6 = 7,
                    MEMORY_VALUE7 = 8,
                    MEMORY_VALUE8 = 9,
                    MEMORY_VALUE9 = 10,
                    MEMORY_VALUE10 = 11,
                    MEMORY_VALUE11 = 12,
                    MEMORY_VALUE12 = 13,
                    MEMORY_VALUE13 = 14,
                    MEMORY_VALUE14 = 15,
                    MEMORY_VALUE15 = 16,
                    MEMORY_VALUE16 = 17,
                    MEMORY_VALUE17 = 18,
                    MEMORY_VALUE18 = 19,
                    MEMORY_VALUE19 = 20,
                    MEMORY_VALUE20 = 21,
                    MEMORY_VALUE21 = 22,
                    MEMORY_VALUE22 = 23,
                    MEMORY_VALUE23 = 24,
                    MEMORY_VALUE24 = 25,
                    MEMORY_VALUE25 = 26,
                    MEMORY_VALUE26 = 27,
                    MEMORY_VALUE27 = 28,
                    MEMORY_VALUE28 = 29,
                    MEMORY_VALUE29 = 30,
                    MEMORY_VALUE30 = 31,
                    MEMORY_VALUE31 = 32,
                    /// <summary>
                    /// Fallback used by the index conversion in GetValueTypes and by the name
                    /// lookup in each _data_type. The switch has no case for it, so GetValueTypes
                    /// ends at return null.
                    /// </summary>
                    UNKNOWN = 65535,
                }
                #endregion
                #region GetValueTypes...
                /// <summary>
                /// The checks run in order: not null, the 102 memory-data part, segment 0, then a
                /// handled variable. For example, a matching part, segment 0 and index 5 select
                /// MEMORY_VALUE4 and yield a one-entry list holding typeof(cUChar).
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // Guards the field reads below; a null data type goes straight to the final
                    // return null.
                    if (data_type != null)
                    {
                        // A data type from any other part skips the switch and gets null.
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA)
                        {
                            // The segment is compared with the literal 0 here, while cBank1
                            // compares with its own constant. A data type with segment 1 therefore
                            // gets null from this method.
                            if (data_type.m_segment == 0)
                            {
                                // Turns the raw index into eVariables, with UNKNOWN as the
                                // fallback. UNKNOWN, and any value without a case below, leaves
                                // the switch without returning and reaches null.
                                eVariables var = cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN);
                                switch (var)
                                {
                                    #region case eVariables.MEMORY...
                                    // Index 0 is described as one element repeated 32 times, the
                                    // same count of bytes that the MEMORY constructor copies.
                                    case eVariables.MEMORY:
                                    {
                                        // cUChar[32]
                                        return cList<Type>.CreateList(new cList<Type>.sElement(32, typeof(cUChar)));
                                    }
                                    #endregion
                                    #region case eVariables.Memory...
                                    // All 32 single-byte variables share one answer. An eVariables
                                    // member added without a case here would make this method
                                    // return null for it.
                                    case eVariables.MEMORY_VALUE0:
                                    case eVariables.MEMORY_VALUE1:
                                    case eVariables.MEMORY_VALUE2:
                                    case eVariables.MEMORY_VALUE3:
                                    case eVariables.MEMORY_VALUE4:
                                    case eVariables.MEMORY_VALUE5:
                                    case eVariables.MEMORY_VALUE6:
                                    case eVariables.MEMORY_VALUE7:
                                    case eVariables.MEMORY_VALUE8:
                                    case eVariables.MEMORY_VALUE9:
                                    case eVariables.MEMORY_VALUE10:
                                    case eVariables.MEMORY_VALUE11:
                                    case eVariables.MEMORY_VALUE12:
                                    case eVariables.MEMORY_VALUE13:
                                    case eVariables.MEMORY_VALUE14:
                                    case eVariables.MEMORY_VALUE15:
                                    case eVariables.MEMORY_VALUE16:
                                    case eVariables.MEMORY_VALUE17:
                                    case eVariables.MEMORY_VALUE18:
                                    case eVariables.MEMORY_VALUE19:
                                    case eVariables.MEMORY_VALUE20:
                                    case eVariables.MEMORY_VALUE21:
                                    case eVariables.MEMORY_VALUE22:
                                    case eVariables.MEMORY_VALUE23:
                                    case eVariables.MEMORY_VALUE24:
                                    case eVariables.MEMORY_VALUE25:
                                    case eVariables.MEMORY_VALUE26:
                                    case eVariables.MEMORY_VALUE27:
                                    case eVariables.MEMORY_VALUE28:
                                    case eVariables.MEMORY_VALUE29:
                                    case eVariables.MEMORY_VALUE30:
                                    case eVariables.MEMORY_VALUE31:
                                    {
                                        // cUChar
                                        return cList<Type>.CreateList(new Type[] { typeof(cUChar) });
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                    // Reached for null input, another part, another segment or an unhandled index,
                    // so callers must be ready for null rather than an empty list.
                    return null;
                }
                #endregion
                #region MEMORY...
                /// <summary>
                /// Holds the whole 32-byte block of bank 0 as 32 entries, tagged with the index
                /// that eVariables gives the name MEMORY, which is 0.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    // Constructor...
                    public MEMORY(List<object> v)
                    {
                        // Set before the copy so the value keeps its data type even when the copy
                        // fails and the list is cleared.
                        m_data_type = _data_type;
                        try
                        {
                            // Reads exactly elements 0 to 31 and ignores any beyond them. Each
                            // element is unboxed to byte?, which accepts a boxed byte or null but
                            // throws for other boxed types such as int.
                            for (int i = 0; i < 32; i++) m_values.Add((byte?)v[i]);
                        }
                        catch
                        {
                            // Any failure replaces the list with an empty one: a null list, fewer
                            // than 32 elements, or an element that is not a byte. Bytes added
                            // before the failure are dropped. For example, a 20-element list adds
                            // 20 bytes, then v[20] throws and the value ends with no entries.
                            m_values = new List<object>();
                        }
                    }

                    /// <summary>
                    /// Runs once, during the class's static initialization, so the current method's
                    /// declaring type is this class. Its name "MEMORY" is looked up in eVariables
                    /// and gives 0. Renaming the class changes the index it is stamped with.
                    /// Indexes 0 to 32 pass the byte cast unchanged.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE0...
                /// <summary>
                /// Value for the first single byte of bank 0; its class name resolves to index 1 in
                /// eVariables.
                /// </summary>
                public class MEMORY_VALUE0 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE0(byte v)
                    {
                        // Each instance points at the shared static data type, then stores its one
                        // byte. That single entry matches the one cUChar that GetValueTypes
                        // returns for index 1.
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Uses the same name lookup as MEMORY: "MEMORY_VALUE0" gives 1, which is
                    /// stored as UInt16 1 together with the bank 0 segment.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE1...
                /// <summary>
                /// Single byte of bank 0 at index 2. GetValueTypes answers index 2 with one cUChar,
                /// matching the one byte this constructor stores.
                /// </summary>
                public class MEMORY_VALUE1 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE1(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE2...
                /// <summary>
                /// Its index, 3, comes from looking up the class name "MEMORY_VALUE2" in
                /// eVariables, not from a number written in the class. The name and the enum member
                /// must therefore stay identical.
                /// </summary>
                public class MEMORY_VALUE2 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE2(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE3...
                /// <summary>
                /// Index 4. The constructor takes a byte, so every value 0 to 255 is accepted
                /// without a range check and stored as the single entry.
                /// </summary>
                public class MEMORY_VALUE3 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE3(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE4...
                /// <summary>
                /// Index 5. Every instance of this class shares one _data_type object, created the
                /// first time the class is used.
                /// </summary>
                public class MEMORY_VALUE4 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE4(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE5...
                /// <summary>
                /// Index 6. The same index under another part or segment would not reach this
                /// class's case in GetValueTypes, because part and segment are checked first.
                /// </summary>
                public class MEMORY_VALUE5 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE5(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE6...
                /// <summary>
                /// Index 7. Like the other single-byte classes, it adds exactly one entry, unlike
                /// MEMORY's all-or-nothing copy of 32.
                /// </summary>
                public class MEMORY_VALUE6 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE6(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE7...
                /// <summary>
                /// Index 8. A GetValueTypes call with variable index 8 in segment 0 returns the
                /// one-entry cUChar list that fits this value.
                /// </summary>
                public class MEMORY_VALUE7 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE7(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE8...
                /// <summary>
                /// Index 9. The static field is read in the constructor body, and static
                /// initialization completes before the first instance is built, so it is never
                /// unset there.
                /// </summary>
                public class MEMORY_VALUE8 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE8(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE9...
                /// <summary>
                /// Index 10. The data type for this class pairs the memory-data part with the bank
                /// 0 segment and the UInt16 value 10.
                /// </summary>
                public class MEMORY_VALUE9 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE9(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE10...
                /// <summary>
                /// Index 11. Only the class name decides the index, so a copy of this class that is
                /// not renamed would be stamped with 11 as well.
                /// </summary>
                public class MEMORY_VALUE10 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE10(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE11...
                /// <summary>
                /// Index 12. The constructor has no failure path: it stores the byte it is given.
                /// </summary>
                public class MEMORY_VALUE11 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE11(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE12...
                /// <summary>
                /// Index 13. The byte cast in _data_type keeps 13 unchanged before it is widened to
                /// UInt16.
                /// </summary>
                public class MEMORY_VALUE12 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE12(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE13...
                /// <summary>
                /// Index 14, the fourteenth of the 32 single-byte variables of bank 0.
                /// </summary>
                public class MEMORY_VALUE13 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE13(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE14...
                /// <summary>
                /// Index 15. The one-entry shape matches the shared single-cUChar case in
                /// GetValueTypes.
                /// </summary>
                public class MEMORY_VALUE14 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE14(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE15...
                /// <summary>
                /// Index 16, the midpoint of the 32 single-byte variables, which run from index 1
                /// to index 32.
                /// </summary>
                public class MEMORY_VALUE15 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE15(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE16...
                /// <summary>
                /// Index 17. The value stores one byte after pointing at its class's static data
                /// type.
                /// </summary>
                public class MEMORY_VALUE16 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE16(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE17...
                /// <summary>
                /// Index 18. The name "MEMORY_VALUE17" resolves to 18 because index 0 belongs to
                /// MEMORY.
                /// </summary>
                public class MEMORY_VALUE17 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE17(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE18...
                /// <summary>
                /// Index 19. Its data type is shared by every MEMORY_VALUE18 instance in bank 0.
                /// </summary>
                public class MEMORY_VALUE18 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE18(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE19...
                /// <summary>
                /// Index 20. As with the others, renaming the class would make the lookup resolve
                /// to a different member or fall back to UNKNOWN.
                /// </summary>
                public class MEMORY_VALUE19 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE19(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE20...
                /// <summary>
                /// Index 21. The stored byte becomes the value's single entry.
                /// </summary>
                public class MEMORY_VALUE20 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE20(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE21...
                /// <summary>
                /// Index 22. GetValueTypes reports one cUChar for this index, which matches the
                /// single entry.
                /// </summary>
                public class MEMORY_VALUE21 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE21(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE22...
                /// <summary>
                /// Index 23. The segment comes from cBank0.m_segment_id, while the part is fixed to
                /// the 102 memory-data part.
                /// </summary>
                public class MEMORY_VALUE22 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE22(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE23...
                /// <summary>
                /// Index 24. Each constructor call adds one byte to the instance's value list.
                /// </summary>
                public class MEMORY_VALUE23 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE23(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE24...
                /// <summary>
                /// Index 25. The static _data_type is built once, on the class's first use, and is
                /// not rebuilt for later instances.
                /// </summary>
                public class MEMORY_VALUE24 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE24(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE25...
                /// <summary>
                /// Index 26. The double cast in _data_type leaves 26 unchanged.
                /// </summary>
                public class MEMORY_VALUE25 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE25(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE26...
                /// <summary>
                /// Index 27. It is matched in GetValueTypes by the case for MEMORY_VALUE26.
                /// </summary>
                public class MEMORY_VALUE26 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE26(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE27...
                /// <summary>
                /// Index 28. Like every single-byte value, it holds exactly one entry after
                /// construction.
                /// </summary>
                public class MEMORY_VALUE27 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE27(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE28...
                /// <summary>
                /// Index 29. Its class name is what the name lookup uses to find this index.
                /// </summary>
                public class MEMORY_VALUE28 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE28(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE29...
                /// <summary>
                /// Index 30. The bank 0 segment and index 30 together identify this value's data
                /// type.
                /// </summary>
                public class MEMORY_VALUE29 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE29(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE30...
                /// <summary>
                /// Index 31, next to last in the bank.
                /// </summary>
                public class MEMORY_VALUE30 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE30(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE31...
                /// <summary>
                /// Index 32, the last single byte of bank 0 and the highest index the switch
                /// handles; 32 still fits through the byte cast.
                /// </summary>
                public class MEMORY_VALUE31 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE31(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank0.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
            }
            #endregion
            #region Bank1...
            public static partial class cBank1
            {
                /// <summary>
                /// Segment number stamped into every cBank1 value's data type and compared in
                /// GetValueTypes. For example, a data type with segment 1 is answered here and gets
                /// null from cBank0.GetValueTypes.
                /// </summary>
                public const byte m_segment_id = 1;

                #region GetValueTypes...
                /// <summary>
                /// Returns the same shapes as cBank0 for segment 1: 32 cUChar for MEMORY, one
                /// cUChar for each single byte, and null for anything else.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null)
                    {
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA)
                        {
                            // Compares with the constant rather than a literal, so changing
                            // m_segment_id moves this check together with the data types of the
                            // value classes below.
                            if (data_type.m_segment == cBank1.m_segment_id)
                            {
                                // UNKNOWN is the fallback here too, and like any index without a
                                // case it ends at the final null.
                                eVariables var = cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN);
                                switch (var)
                                {
                                    #region case eVariables.MEMORY...
                                    // The whole block is described as 32 cUChar, the count that
                                    // the MEMORY constructor below copies.
                                    case eVariables.MEMORY:
                                    {
                                        // cUChar[32]
                                        return cList<Type>.CreateList(new cList<Type>.sElement(32, typeof(cUChar)));
                                    }
                                    #endregion
                                    #region case eVariables.Memory...
                                    // One shared answer for all 32 single-byte variables of bank
                                    // 1.
                                    case eVariables.MEMORY_VALUE0:
                                    case eVariables.MEMORY_VALUE1:
                                    case eVariables.MEMORY_VALUE2:
                                    case eVariables.MEMORY_VALUE3:
                                    case eVariables.MEMORY_VALUE4:
                                    case eVariables.MEMORY_VALUE5:
                                    case eVariables.MEMORY_VALUE6:
                                    case eVariables.MEMORY_VALUE7:
                                    case eVariables.MEMORY_VALUE8:
                                    case eVariables.MEMORY_VALUE9:
                                    case eVariables.MEMORY_VALUE10:
                                    case eVariables.MEMORY_VALUE11:
                                    case eVariables.MEMORY_VALUE12:
                                    case eVariables.MEMORY_VALUE13:
                                    case eVariables.MEMORY_VALUE14:
                                    case eVariables.MEMORY_VALUE15:
                                    case eVariables.MEMORY_VALUE16:
                                    case eVariables.MEMORY_VALUE17:
                                    case eVariables.MEMORY_VALUE18:
                                    case eVariables.MEMORY_VALUE19:
                                    case eVariables.MEMORY_VALUE20:
                                    case eVariables.MEMORY_VALUE21:
                                    case eVariables.MEMORY_VALUE22:
                                    case eVariables.MEMORY_VALUE23:
                                    case eVariables.MEMORY_VALUE24:
                                    case eVariables.MEMORY_VALUE25:
                                    case eVariables.MEMORY_VALUE26:
                                    case eVariables.MEMORY_VALUE27:
                                    case eVariables.MEMORY_VALUE28:
                                    case eVariables.MEMORY_VALUE29:
                                    case eVariables.MEMORY_VALUE30:
                                    case eVariables.MEMORY_VALUE31:
                                    {
                                        // cUChar
                                        return cList<Type>.CreateList(new Type[] { typeof(cUChar) });
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                    // Reached for null input, another part, a segment other than 1, or an
                    // unhandled index.
                    return null;
                }
                #endregion
                #region MEMORY...
                /// <summary>
                /// Holds the whole 32-byte block of bank 1. It differs from cBank0.MEMORY only in
                /// the segment used for its data type.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    // Constructor...
                    public MEMORY(List<object> v)
                    {
                        // Set before the copy so the data type survives a failed copy.
                        m_data_type = _data_type;
                        try
                        {
                            // Copies elements 0 to 31, unboxing each to byte?. A shorter list, a
                            // null list or a non-byte element throws.
                            for (int i = 0; i < 32; i++) m_values.Add((byte?)v[i]);
                        }
                        catch
                        {
                            // On any failure the value ends with an empty list. A value therefore
                            // holds either all 32 entries or none.
                            m_values = new List<object>();
                        }
                    }

                    /// <summary>
                    /// Built once, with the segment taken from cBank1.m_segment_id and the index
                    /// found by looking up the name "MEMORY" in eVariables.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank1.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE0...
                /// <summary>
                /// Value for the first single byte of bank 1. Its index is found by its class name,
                /// the same way as in bank 0.
                /// </summary>
                public class MEMORY_VALUE0 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE0(byte v)
                    {
                        // Points the instance at the shared static data type before storing the
                        // byte.
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Uses the same lookup as the bank 0 class but with segment 1. The two classes
                    /// therefore share a name-derived index but differ in segment.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                                                                        cBank1.m_segment_id,
                                                                        (UInt16)(byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
                #region MEMORY_VALUE1...
                public partial class MEMORY_VALUE1 : aGearDataValue
                {
                    // Constructor...
                    public MEMORY_VALUE1(byte v)
                    {
                        // Points this instance at the class's static _data_type before storing the
                        // byte.
                        m_data_type = _data_type;
                        // Stores the single byte, so the value holds one entry, matching the one
                        // cUChar that GetValueTypes returns for MEMORY_VALUE1.
                        m_values.Add(v);
                    }
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
