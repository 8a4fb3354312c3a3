/*
 * Defines one value class per variable of a memory-data part, for the two blocks held in segments
 * 6 and 7. Each class wraps the bytes it was given in an aGearDataValue and points it at one
 * static cGearDataType descriptor. The descriptor's variable index comes from finding the class's
 * own name in the eVariables enum of the enclosing block, so class names and enum member names
 * must stay identical. Blocks 3 and 4 each declare their own eVariables, and each class resolves
 * to its own block's enum. GetValueTypes works in the other direction: given a descriptor for
 * segment 7, it returns the value types that variable carries.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using SupportLibrary.Enum;
using SupportLibrary.List;

namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {
        public static partial class c102_MEMBANKS__MEMORY_DATA
        {
            public static partial class cSharedMemoryBlock3
            {
                /// <summary>
                /// Variable indices for segment 6. The order sets the numbers: MEMORY is 0 and each
                /// MEMORY_VALUEn is n + 1, so MEMORY_VALUE31 is 32. Inserting or reordering members
                /// shifts the index that every class below writes into its descriptor.
                /// </summary>
                public enum eVariables
                {
                    /// <summary>
                    /// Sentinel kept well outside the 0..32 range used by the real members.
                    /// </summary>
                    UNKNOWN = ushort.MaxValue,
                    /// <summary>
                    /// Slot 0 is the whole-block variable, which pushes every single-byte value up
                    /// by one.
                    /// </summary>
                    MEMORY = 0,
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
                    MEMORY_VALUE31

                };

                public partial class MEMORY_VALUE15 : aGearDataValue
                {
                    /// <summary>
                    /// The descriptor is built in the type initializer, so GetCurrentMethod is that
                    /// initializer and its DeclaringType is this nested class. The enum lookup
                    /// therefore runs on the name "MEMORY_VALUE15", which gives 16, and the result
                    /// is cast to byte for the descriptor together with part 102 and segment 6.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Holds one byte from segment 6, variable index 17 (MEMORY_VALUE16 is the
                /// eighteenth member counting MEMORY as 0).
                /// </summary>
                public class MEMORY_VALUE16 : aGearDataValue
                {
                    /// <summary>
                    /// Each instance carries exactly one value, the byte passed in; no range check
                    /// is needed because the parameter type already limits it to 0..255.
                    /// </summary>
                    public MEMORY_VALUE16(byte v)
                    {
                        // Every instance shares the one static descriptor of its class instead of
                        // building its own.
                        m_data_type = _data_type;
                        // Adding to m_values relies on the base class having a list there before
                        // this constructor body runs.
                        m_values.Add(v);
                    }
                    /// <summary>
                    /// Name-based lookup: renaming this class to something not in eVariables breaks
                    /// the index this field is given, even though the code still compiles.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 18; built the same way as MEMORY_VALUE16.
                /// </summary>
                public class MEMORY_VALUE17 : aGearDataValue
                {
                    public MEMORY_VALUE17(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    /// <summary>
                    /// Resolves "MEMORY_VALUE17" to 18 through the block 3 enum, not the block 4
                    /// one, because the nearest enclosing eVariables is used.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 19.
                /// </summary>
                public class MEMORY_VALUE18 : aGearDataValue
                {
                    public MEMORY_VALUE18(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 20.
                /// </summary>
                public class MEMORY_VALUE19 : aGearDataValue
                {
                    public MEMORY_VALUE19(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 21: suffix 20 plus one for the MEMORY slot.
                /// </summary>
                public class MEMORY_VALUE20 : aGearDataValue
                {
                    public MEMORY_VALUE20(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 22.
                /// </summary>
                public class MEMORY_VALUE21 : aGearDataValue
                {
                    public MEMORY_VALUE21(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 23.
                /// </summary>
                public class MEMORY_VALUE22 : aGearDataValue
                {
                    public MEMORY_VALUE22(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 24.
                /// </summary>
                public class MEMORY_VALUE23 : aGearDataValue
                {
                    public MEMORY_VALUE23(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 25.
                /// </summary>
                public class MEMORY_VALUE24 : aGearDataValue
                {
                    public MEMORY_VALUE24(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 26.
                /// </summary>
                public class MEMORY_VALUE25 : aGearDataValue
                {
                    public MEMORY_VALUE25(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 27.
                /// </summary>
                public class MEMORY_VALUE26 : aGearDataValue
                {
                    public MEMORY_VALUE26(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 28.
                /// </summary>
                public class MEMORY_VALUE27 : aGearDataValue
                {
                    public MEMORY_VALUE27(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 29.
                /// </summary>
                public class MEMORY_VALUE28 : aGearDataValue
                {
                    public MEMORY_VALUE28(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 30.
                /// </summary>
                public class MEMORY_VALUE29 : aGearDataValue
                {
                    public MEMORY_VALUE29(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 6, index 31.
                /// </summary>
                public class MEMORY_VALUE30 : aGearDataValue
                {
                    public MEMORY_VALUE30(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Last value of segment 6: MEMORY_VALUE31 resolves to index 32, the highest the
                /// block 3 enum defines.
                /// </summary>
                public class MEMORY_VALUE31 : aGearDataValue
                {
                    public MEMORY_VALUE31(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    /// <summary>
                    /// The literal 6 here is the segment number for every class of this block;
                    /// block 4 uses 7 and also names it in m_segment_id.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 6, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
            }

            public static partial class cSharedMemoryBlock4
            {
                /// <summary>
                /// Segment number checked by GetValueTypes; the descriptors below repeat it as a
                /// literal 7, so changing one without the others makes them disagree.
                /// </summary>
                public const byte m_segment_id = 7;

                /// <summary>
                /// Variable indices for segment 7, with the same numbering as block 3: MEMORY 0,
                /// MEMORY_VALUEn is n + 1, and UNUSED follows at 33.
                /// </summary>
                public enum eVariables
                {
                    /// <summary>
                    /// Fallback GetValueTypes passes to the enum lookup for an index it cannot
                    /// match.
                    /// </summary>
                    UNKNOWN = ushort.MaxValue,

                    /// <summary>
                    /// Index 0, the variable that carries all 32 bytes at once.
                    /// </summary>
                    MEMORY = 0,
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

                    /// <summary>
                    /// Index 33; GetValueTypes has no case for it, so a descriptor with this index
                    /// yields null.
                    /// </summary>
                    UNUSED
                };

                /// <summary>
                /// Whole-block variable of segment 7, holding the 32 bytes of MEMORY_VALUE0..31 in
                /// one value.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Takes the first 32 items of v as boxed bytes or nulls, kept in order so item
                    /// i lines up with MEMORY_VALUEi; any items past 32 are ignored.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        // Set before the try so that the descriptor is kept even when the values
                        // are discarded.
                        m_data_type = _data_type;

                        // A null list, fewer than 32 items, or an item boxed as another type such
                        // as int (which cannot be unboxed to byte?) throws. The catch then
                        // replaces m_values with a new empty list, dropping any bytes already
                        // added, so a failed build gives zero values rather than a partial set.
                        try
                        {
                            // Fixed count of 32, which matches what GetValueTypes declares for
                            // MEMORY.
                            for (Int32 idx = 0; idx < 32; idx++)
                                m_values.Add((byte?)v[idx]);
                        }
                        catch { m_values = new List<object>(); };
                    }

                    /// <summary>
                    /// Resolves "MEMORY" to 0 in the block 4 enum and pairs it with segment 7.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 7, index 1: the first single byte sits after the MEMORY slot.
                /// </summary>
                public class MEMORY_VALUE0 : aGearDataValue
                {
                    public MEMORY_VALUE0(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    /// <summary>
                    /// Same name lookup as in block 3, but against block 4's enum and with segment
                    /// 7.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 7, index 2.
                /// </summary>
                public class MEMORY_VALUE1 : aGearDataValue
                {
                    public MEMORY_VALUE1(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }

                /// <summary>
                /// Segment 7, index 3.
                /// </summary>
                public class MEMORY_VALUE2 : aGearDataValue
                {
                    public MEMORY_VALUE2(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 4.
                /// </summary>
                public class MEMORY_VALUE3 : aGearDataValue
                {
                    public MEMORY_VALUE3(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 5.
                /// </summary>
                public class MEMORY_VALUE4 : aGearDataValue
                {
                    public MEMORY_VALUE4(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 6.
                /// </summary>
                public class MEMORY_VALUE5 : aGearDataValue
                {
                    public MEMORY_VALUE5(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 7.
                /// </summary>
                public class MEMORY_VALUE6 : aGearDataValue
                {
                    public MEMORY_VALUE6(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 8.
                /// </summary>
                public class MEMORY_VALUE7 : aGearDataValue
                {
                    public MEMORY_VALUE7(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 9.
                /// </summary>
                public class MEMORY_VALUE8 : aGearDataValue
                {
                    public MEMORY_VALUE8(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 10.
                /// </summary>
                public class MEMORY_VALUE9 : aGearDataValue
                {
                    public MEMORY_VALUE9(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 11.
                /// </summary>
                public class MEMORY_VALUE10 : aGearDataValue
                {
                    public MEMORY_VALUE10(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 12.
                /// </summary>
                public class MEMORY_VALUE11 : aGearDataValue
                {
                    public MEMORY_VALUE11(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 13.
                /// </summary>
                public class MEMORY_VALUE12 : aGearDataValue
                {
                    public MEMORY_VALUE12(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 14.
                /// </summary>
                public class MEMORY_VALUE13 : aGearDataValue
                {
                    public MEMORY_VALUE13(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 15.
                /// </summary>
                public class MEMORY_VALUE14 : aGearDataValue
                {
                    public MEMORY_VALUE14(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 16.
                /// </summary>
                public class MEMORY_VALUE15 : aGearDataValue
                {
                    public MEMORY_VALUE15(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                /// <summary>
                /// Segment 7, index 17.
                /// </summary>
                public class MEMORY_VALUE16 : aGearDataValue
                {
                    public MEMORY_VALUE16(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    private static cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA, 7, (byte)cEnum.GetEnum<eVariables>(MethodBase.GetCurrentMethod().DeclaringType.Name, false));
                }
                public partial class MEMORY_VALUE17 : aGearDataValue
                {
                    /// <summary>
                    /// Same pattern as its siblings: it stores the class's shared descriptor and
                    /// the single byte.
                    /// </summary>
                    public MEMORY_VALUE17(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                }


                /// <summary>
                /// Maps a descriptor back to the value types its variable holds. It returns null
                /// for a null descriptor, another part, another segment, or an index with no case;
                /// otherwise it returns a new list on each call.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // The null check comes first, so a null descriptor returns null instead of
                    // throwing on the field access.
                    if (data_type != null && data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_MEMBANKS__MEMORY_DATA)
                    {
                        // Only segment 7 (m_segment_id) is handled here; a segment 6 descriptor
                        // such as MEMORY_VALUE20 of block 3 falls through to null.
                        if (data_type.m_segment == m_segment_id)
                        {
                            // The numeric index is turned back into a block 4 member, with UNKNOWN
                            // as the fallback. For example, index 21 gives MEMORY_VALUE20 and
                            // index 0 gives MEMORY.
                            eVariables var = cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN);

                            // UNKNOWN and UNUSED have no case and fall through to null.
                            switch (var)
                            {
                                // The whole block is described by one element pairing 32 with
                                // cUChar, which lines up with the 32 bytes the MEMORY constructor
                                // reads.
                                case eVariables.MEMORY: return cList<Type>.CreateList(new cList<Type>.sElement(32, typeof(cUChar)));
                                // All 32 single-byte variables share one result, so these labels
                                // fall through to the return below.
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
                                // A single cUChar type, one per value, matching the one byte each
                                // MEMORY_VALUEn constructor stores.
                                case eVariables.MEMORY_VALUE31: return cList<Type>.CreateList(typeof(cUChar));

                            }
                        }
                    }

                    // Reached for every descriptor that no case claimed; callers must handle null
                    // rather than an empty list.
                    return null;
                }
            }
        }
    }
}
