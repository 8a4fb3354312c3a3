/*
 * Describes the data items of device type 209 in part 102 as one class per item, grouped by
 * segment: ROM 0, Status 1, Colour 2, RAM 3, NVM 4 and NVM scenes 0–3 at 5. Each item class
 * derives from aGearDataValue. Its constructor copies the given value into m_values and points
 * m_data_type at a static cGearDataType. That descriptor is built from part, segment and a
 * variable index, found by matching the class name against its segment's eVariables enum. The
 * segment classes with a segment id also offer GetValueTypes, which maps a descriptor back to the
 * value types that item holds, or to null. The MEMORY classes bundle a whole segment's values in
 * enum order and fall back to an empty value list on bad input.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {
        #region Part 102 - Device Type (209)
        public static partial class cDeviceTypes__209
        {
            #region ROM
            public static partial class cROM
            {
                /// <summary>
                /// Variable indexes of the ROM segment. Each class below finds its own index by
                /// looking up the member whose name equals its class name, so member names and
                /// class names must stay identical.
                /// </summary>
                public enum eVariables
                {
                    /// <summary>
                    /// Passed as the fallback to the name lookups. It lies outside the counted
                    /// range, and the (byte) casts in the descriptors turn 0xFFFF into 0xFF (255).
                    /// </summary>
                    UNKNOWN = 0xFFFF,
                    /// <summary>
                    /// Fixes the start of the implicit numbering, since each later member is one
                    /// more than the previous: EXTENDED_VERSION_NUMBER is 1 and RESERVED_BIT5 is 6.
                    /// Inserting or reordering a member shifts every index after it and so changes
                    /// every descriptor that follows.
                    /// </summary>
                    MEMORY = 0,
                    EXTENDED_VERSION_NUMBER,
                    RESERVED_BIT1,
                    RESERVED_BIT2,
                    RESERVED_BIT3,
                    RESERVED_BIT4,
                    RESERVED_BIT5,

                    /// <summary>
                    /// The blank lines do not affect numbering: AUTO_CALIBRATION_SUPPORTED
                    /// continues from RESERVED_BIT5 as 7, and AUTO_CALIBRATION_RECOVERY_SUPPORTED
                    /// is 8.
                    /// </summary>
                    AUTO_CALIBRATION_SUPPORTED,
                    AUTO_CALIBRATION_RECOVERY_SUPPORTED,

                    /// <summary>
                    /// XY_CAPABLE is 9 and TC_CAPABLE is 10.
                    /// </summary>
                    XY_CAPABLE,
                    TC_CAPABLE,
                    /// <summary>
                    /// NUMBER_OF_PRIMARIES (11) and NUMBER_OF_RGBWAF_CHANNELS (12) are the two
                    /// members whose classes take a byte instead of a bool.
                    /// </summary>
                    NUMBER_OF_PRIMARIES,
                    NUMBER_OF_RGBWAF_CHANNELS,
                }

                public partial class RESERVED_BIT3 : aGearDataValue
                {
                    /// <summary>
                    /// Descriptor shared by every instance of the class, built once when the type
                    /// is initialised. Inside a static field initializer, GetCurrentMethod returns
                    /// the type initializer, whose DeclaringType is this class. Its Name
                    /// "RESERVED_BIT3" is then looked up in eVariables and yields 4. The ROM
                    /// descriptors pass segment 0 as a literal rather than through a segment-id
                    /// constant. If the class is renamed without renaming the enum member, only the
                    /// UNKNOWN fallback is left, which the byte cast stores as 255.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    (byte)0,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// ROM item whose class name resolves to eVariables.RESERVED_BIT4, index 5, in
                /// segment 0.
                /// </summary>
                public class RESERVED_BIT4 : aGearDataValue
                {
                    /// <summary>
                    /// Stores this item's single flag. Because the descriptor is static, every
                    /// instance reports the same part, segment and index.
                    /// </summary>
                    public RESERVED_BIT4(bool v)
                    {
                        // The static initializer has run before any instance constructor, so
                        // _data_type is already built when it is copied here.
                        m_data_type = _data_type;
                        // The bool goes into the object list as its only element, boxed.
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Same name lookup as the other ROM descriptors; here it gives index 5.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    (byte)0,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// ROM item for eVariables.RESERVED_BIT5, index 6, the last of the reserved
                /// entries.
                /// </summary>
                public class RESERVED_BIT5 : aGearDataValue
                {
                    /// <summary>
                    /// Takes one flag and adds it as the only value.
                    /// </summary>
                    public RESERVED_BIT5(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Resolves to index 6 through the class name; a typo in either the class or
                    /// the enum member would break that match.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    (byte)0,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// ROM flag at index 7, the first entry after the reserved ones.
                /// </summary>
                public class AUTO_CALIBRATION_SUPPORTED : aGearDataValue
                {
                    /// <summary>
                    /// Any bool is in range, so the constructor stores the flag without checking
                    /// it.
                    /// </summary>
                    public AUTO_CALIBRATION_SUPPORTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// The class name maps to index 7 in segment 0.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    (byte)0,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// ROM flag at index 8.
                /// </summary>
                public class AUTO_CALIBRATION_RECOVERY_SUPPORTED : aGearDataValue
                {
                    /// <summary>
                    /// Assigns the shared descriptor first, then appends the value.
                    /// </summary>
                    public AUTO_CALIBRATION_RECOVERY_SUPPORTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 8 in segment 0, found by name lookup.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    (byte)0,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// ROM flag at index 9.
                /// </summary>
                public class XY_CAPABLE : aGearDataValue
                {
                    /// <summary>
                    /// One flag, kept as the item's only value.
                    /// </summary>
                    public XY_CAPABLE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 9, resolved from the class name XY_CAPABLE.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    (byte)0,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// ROM flag at index 10.
                /// </summary>
                public class TC_CAPABLE : aGearDataValue
                {
                    /// <summary>
                    /// Stores one bool like the other ROM flags.
                    /// </summary>
                    public TC_CAPABLE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 10 in segment 0.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    (byte)0,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// ROM count at index 11. Unlike the flags above it holds a byte, so any value from
                /// 0 to 255 is accepted as given.
                /// </summary>
                public class NUMBER_OF_PRIMARIES : aGearDataValue
                {
                    /// <summary>
                    /// The byte is added unchanged; no range check is made here.
                    /// </summary>
                    public NUMBER_OF_PRIMARIES(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Resolves to index 11.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    (byte)0,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// ROM count at index 12, the last member of the ROM enum.
                /// </summary>
                public class NUMBER_OF_RGBWAF_CHANNELS : aGearDataValue
                {
                    /// <summary>
                    /// Takes a byte like NUMBER_OF_PRIMARIES and stores it unchanged.
                    /// </summary>
                    public NUMBER_OF_RGBWAF_CHANNELS(byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Resolves to index 12.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    (byte)0,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
            }
            #endregion
            #region Status
            /// <summary>
            /// Status segment: its enum lists nine single flags after MEMORY, and its MEMORY item
            /// carries all nine together.
            /// </summary>
            public static class cStatus
            {
                /// <summary>
                /// Segment number written into every Status descriptor and compared in
                /// GetValueTypes. Changing it updates both sides at once.
                /// </summary>
                public const byte m_segment_id = 1;

                /// <summary>
                /// Returns the value types a Status item carries, chosen by the descriptor's
                /// variable index. Example: a descriptor with this part, segment 1 and index 6 maps
                /// to XY_ACTIVE and returns a one-element list of cBool. A null descriptor, another
                /// part, another segment or an index not handled by the switch all end at the final
                /// return null. A null result therefore means this segment does not describe the
                /// item.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    // Guards the member accesses below: a null descriptor returns null instead of
                    // throwing.
                    if (data_type != null)
                    {
                        // Rejects descriptors from other parts, even when their segment and index
                        // would match.
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209)
                        {
                            // Only segment 1 is answered here, so ROM items in segment 0 get null
                            // from this method.
                            if (data_type.m_segment == m_segment_id)
                            {
                                // Turns the stored byte index back into the Status enum, with
                                // UNKNOWN passed as the fallback. UNKNOWN has no case, so it falls
                                // through to return null.
                                switch (SupportLibrary.Enum.cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                                {
                                    // Index 0 describes the whole segment at once.
                                    case eVariables.MEMORY:
                                        {
                                            // One element pairing the count 9 with cBool. This
                                            // matches the nine values the MEMORY constructor
                                            // reads, one for each flag from AUTOMATIC_ACTIVATION
                                            // (1) to RGBWAF_ACTIVE (9).
                                            return SupportLibrary.List.cList<Type>.CreateList(new SupportLibrary.List.cList<Type>.sElement(9, typeof(cBool)));
                                        }
                                    // Every single-flag item has the same answer, so these cases
                                    // share one block.
                                    case eVariables.AUTOMATIC_ACTIVATION:
                                    case eVariables.XY_OUT_OF_RANGE:
                                    case eVariables.TC_OUT_OF_RANGE:
                                    case eVariables.AUTO_CALIBRATION_RUNNING:
                                    case eVariables.AUTO_CALIBRATION_SUCCESSFUL:
                                    case eVariables.XY_ACTIVE:
                                    case eVariables.TC_ACTIVE:
                                    case eVariables.PRIMARY_N_ACTIVE:
                                    case eVariables.RGBWAF_ACTIVE:
                                        {
                                            // A list holding just cBool, for the one flag.
                                            return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));
                                        }
                                }
                            }
                        }
                    }
                    // Reached on every mismatch above and on any index outside the cases.
                    return null;
                }

                /// <summary>
                /// Status indexes counted from MEMORY = 0, with AUTOMATIC_ACTIVATION at 1 through
                /// RGBWAF_ACTIVE at 9. The class names below must match these member names for
                /// their descriptors to resolve.
                /// </summary>
                public enum eVariables
                {
                    /// <summary>
                    /// Fallback value; cast to byte it becomes 255.
                    /// </summary>
                    UNKNOWN = 0xFFFF,
                    MEMORY = 0,
                    AUTOMATIC_ACTIVATION,
                    XY_OUT_OF_RANGE,
                    TC_OUT_OF_RANGE,
                    AUTO_CALIBRATION_RUNNING,
                    AUTO_CALIBRATION_SUCCESSFUL,
                    XY_ACTIVE,
                    TC_ACTIVE,
                    PRIMARY_N_ACTIVE,
                    RGBWAF_ACTIVE,
                }

                /// <summary>
                /// Whole-segment Status item, built from a list of nine entries.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Copies the first nine entries of v in order; any entries beyond the ninth
                    /// are ignored.
                    /// </summary>
                    public MEMORY(List<Object> v)
                    {
                        m_data_type = _data_type;
                        // The catch below handles any exception raised while copying: v being
                        // null, fewer than nine entries, or an entry that cannot be cast.
                        try
                        {
                            // The bound 9 must stay equal to the count in GetValueTypes and to the
                            // number of flags after MEMORY in eVariables.
                            for (int i = 0; i < 9; i++)
                            {
                                // The cast to bool? accepts a boxed bool or null, so a null entry
                                // is stored as null rather than failing.
                                m_values.Add((bool?)v[i]);
                            }
                        }
                        catch
                        {
                            // Replaces any partly filled list with an empty one, so the item
                            // carries either all nine values or none. Example: a list of five
                            // bools throws at i = 5, and the five values already added are
                            // discarded.
                            m_values = new List<Object>();
                        }
                    }

                    /// <summary>
                    /// Combines m_segment_id (1) with the class name MEMORY, which gives index 0 of
                    /// the Status enum.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Status flag at index 1.
                /// </summary>
                public class AUTOMATIC_ACTIVATION : aGearDataValue
                {
                    /// <summary>
                    /// Stores one bool as the only value.
                    /// </summary>
                    public AUTOMATIC_ACTIVATION(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 1 in segment 1.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Status flag at index 2.
                /// </summary>
                public class XY_OUT_OF_RANGE : aGearDataValue
                {
                    public XY_OUT_OF_RANGE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 2, found from the class name.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Status flag at index 3.
                /// </summary>
                public class TC_OUT_OF_RANGE : aGearDataValue
                {
                    public TC_OUT_OF_RANGE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 3 in segment 1.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Status flag at index 4.
                /// </summary>
                public class AUTO_CALIBRATION_RUNNING : aGearDataValue
                {
                    public AUTO_CALIBRATION_RUNNING(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 4 in segment 1.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Status flag at index 5.
                /// </summary>
                public class AUTO_CALIBRATION_SUCCESSFUL : aGearDataValue
                {
                    public AUTO_CALIBRATION_SUCCESSFUL(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 5 in segment 1.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Status flag at index 6.
                /// </summary>
                public class XY_ACTIVE : aGearDataValue
                {
                    public XY_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 6 in segment 1.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Status flag at index 7.
                /// </summary>
                public class TC_ACTIVE : aGearDataValue
                {
                    public TC_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 7 in segment 1.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Status flag at index 8.
                /// </summary>
                public class PRIMARY_N_ACTIVE : aGearDataValue
                {
                    public PRIMARY_N_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 8 in segment 1.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Status flag at index 9: the last flag, and the ninth value in MEMORY.
                /// </summary>
                public class RGBWAF_ACTIVE : aGearDataValue
                {
                    public RGBWAF_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 9 in segment 1.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
            }
            #endregion
            #region Colour
            /// <summary>
            /// Colour segment: two single colour items of different types, with MEMORY holding both
            /// in enum order.
            /// </summary>
            public static class cColour
            {
                /// <summary>
                /// Segment 2, shared by the Colour descriptors and the check in GetValueTypes.
                /// </summary>
                public const byte m_segment_id = 2;

                /// <summary>
                /// Uses the same filtering as the Status version, but the answers mix
                /// cExtendedColourInfo and cColourInfo. Example: index 2 maps to ACTUAL_COLOUR and
                /// returns a list of cColourInfo.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null)
                    {
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209)
                        {
                            if (data_type.m_segment == m_segment_id)
                            {
                                // Converts the stored byte index back into the Colour enum; an
                                // unmatched index has no case and falls through to return null.
                                switch (SupportLibrary.Enum.cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                                {
                                    case eVariables.MEMORY:
                                        {
                                            // Two elements of count 1, extended type first. This
                                            // matches the order the MEMORY constructor reads: v[0]
                                            // is the most recent colour (index 1) and v[1] the
                                            // actual colour (index 2).
                                            return SupportLibrary.List.cList<Type>.CreateList(new SupportLibrary.List.cList<Type>.sElement(1, typeof(cExtendedColourInfo)),
                                                                                               new SupportLibrary.List.cList<Type>.sElement(1, typeof(cColourInfo)));
                                        }
                                    // Index 1, carried as cExtendedColourInfo.
                                    case eVariables.MOST_RECENT_COLOUR:
                                        {
                                            return SupportLibrary.List.cList<Type>.CreateList(typeof(cExtendedColourInfo));
                                        }
                                    // Index 2, carried as cColourInfo.
                                    case eVariables.ACTUAL_COLOUR:
                                        {
                                            return SupportLibrary.List.cList<Type>.CreateList(typeof(cColourInfo));
                                        }
                                }
                            }
                        }
                    }
                    // Null for any descriptor outside segment 2 of this part, or for an unmatched
                    // index.
                    return null;
                }

                /// <summary>
                /// MEMORY is 0, MOST_RECENT_COLOUR 1 and ACTUAL_COLOUR 2.
                /// </summary>
                public enum eVariables
                {
                    UNKNOWN = 0xFFFF,
                    MEMORY = 0,
                    MOST_RECENT_COLOUR,
                    ACTUAL_COLOUR
                }

                /// <summary>
                /// Whole Colour segment, built from a two-entry list.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Reads v[0] and v[1] with different casts, so the list order must match the
                    /// order of types in GetValueTypes.
                    /// </summary>
                    public MEMORY(List<Object> v)
                    {
                        m_data_type = _data_type;
                        try
                        {
                            // Runs once, for the single extended-colour entry; its bound mirrors
                            // the first count in GetValueTypes.
                            for (int i = 0; i < 1; i++)
                            {
                                // An object of another type throws InvalidCastException and sends
                                // control to the catch.
                                m_values.Add((cExtendedColourInfo)v[i]);
                            }
                            // Continues at index 1 for the plain colour entry.
                            for (int i = 1; i < 2; i++)
                            {
                                m_values.Add((cColourInfo)v[i]);
                            }
                        }
                        catch
                        {
                            // Any failure leaves the item with no values rather than a half-filled
                            // list. Example: a one-entry list adds v[0], then throws at v[1] and
                            // ends here empty.
                            m_values = new List<Object>();
                        }
                    }

                    /// <summary>
                    /// Index 0 in segment 2.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Colour item at index 1.
                /// </summary>
                public class MOST_RECENT_COLOUR : aGearDataValue
                {
                    /// <summary>
                    /// Takes the extended colour type, matching the cExtendedColourInfo that
                    /// GetValueTypes reports for this index.
                    /// </summary>
                    public MOST_RECENT_COLOUR(cExtendedColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 1 in segment 2.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Colour item at index 2.
                /// </summary>
                public class ACTUAL_COLOUR : aGearDataValue
                {
                    /// <summary>
                    /// Takes the plain colour type that GetValueTypes reports for this index.
                    /// </summary>
                    public ACTUAL_COLOUR(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 2 in segment 2.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
            }
            #endregion
            #region RAM
            /// <summary>
            /// RAM segment: both single items carry cExtendedColourInfo, so MEMORY holds two of
            /// that type.
            /// </summary>
            public static class cRAM
            {
                /// <summary>
                /// Segment 3, used in the RAM descriptors and in the check below.
                /// </summary>
                public const byte m_segment_id = 3;

                /// <summary>
                /// Example: segment 3 with index 1 maps to TEMPORARY_COLOUR and returns a
                /// one-element cExtendedColourInfo list. Index 0 returns an element pairing the
                /// count 2 with the same type.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null)
                    {
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209)
                        {
                            if (data_type.m_segment == m_segment_id)
                            {
                                // The byte index is mapped into the RAM enum; anything unmatched
                                // ends at return null.
                                switch (SupportLibrary.Enum.cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                                {
                                    case eVariables.MEMORY:
                                        {
                                            // The count 2 must match the loop bound in the MEMORY
                                            // constructor.
                                            return SupportLibrary.List.cList<Type>.CreateList(new SupportLibrary.List.cList<Type>.sElement(2, typeof(cExtendedColourInfo)));
                                        }
                                    // Both single items have the same answer.
                                    case eVariables.TEMPORARY_COLOUR:
                                    case eVariables.REPORT_COLOUR:
                                        {
                                            return SupportLibrary.List.cList<Type>.CreateList(typeof(cExtendedColourInfo));
                                        }
                                }
                            }
                        }
                    }
                    // Null when the descriptor is absent or belongs to another part, segment or
                    // index.
                    return null;
                }

                /// <summary>
                /// MEMORY is 0, TEMPORARY_COLOUR 1 and REPORT_COLOUR 2.
                /// </summary>
                public enum eVariables
                {
                    UNKNOWN = 0xFFFF,
                    MEMORY = 0,
                    TEMPORARY_COLOUR,
                    REPORT_COLOUR
                }

                /// <summary>
                /// Whole RAM segment.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Copies v[0] and v[1] as extended colours. A list shorter than two, or an
                    /// entry of the wrong type, leaves the values empty.
                    /// </summary>
                    public MEMORY(List<Object> v)
                    {
                        m_data_type = _data_type;
                        try
                        {
                            // Bound 2 matches the count in GetValueTypes.
                            for (int i = 0; i < 2; i++)
                            {
                                m_values.Add((cExtendedColourInfo)v[i]);
                            }
                        }
                        catch
                        {
                            // Discards anything added before the failure.
                            m_values = new List<Object>();
                        }
                    }

                    /// <summary>
                    /// Index 0 in segment 3.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// RAM item at index 1.
                /// </summary>
                public class TEMPORARY_COLOUR : aGearDataValue
                {
                    /// <summary>
                    /// Stores one extended colour as the only value.
                    /// </summary>
                    public TEMPORARY_COLOUR(cExtendedColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 1 in segment 3.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// RAM item at index 2.
                /// </summary>
                public class REPORT_COLOUR : aGearDataValue
                {
                    /// <summary>
                    /// Stores one extended colour, the same type as TEMPORARY_COLOUR.
                    /// </summary>
                    public REPORT_COLOUR(cExtendedColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 2 in segment 3.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
            }
            #endregion
            #region NVM
            /// <summary>
            /// NVM segment: both single items carry cColourInfo, and MEMORY holds two of them.
            /// </summary>
            public static class cNVM
            {
                /// <summary>
                /// Segment 4.
                /// </summary>
                public const byte m_segment_id = 4;

                /// <summary>
                /// Example: segment 4 with index 2 maps to SYSTEM_FAILURE_COLOUR and returns a
                /// one-element cColourInfo list. Index 0 returns an element pairing the count 2
                /// with cColourInfo.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null)
                    {
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209)
                        {
                            if (data_type.m_segment == m_segment_id)
                            {
                                switch (SupportLibrary.Enum.cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                                {
                                    case eVariables.MEMORY:
                                        {
                                            // The count 2 pairs with the two-entry loop in MEMORY.
                                            return SupportLibrary.List.cList<Type>.CreateList(new SupportLibrary.List.cList<Type>.sElement(2, typeof(cColourInfo)));
                                        }
                                    // The two single items share one answer.
                                    case eVariables.POWER_ON_COLOUR:
                                    case eVariables.SYSTEM_FAILURE_COLOUR:
                                        {
                                            return SupportLibrary.List.cList<Type>.CreateList(typeof(cColourInfo));
                                        }
                                }
                            }
                        }
                    }
                    // Null on any mismatch.
                    return null;
                }

                /// <summary>
                /// MEMORY is 0, POWER_ON_COLOUR 1 and SYSTEM_FAILURE_COLOUR 2.
                /// </summary>
                public enum eVariables
                {
                    UNKNOWN = 0xFFFF,
                    MEMORY = 0,
                    POWER_ON_COLOUR,
                    SYSTEM_FAILURE_COLOUR
                }

                /// <summary>
                /// Whole NVM segment.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Reads two plain colours in enum order: power-on first, then system failure.
                    /// </summary>
                    public MEMORY(List<Object> v)
                    {
                        m_data_type = _data_type;
                        try
                        {
                            // Bound 2 must follow the count in GetValueTypes.
                            for (int i = 0; i < 2; i++)
                            {
                                // A wrong-typed entry throws and is handled by the catch.
                                m_values.Add((cColourInfo)v[i]);
                            }
                        }
                        catch
                        {
                            // Leaves the item with no values instead of one out of two.
                            m_values = new List<Object>();
                        }
                    }

                    /// <summary>
                    /// Index 0 in segment 4.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// NVM item at index 1.
                /// </summary>
                public class POWER_ON_COLOUR : aGearDataValue
                {
                    /// <summary>
                    /// Stores one plain colour as the only value.
                    /// </summary>
                    public POWER_ON_COLOUR(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 1 in segment 4.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// NVM item at index 2.
                /// </summary>
                public class SYSTEM_FAILURE_COLOUR : aGearDataValue
                {
                    /// <summary>
                    /// Same shape as POWER_ON_COLOUR.
                    /// </summary>
                    public SYSTEM_FAILURE_COLOUR(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index 2 in segment 4.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
            }
            #endregion
            #region NVM Scenes 0-3
            public static partial class cNVMScenes0_3
            {
                /// <summary>
                /// Segment 5, for the scene colours 0 to 3.
                /// </summary>
                public const byte m_segment_id = 5;

                /// <summary>
                /// Answers for segment 5 only. Index 0 (MEMORY) returns an element pairing the
                /// count 4 with cColourInfo, and each of the four scene items returns one
                /// cColourInfo.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null)
                    {
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209)
                        {
                            if (data_type.m_segment == m_segment_id)
                            {
                                // Resolves the index against this class's own eVariables, not the
                                // enums of the other segments.
                                switch (SupportLibrary.Enum.cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                                {
                                    case eVariables.MEMORY:
                                        {
                                            // The count 4 matches the four scene colours and the
                                            // loop bound in MEMORY.
                                            return SupportLibrary.List.cList<Type>.CreateList(new SupportLibrary.List.cList<Type>.sElement(4, typeof(cColourInfo)));
                                        }
                                    // All four scene items share one answer.
                                    case eVariables.SCENE_COLOUR_0:
                                    case eVariables.SCENE_COLOUR_1:
                                    case eVariables.SCENE_COLOUR_2:
                                    case eVariables.SCENE_COLOUR_3:
                                        {
                                            return SupportLibrary.List.cList<Type>.CreateList(typeof(cColourInfo));
                                        }
                                }
                            }
                        }
                    }
                    // Null for any other part, segment or index.
                    return null;
                }

                /// <summary>
                /// Whole scenes segment, built from four plain colours in scene order.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Copies v[0] to v[3]; any entries beyond the fourth are ignored.
                    /// </summary>
                    public MEMORY(List<Object> v)
                    {
                        m_data_type = _data_type;
                        try
                        {
                            // Bound 4 must track the count in GetValueTypes.
                            for (int i = 0; i < 4; i++)
                            {
                                // Scene n ends up at position n of m_values.
                                m_values.Add((cColourInfo)v[i]);
                            }
                        }
                        catch
                        {
                            // A short list or a bad entry empties the values. Example: three
                            // entries throw at i = 3, and the three copied colours are dropped.
                            m_values = new List<Object>();
                        }
                    }

                    /// <summary>
                    /// Segment 5 with the index found for the name MEMORY.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Scene colour item whose class name must match SCENE_COLOUR_0 in this class's
                /// eVariables.
                /// </summary>
                public class SCENE_COLOUR_0 : aGearDataValue
                {
                    /// <summary>
                    /// Stores one plain colour as the only value.
                    /// </summary>
                    public SCENE_COLOUR_0(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index resolved by the name SCENE_COLOUR_0 in segment 5.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                /// <summary>
                /// Scene colour item matched by name to SCENE_COLOUR_1.
                /// </summary>
                public class SCENE_COLOUR_1 : aGearDataValue
                {
                    /// <summary>
                    /// Same shape as SCENE_COLOUR_0.
                    /// </summary>
                    public SCENE_COLOUR_1(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }

                    /// <summary>
                    /// Index resolved by the name SCENE_COLOUR_1 in segment 5.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__209,
                                                                                    m_segment_id,
                                                                                    (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
            }
            #endregion
        }
        #endregion
    }
}
