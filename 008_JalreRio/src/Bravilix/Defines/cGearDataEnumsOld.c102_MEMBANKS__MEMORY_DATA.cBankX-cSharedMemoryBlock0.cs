/*
 * Declares byte-sized memory value types for part PART_102_MEMBANKS__MEMORY_DATA, each with a
 * static cGearDataType that tags it with the part, a segment number and a variable index. No index
 * is written by hand. Every class's static initializer looks up its own class name in an
 * eVariables enum through reflection, so a class name must match an enum member exactly or it gets
 * the UNKNOWN fallback. Constructors store that descriptor in m_data_type and push the raw bytes
 * into m_values. cSharedMemoryBlock0.GetValueTypes works the other way, turning a segment-3
 * descriptor back into the list of value types its data holds.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Microsoft.Win32;

using SupportLibrary.Enum;
using SupportLibrary.File;
using SupportLibrary.List;
namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {
        public static partial class c102_MEMBANKS__MEMORY_DATA
        {
            public static partial class cBankX
            {
                /// <summary>
                /// Member order fixes the indexes: MEMORY is 0 and each MEMORY_VALUEn follows at n
                /// + 1, so MEMORY_VALUE31 is 32. Reordering, inserting or renaming members shifts
                /// or breaks every index that the cBankX classes below compute from their own
                /// names.
                /// </summary>
                public enum eVariables
                {
                    /// <summary>
                    /// Fallback when a name lookup finds no member. 0xFFFF does not fit in a byte,
                    /// so in the default unchecked context the (byte) casts below turn it into 0xFF
                    /// rather than a real index.
                    /// </summary>
                    UNKNOWN = 0xFFFF,

                    /// <summary>
                    /// Index 0, the only member without a number suffix.
                    /// </summary>
                    MEMORY = 0,
                    /// <summary>
                    /// Index 1; from here on each member sits exactly one above its suffix.
                    /// </summary>
                    MEMORY_VALUE0,
                    MEMORY_VALUE1,
                    MEMORY_VALUE2,
                    MEMORY_VALUE3,
                    MEMORY_VALUE4,
                    MEMORY_VALUE5,
                    MEMORY_VALUE6,
                    MEMORY_VALUE7,
                    MEMORY_VALUE8,
                    MEMORY_VALUE9,
                    MEMORY_VALUE10,
                    MEMORY_VALUE11,
                    MEMORY_VALUE12,
                    MEMORY_VALUE13,
                    MEMORY_VALUE14,
                    MEMORY_VALUE15,
                    MEMORY_VALUE16,
                    MEMORY_VALUE17,
                    MEMORY_VALUE18,
                    MEMORY_VALUE19,
                    MEMORY_VALUE20,
                    MEMORY_VALUE21,
                    MEMORY_VALUE22,
                    MEMORY_VALUE23,
                    MEMORY_VALUE24,
                    MEMORY_VALUE25,
                    MEMORY_VALUE26,
                    MEMORY_VALUE27,
                    MEMORY_VALUE28,
                    MEMORY_VALUE29,
                    MEMORY_VALUE30,
                    /// <summary>
                    /// Last member, at index 32. A class named MEMORY_VALUE32 would find no member
                    /// here and would be tagged with the UNKNOWN fallback.
                    /// </summary>
                    MEMORY_VALUE31,
                }

                public partial class MEMORY_VALUE5 : aGearDataValue
                {
                    /// <summary>
                    /// The name MEMORY_VALUE5 resolves to index 6 here. The segment is the literal
                    /// 2, not cSharedMemoryBlock0.m_segment_id, so
                    /// cSharedMemoryBlock0.GetValueTypes returns null for this descriptor. This
                    /// class shares its name with cSharedMemoryBlock0.MEMORY_VALUE5 but is a
                    /// distinct type, so callers must qualify it with cBankX.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                }

                /// <summary>
                /// Single byte at index 7 of this enum, tagged with segment 2.
                /// </summary>
                public class MEMORY_VALUE6 : aGearDataValue
                {
                    /// <summary>
                    /// The type initializer runs once for this class, so DeclaringType is
                    /// MEMORY_VALUE6 itself. Its Name is the bare nested name without the outer
                    /// class names, which is the form the enum lookup compares against.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// Takes a plain byte, so a single value can never be null here, unlike the
                    /// entries of cSharedMemoryBlock0.MEMORY.
                    /// </summary>
                    public MEMORY_VALUE6(byte v)
                    {
                        // The descriptor comes from the static field, so every MEMORY_VALUE6
                        // instance reports the same part, segment and index.
                        m_data_type = _data_type;
                        // Stores exactly one byte, boxed as an object in m_values.
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 8, segment 2; apart from its name, each class below follows the same
                /// pattern as MEMORY_VALUE6.
                /// </summary>
                public class MEMORY_VALUE7 : aGearDataValue
                {
                    /// <summary>
                    /// Copying this line into a new class works only if the new class name is also
                    /// an eVariables member; otherwise the index silently becomes the fallback.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE7(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 9, segment 2.
                /// </summary>
                public class MEMORY_VALUE8 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE8(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 10, segment 2.
                /// </summary>
                public class MEMORY_VALUE9 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE9(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 11, since MEMORY takes 0 and the numbering of single values starts at 1.
                /// </summary>
                public class MEMORY_VALUE10 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE10(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 12, segment 2.
                /// </summary>
                public class MEMORY_VALUE11 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE11(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 13, segment 2.
                /// </summary>
                public class MEMORY_VALUE12 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE12(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 14, segment 2.
                /// </summary>
                public class MEMORY_VALUE13 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE13(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 15, segment 2.
                /// </summary>
                public class MEMORY_VALUE14 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE14(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 16, segment 2.
                /// </summary>
                public class MEMORY_VALUE15 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE15(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 17, segment 2.
                /// </summary>
                public class MEMORY_VALUE16 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE16(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 18, segment 2.
                /// </summary>
                public class MEMORY_VALUE17 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE17(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 19, segment 2.
                /// </summary>
                public class MEMORY_VALUE18 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE18(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 20, segment 2.
                /// </summary>
                public class MEMORY_VALUE19 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE19(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 21, segment 2.
                /// </summary>
                public class MEMORY_VALUE20 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE20(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 22, segment 2.
                /// </summary>
                public class MEMORY_VALUE21 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE21(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 23, segment 2.
                /// </summary>
                public class MEMORY_VALUE22 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE22(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 24, segment 2.
                /// </summary>
                public class MEMORY_VALUE23 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE23(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 25, segment 2.
                /// </summary>
                public class MEMORY_VALUE24 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE24(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 26, segment 2.
                /// </summary>
                public class MEMORY_VALUE25 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE25(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 27, segment 2.
                /// </summary>
                public class MEMORY_VALUE26 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE26(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 28, segment 2.
                /// </summary>
                public class MEMORY_VALUE27 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE27(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 29, segment 2.
                /// </summary>
                public class MEMORY_VALUE28 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE28(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 30, segment 2.
                /// </summary>
                public class MEMORY_VALUE29 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE29(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 31, segment 2.
                /// </summary>
                public class MEMORY_VALUE30 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE30(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Index 32, the last member of the enum; any higher-numbered class name would
                /// resolve to the fallback.
                /// </summary>
                public class MEMORY_VALUE31 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 2, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE31(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
            }

            public static partial class cSharedMemoryBlock0
            {
                /// <summary>
                /// Segment number stamped into every descriptor built in this class and required by
                /// GetValueTypes. The cBankX types above pass 2, so they never match it.
                /// </summary>
                public const byte m_segment_id = 0x03;

                /// <summary>
                /// Maps a descriptor back to the value types that make up its data, returning null
                /// for any descriptor this class does not handle.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // The null test comes first, so reading the fields of a null descriptor cannot
                    // throw. A descriptor from another part or from another segment, such as the
                    // segment-2 descriptors from cBankX, returns null at once.
                    if ((data_type == null) || (data_type.m_part != cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA) || (data_type.m_segment != m_segment_id))
                        return null;

                    // The stored byte index is converted back to the eVariables in scope here,
                    // with UNKNOWN as the fallback. UNKNOWN matches no case and falls through to
                    // the final null.
                    switch (cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                    {
                        // The whole block is described as a single list for all of its bytes.
                        case eVariables.MEMORY:
                            // Built from an element of count 32 and type cUChar, matching the 32
                            // items the MEMORY constructor reads.
                            return cList<Type>.CreateList(new cList<Type>.sElement(32, typeof(cUChar)));
                        // All single-value members share one result, so adding a member means
                        // adding a case label to this run.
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
                            // Each single value maps to a one-entry cUChar list, matching the one
                            // byte its constructor stores.
                            return cList<Type>.CreateList(typeof(cUChar));
                    }

                    // Reached for any index that has no case label, including the UNKNOWN
                    // fallback.
                    return null;
                }

                /// <summary>
                /// Whole block held as one value of 32 bytes.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Uses m_segment_id, so its descriptor passes the segment test in
                    /// GetValueTypes.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// v must supply at least 32 items, each a boxed byte or null. Any items past
                    /// the 32nd are ignored.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        // Set before the loop, so the descriptor is kept even when the values are
                        // later discarded.
                        m_data_type = _data_type;

                        // Any exception while copying is swallowed here rather than passed to the
                        // caller.
                        try
                        {
                            // Each item is unboxed to byte?. A boxed int or any other type throws
                            // InvalidCastException, a list shorter than 32 throws
                            // ArgumentOutOfRangeException, and a null v throws
                            // NullReferenceException.
                            for (int i = 0; i < 32; i++)
                                m_values.Add((byte?)v[i]);
                        }
                        catch
                        {
                            // Any failure replaces m_values with an empty list, so a partly filled
                            // block never survives. For example, if the tenth item is bad, the
                            // nine bytes already added are dropped, and the result holds either
                            // all 32 entries or none.
                            m_values = new List<object>();
                        }
                    }
                }

                /// <summary>
                /// Single byte tagged with segment 3. Its index comes from the eVariables in scope
                /// here, not the cBankX enum.
                /// </summary>
                public class MEMORY_VALUE0 : aGearDataValue
                {
                    /// <summary>
                    /// Same reflection lookup as in cBankX, except that the segment comes from
                    /// m_segment_id rather than a literal.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    /// <summary>
                    /// Plain byte argument, so unlike MEMORY this constructor has no failure path
                    /// to catch.
                    /// </summary>
                    public MEMORY_VALUE0(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Single byte, segment 3; each class below differs from MEMORY_VALUE0 only in its
                /// name, which selects its index.
                /// </summary>
                public class MEMORY_VALUE1 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE1(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Single byte, segment 3, with its index taken from its name.
                /// </summary>
                public class MEMORY_VALUE2 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE2(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Single byte, segment 3, with its index taken from its name.
                /// </summary>
                public class MEMORY_VALUE3 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE3(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Single byte, segment 3, with its index taken from its name.
                /// </summary>
                public class MEMORY_VALUE4 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE4(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Has the same simple name as cBankX.MEMORY_VALUE5 but carries segment 3, so this
                /// one is accepted by GetValueTypes.
                /// </summary>
                public class MEMORY_VALUE5 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE5(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Counterpart of cBankX.MEMORY_VALUE6, differing in the segment it records.
                /// </summary>
                public class MEMORY_VALUE6 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE6(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Counterpart of cBankX.MEMORY_VALUE7, differing in the segment it records.
                /// </summary>
                public class MEMORY_VALUE7 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE7(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Counterpart of cBankX.MEMORY_VALUE8; GetValueTypes lists one cUChar for its
                /// index.
                /// </summary>
                public class MEMORY_VALUE8 : aGearDataValue
                {
                    static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, m_segment_id, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));

                    public MEMORY_VALUE8(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
            }
        }
    }
}
