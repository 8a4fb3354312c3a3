#pragma warning disable 1591

using System;
using System.Collections.Generic;

using SupportLibrary.Reflection;
using SupportLibrary.Enum;

namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {
        public static partial class c102_MEMBANKS__MEMORY_DATA
        {
            public static partial class cSharedMemoryBlock5
            {
                public partial class MEMORY_VALUE19 : aGearDataValue
                {
                    /// <summary>
                    /// As a static field initializer this runs inside the class's type initializer,
                    /// so GetCurrentMethod().DeclaringType is MEMORY_VALUE19 itself. The string
                    /// "MEMORY_VALUE19" goes to cEnum.GetEnum together with UNKNOWN, the enum below
                    /// numbers that member 20, and the result is cast to ushort for the variable
                    /// index. Segment 8 is written as a literal here, as in the other block 5
                    /// classes.
                    /// </summary>
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            8,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                }

                /// <summary>
                /// Holds one byte as variable MEMORY_VALUE20 of segment 8; by the enum below its
                /// index is 21, one above its suffix because MEMORY takes 0.
                /// </summary>
                public class MEMORY_VALUE20 : aGearDataValue
                {
                    /// <summary>
                    /// Built once, when the class is first used, and shared by every instance;
                    /// renaming the class would change the string passed to cEnum.GetEnum and could
                    /// change the index it yields.
                    /// </summary>
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            8,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));

                    /// <summary>
                    /// Takes a byte, so the stored value is always within 0 to 255 and needs no
                    /// range check.
                    /// </summary>
                    public MEMORY_VALUE20(byte v)
                    {
                        // Every instance gets the same descriptor object, since only the reference
                        // is assigned.
                        m_data_type = _data_type;
                        // The byte is boxed to object to fit the untyped value list, one entry per
                        // call.
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// Same shape as MEMORY_VALUE20, for variable MEMORY_VALUE21, whose enum value is
                /// 22.
                /// </summary>
                public class MEMORY_VALUE21 : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup ties this class to the enum member MEMORY_VALUE21, so class
                    /// name and enum member must stay spelled alike.
                    /// </summary>
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            8,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));

                    /// <summary>
                    /// Wraps the byte under the segment 8 descriptor with index 22.
                    /// </summary>
                    public MEMORY_VALUE21(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE22 of segment 8, variable index 23.
                /// </summary>
                public class MEMORY_VALUE22 : aGearDataValue
                {
                    /// <summary>
                    /// Resolves to index 23 through the enum name; segment stays the literal 8.
                    /// </summary>
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            8,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));

                    /// <summary>
                    /// Assigns the shared descriptor first, then appends the single boxed byte.
                    /// </summary>
                    public MEMORY_VALUE22(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE23 of segment 8, variable index 24.
                /// </summary>
                public class MEMORY_VALUE23 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            8,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));

                    /// <summary>
                    /// Same two steps as its siblings: shared descriptor, then one boxed byte.
                    /// </summary>
                    public MEMORY_VALUE23(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE24 of segment 8, variable index 25.
                /// </summary>
                public class MEMORY_VALUE24 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            8,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));

                    /// <summary>
                    /// Any byte from 0 to 255 is accepted as is.
                    /// </summary>
                    public MEMORY_VALUE24(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE25 of segment 8, variable index 26.
                /// </summary>
                public class MEMORY_VALUE25 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            8,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));

                    /// <summary>
                    /// Stores the descriptor for index 26 and the boxed byte.
                    /// </summary>
                    public MEMORY_VALUE25(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE26 of segment 8, variable index 27.
                /// </summary>
                public class MEMORY_VALUE26 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            8,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));

                    /// <summary>
                    /// Shares the static descriptor across all instances of this class.
                    /// </summary>
                    public MEMORY_VALUE26(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE27 of segment 8, variable index 28.
                /// </summary>
                public class MEMORY_VALUE27 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            8,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));

                    /// <summary>
                    /// Stores the descriptor for index 28 and appends the byte boxed as object.
                    /// </summary>
                    public MEMORY_VALUE27(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE28 of segment 8, variable index 29.
                /// </summary>
                public class MEMORY_VALUE28 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            8,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));

                    /// <summary>
                    /// Same pattern: the descriptor reference, then one value entry.
                    /// </summary>
                    public MEMORY_VALUE28(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE29 of segment 8, variable index 30.
                /// </summary>
                public class MEMORY_VALUE29 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            8,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));

                    /// <summary>
                    /// Stores the descriptor for index 30 and the boxed byte.
                    /// </summary>
                    public MEMORY_VALUE29(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE30 of segment 8, variable index 31.
                /// </summary>
                public class MEMORY_VALUE30 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            8,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));

                    /// <summary>
                    /// Stores the descriptor for index 31 and the boxed byte.
                    /// </summary>
                    public MEMORY_VALUE30(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// Last single-byte variable of segment 8, MEMORY_VALUE31, whose index 32 is the
                /// highest real value in the enum below.
                /// </summary>
                public class MEMORY_VALUE31 : aGearDataValue
                {
                    /// <summary>
                    /// The name "MEMORY_VALUE31" maps to 32 through the enum, so this descriptor
                    /// carries index 32 and segment 8.
                    /// </summary>
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            8,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));

                    /// <summary>
                    /// Stores the descriptor for index 32 and the boxed byte.
                    /// </summary>
                    public MEMORY_VALUE31(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// Variable numbering for segment 8: MEMORY is 0 and the MEMORY_VALUEn members
                /// follow implicitly, so MEMORY_VALUEn equals n + 1; for example, MEMORY_VALUE31 is
                /// 32.
                /// </summary>
                public enum eVariables
                {
                    /// <summary>
                    /// 0xFFFF is 65535, the largest ushort, so it survives the ushort cast in the
                    /// descriptors and lies far outside the 0 to 32 range of real variables.
                    /// </summary>
                    UNKNOWN = 0xFFFF,

                    /// <summary>
                    /// The explicit 0 restarts numbering after UNKNOWN; without it MEMORY would
                    /// follow UNKNOWN as 0x10000, which no longer fits a ushort.
                    /// </summary>
                    MEMORY = 0,

                    /// <summary>
                    /// Gets 1 implicitly; inserting or reordering members here shifts every later
                    /// index and so every descriptor built from these names.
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
                    MEMORY_VALUE31,
                }
            }

            public static partial class cSharedMemoryBlock6
            {
                /// <summary>
                /// Segment number used by every block 6 descriptor in this code and checked again
                /// in GetValueTypes; block 5 uses 8, so its descriptors never match there.
                /// </summary>
                public const byte m_segment_id = 9;

                /// <summary>
                /// Maps a descriptor to the element types of the value it describes. It returns
                /// null when the descriptor is null, belongs to another part or segment, or names
                /// no listed variable.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // The null check comes first, so the field reads after it never dereference
                    // null; for example, a block 5 descriptor with segment 8 fails the segment
                    // test and gets null.
                    if (
                        data_type != null &&
                        data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA &&
                        data_type.m_segment == cSharedMemoryBlock6.m_segment_id)
                    {
                        // Turns the stored ushort index back into block 6's eVariables through
                        // cEnum.GetEnum with UNKNOWN; any result not listed below, UNKNOWN
                        // included, leaves the switch and reaches the final null.
                        switch ((cSharedMemoryBlock6.eVariables)cEnum.GetEnum(
                            data_type.m_variable_index,
                            cSharedMemoryBlock6.eVariables.UNKNOWN))
                        {
                            // The whole block as one variable.
                            case cSharedMemoryBlock6.eVariables.MEMORY:
                                {
                                    // One element with a count of 32 and type cUChar, matching the
                                    // 32 bytes the MEMORY constructor reads.
                                    return SupportLibrary.List.cList<Type>.CreateList(
                                        new SupportLibrary.List.cList<Type>.sElement(32, typeof(cUChar)));
                                }

                            // All 32 single-byte variables fall through to one shared answer.
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE0:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE1:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE2:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE3:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE4:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE5:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE6:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE7:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE8:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE9:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE10:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE11:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE12:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE13:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE14:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE15:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE16:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE17:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE18:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE19:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE20:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE21:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE22:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE23:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE24:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE25:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE26:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE27:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE28:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE29:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE30:
                            case cSharedMemoryBlock6.eVariables.MEMORY_VALUE31:
                                {
                                    // A single cUChar, matching the one byte each MEMORY_VALUEn
                                    // constructor stores.
                                    return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
                                }
                        }
                    }

                    // Reached for a null descriptor, a foreign part, a foreign segment or an
                    // unlisted variable alike, so callers cannot tell these cases apart from the
                    // result.
                    return null;
                }

                /// <summary>
                /// Holds the full 32-byte block as one value under variable MEMORY of segment 9.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Uses m_segment_id rather than a literal, so its segment stays equal to the
                    /// one GetValueTypes checks.
                    /// </summary>
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));

                    /// <summary>
                    /// Expects at least 32 entries, each a boxed byte or null; entries past index
                    /// 31 are ignored.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        // Set before the loop, so the descriptor is in place even when the values
                        // are discarded.
                        m_data_type = _data_type;
                        // Any failure while reading lands in the catch below: a null list
                        // (NullReferenceException), fewer than 32 entries
                        // (ArgumentOutOfRangeException), or an entry boxed as another type such as
                        // int (InvalidCastException).
                        try
                        {
                            // Reads exactly 32 entries, indices 0 to 31.
                            for (int i = 0; i < 32; ++i)
                            {
                                // The unboxing cast to byte? accepts a boxed byte or null; a boxed
                                // int 5, for example, throws instead of converting.
                                m_values.Add((byte?)v[i]);
                            }
                        }
                        catch
                        {
                            // Replaces the list instead of removing items, so bytes added before
                            // the failure are dropped and the value ends up empty, not partial; a
                            // 10-entry input, for example, leaves zero values.
                            m_values = new List<object>();
                        }
                    }
                }

                /// <summary>
                /// Holds one byte as variable MEMORY_VALUE0 of segment 9, the first of the 32
                /// single-byte variables that GetValueTypes answers with one cUChar.
                /// </summary>
                public class MEMORY_VALUE0 : aGearDataValue
                {
                    /// <summary>
                    /// The unqualified eVariables here resolves to block 6's enum, the nearest
                    /// enclosing one, not block 5's.
                    /// </summary>
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    /// <summary>
                    /// Stores the byte boxed, giving the one-entry value that matches
                    /// GetValueTypes' single cUChar.
                    /// </summary>
                    public MEMORY_VALUE0(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE1 of segment 9.
                /// </summary>
                public class MEMORY_VALUE1 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    /// <summary>
                    /// Descriptor first, then the single boxed byte.
                    /// </summary>
                    public MEMORY_VALUE1(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE2 of segment 9.
                /// </summary>
                public class MEMORY_VALUE2 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    /// <summary>
                    /// The byte parameter keeps the value within 0 to 255.
                    /// </summary>
                    public MEMORY_VALUE2(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE3 of segment 9.
                /// </summary>
                public class MEMORY_VALUE3 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    /// <summary>
                    /// Shares the static descriptor with every other MEMORY_VALUE3 instance.
                    /// </summary>
                    public MEMORY_VALUE3(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE4 of segment 9.
                /// </summary>
                public class MEMORY_VALUE4 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    /// <summary>
                    /// Same two steps: shared descriptor, then one value entry.
                    /// </summary>
                    public MEMORY_VALUE4(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE5 of segment 9.
                /// </summary>
                public class MEMORY_VALUE5 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    /// <summary>
                    /// Stores the segment 9 descriptor and the boxed byte.
                    /// </summary>
                    public MEMORY_VALUE5(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE6 of segment 9.
                /// </summary>
                public class MEMORY_VALUE6 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE6(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE7 of segment 9.
                /// </summary>
                public class MEMORY_VALUE7 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE7(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE8 of segment 9.
                /// </summary>
                public class MEMORY_VALUE8 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE8(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE9 of segment 9.
                /// </summary>
                public class MEMORY_VALUE9 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE9(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE10 of segment 9.
                /// </summary>
                public class MEMORY_VALUE10 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE10(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE11 of segment 9.
                /// </summary>
                public class MEMORY_VALUE11 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE11(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE12 of segment 9.
                /// </summary>
                public class MEMORY_VALUE12 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE12(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE13 of segment 9.
                /// </summary>
                public class MEMORY_VALUE13 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE13(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE14 of segment 9.
                /// </summary>
                public class MEMORY_VALUE14 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE14(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE15 of segment 9.
                /// </summary>
                public class MEMORY_VALUE15 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE15(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE16 of segment 9.
                /// </summary>
                public class MEMORY_VALUE16 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE16(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE17 of segment 9.
                /// </summary>
                public class MEMORY_VALUE17 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE17(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE18 of segment 9.
                /// </summary>
                public class MEMORY_VALUE18 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE18(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE19 of segment 9; unlike block 5's class of the same
                /// name, its descriptor carries segment 9 through m_segment_id.
                /// </summary>
                public class MEMORY_VALUE19 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    public MEMORY_VALUE19(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                /// <summary>
                /// One byte as MEMORY_VALUE20 of segment 9, distinct from block 5's MEMORY_VALUE20
                /// because each class's descriptor carries its own segment.
                /// </summary>
                public class MEMORY_VALUE20 : aGearDataValue
                {
                    private static cGearDataType _data_type
                        = new cGearDataType(
                            ePartSelection.PART_102_MEMBANKS__MEMORY_DATA,
                            m_segment_id,
                            (ushort)cEnum.GetEnum(
                                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                eVariables.UNKNOWN));
                    /// <summary>
                    /// Stores the segment 9 descriptor and the boxed byte.
                    /// </summary>
                    public MEMORY_VALUE20(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }

                public partial class MEMORY_VALUE21 : aGearDataValue
                {
                    /// <summary>
                    /// Constructor for block 6's MEMORY_VALUE21: assigns _data_type and appends the
                    /// boxed byte, like its neighbours.
                    /// </summary>
                    public MEMORY_VALUE21(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add((object)v);
                    }
                }
            }
        }
    }

#pragma warning restore 1591
}
