/*
 * Describes how values are laid out in four non-volatile memory segments of part
 * PART_102_DEVICE_TYPES__209. Segments 6, 7 and 8 hold colour entries, and segment 9 holds ushort
 * and byte limit values. Each segment class pairs an eVariables enum with one aGearDataValue
 * subclass per variable. Each subclass tags its instances with a static cGearDataType built from
 * the part, the segment number and its own enum index, and its constructor stores the payload in
 * m_values. The GetValueTypes methods work the other way: they take a cGearDataType and return the
 * payload types expected for that variable, or null. For the MEMORY classes, the type list and the
 * constructor must agree on count and order.
 */
using SupportLibrary.List;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
	public static partial class cGearDataEnums
	{
        public static partial class cDeviceTypes__209
        {
            public static partial class cNVMScenes4_7
            {
                public partial class SCENE_COLOUR_5 : aGearDataValue
                {
                    /// <summary>
                    /// Inside a static field initializer, GetCurrentMethod returns the class's type
                    /// initializer, so DeclaringType.Name is the class's own name, here
                    /// "SCENE_COLOUR_5". GetEnum resolves that name against the nearest enclosing
                    /// eVariables, which is cNVMScenes4_7.eVariables, and falls back to UNKNOWN.
                    /// The result is cast to byte, so this class gets index 2 in segment 6.
                    /// Renaming the class or the enum member alone silently changes the index it
                    /// reports.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 6, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                [cDataValueAttribute]
                public class SCENE_COLOUR_6 : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps SCENE_COLOUR_6 to 3 in segment 6. Every instance is
                    /// handed this one static cGearDataType object rather than a copy of its own.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 6, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Wraps a single colour as the whole payload, matching the single cColourInfo
                    /// type that these colour variables are described with.
                    /// </summary>
                    public SCENE_COLOUR_6(cColourInfo v)
                    {
                        // The tag is set before the value is added, so the instance is identified
                        // as segment 6, index 3 whatever value it holds.
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class SCENE_COLOUR_7 : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps SCENE_COLOUR_7 to 4, the last colour entry of segment
                    /// 6.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 6, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Same single-colour payload as SCENE_COLOUR_6; only the tag differs.
                    /// </summary>
                    public SCENE_COLOUR_7(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// These are the variable indexes within segment 6. MEMORY is 0 and the colour
                /// entries follow from 1, so SCENE_COLOUR_n has index n - 3. The value classes find
                /// their index by matching their class name against these member names, so the
                /// names must stay in step with the class names.
                /// </summary>
                public enum eVariables
                {
                    /// <summary>
                    /// This is the fallback for both the name lookup and the index lookup, and it
                    /// matches no real variable.
                    /// </summary>
                    UNKNOWN = 0xFFFF,
                    MEMORY = 0,
                    SCENE_COLOUR_4 = 1,
                    SCENE_COLOUR_5 = 2,
                    SCENE_COLOUR_6 = 3,
                    SCENE_COLOUR_7 = 4,
                }
            }

            public static partial class cNVMScenes8_11
            {
                /// <summary>
                /// This must equal the literal 7 passed to every cGearDataType in this class. If
                /// the two drift apart, GetValueTypes rejects the tags produced by its own value
                /// classes.
                /// </summary>
                public const byte m_segment_id = 7;

                /// <summary>
                /// Maps a cGearDataType to the list of payload types that the matching value class
                /// expects. It returns null for anything outside this segment, and also for an
                /// unrecognised index, rather than an empty list.
                /// </summary>
                public static List<System.Type> GetValueTypes(cGearDataType data_type)
                {
                    // All three conditions must hold, so a null tag, another part or another
                    // segment with the same index all go straight to the null result. For example,
                    // segment 8 with index 1 belongs to cNVMScenes12_15 and is rejected here.
                    if (data_type != null &&
                        data_type.m_part == ePartSelection.PART_102_DEVICE_TYPES__209 &&
                        data_type.m_segment == m_segment_id)
                    {
                        // The numeric index is converted to this segment's eVariables with UNKNOWN
                        // as the fallback. An index such as 5, which names no member, matches no
                        // case and falls through to null. Index 3 resolves to SCENE_COLOUR_10 and
                        // yields a single cColourInfo.
                        switch ((eVariables)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                        {
                            // The element pairs a count of 4 with cColourInfo, which agrees with
                            // the four colour values that MEMORY's constructor reads from its
                            // list.
                            case eVariables.MEMORY: return cList<System.Type>.CreateList(new cList<System.Type>.sElement(4, typeof(cColourInfo)));
                            case eVariables.SCENE_COLOUR_8:
                            case eVariables.SCENE_COLOUR_9:
                            case eVariables.SCENE_COLOUR_10:
                            case eVariables.SCENE_COLOUR_11:
                                // All four colour variables share one payload shape, a single
                                // cColourInfo, so they share one return.
                                return cList<System.Type>.CreateList(typeof(cColourInfo));
                        }
                    }
                    // This is reached on a failed guard as well as on an unknown index, so callers
                    // cannot tell the two apart from the result.
                    return null;
                }

                [cDataValueAttribute]
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps MEMORY to index 0 of segment 7. MEMORY is the
                    /// segment-wide entry that holds all four colours.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 7, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Expects a list of at least four colours in SCENE_COLOUR_8 to SCENE_COLOUR_11
                    /// order.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        m_data_type = _data_type;
                        try
                        {
                            // Only indexes 0 to 3 are read, so a longer list has its extra
                            // elements ignored.
                            for (int i = 0; i < 4; i++)
                            {
                                // Each element is cast to cColourInfo before it is stored. An
                                // element of another type throws inside the try.
                                m_values.Add((cColourInfo)v[i]);
                            }
                        }
                        catch
                        {
                            // A null list, a list shorter than four or a failed cast all land
                            // here. The catch replaces m_values with a new empty list, so colours
                            // already added from earlier elements are dropped and the instance
                            // ends up with no values, never a partial set.
                            m_values = new List<object>();
                        }
                    }
                }

                [cDataValueAttribute]
                public class SCENE_COLOUR_8 : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps SCENE_COLOUR_8 to 1 in segment 7. This is the first
                    /// single-colour entry after MEMORY.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 7, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Holds one colour. The instance is tagged as segment 7, index 1.
                    /// </summary>
                    public SCENE_COLOUR_8(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class SCENE_COLOUR_9 : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps SCENE_COLOUR_9 to index 2 of segment 7.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 7, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Holds one colour, tagged as segment 7, index 2.
                    /// </summary>
                    public SCENE_COLOUR_9(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class SCENE_COLOUR_10 : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps SCENE_COLOUR_10 to index 3 of segment 7.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 7, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Holds one colour, tagged as segment 7, index 3.
                    /// </summary>
                    public SCENE_COLOUR_10(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class SCENE_COLOUR_11 : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps SCENE_COLOUR_11 to index 4 of segment 7, the last
                    /// entry.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 7, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Holds one colour, tagged as segment 7, index 4.
                    /// </summary>
                    public SCENE_COLOUR_11(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// These are the variable indexes within segment 7. SCENE_COLOUR_n has index n - 7,
                /// so the layout repeats segment 6 with the colour numbers shifted by four.
                /// </summary>
                public enum eVariables
                {
                    UNKNOWN = 0xFFFF,
                    MEMORY = 0,
                    SCENE_COLOUR_8 = 1,
                    SCENE_COLOUR_9 = 2,
                    SCENE_COLOUR_10 = 3,
                    SCENE_COLOUR_11 = 4,
                }
            }

            public static partial class cNVMScenes12_15
            {
                /// <summary>
                /// This must equal the literal 8 used in every value class of this segment.
                /// </summary>
                public const byte m_segment_id = 8;

                /// <summary>
                /// Works the same way as the segment 7 version: a tag passes only if it belongs to
                /// part 102 and segment 8.
                /// </summary>
                public static List<System.Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null &&
                        data_type.m_part == ePartSelection.PART_102_DEVICE_TYPES__209 &&
                        data_type.m_segment == m_segment_id)
                    {
                        // An index with no member maps to UNKNOWN and ends at the null return. For
                        // example, index 2 resolves to SCENE_COLOUR_13.
                        switch ((eVariables)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                        {
                            // Four cColourInfo entries, matching the loop bound in MEMORY's
                            // constructor.
                            case eVariables.MEMORY: return cList<System.Type>.CreateList(new cList<System.Type>.sElement(4, typeof(cColourInfo)));
                            case eVariables.SCENE_COLOUR_12:
                            case eVariables.SCENE_COLOUR_13:
                            case eVariables.SCENE_COLOUR_14:
                            case eVariables.SCENE_COLOUR_15:
                                // Each individual colour variable carries exactly one cColourInfo.
                                return cList<System.Type>.CreateList(typeof(cColourInfo));
                        }
                    }
                    // This covers a null tag, a foreign part or segment, and an unmatched index.
                    return null;
                }

                [cDataValueAttribute]
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps MEMORY to index 0 of segment 8.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 8, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Expects at least four colours, for SCENE_COLOUR_12 to SCENE_COLOUR_15 in
                    /// that order.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        m_data_type = _data_type;
                        try
                        {
                            // Reads exactly four elements and leaves any further elements unread.
                            for (int i = 0; i < 4; i++)
                            {
                                m_values.Add((cColourInfo)v[i]);
                            }
                        }
                        catch
                        {
                            // Any exception during the reads discards the colours added so far and
                            // leaves m_values empty.
                            m_values = new List<object>();
                        }
                    }
                }

                [cDataValueAttribute]
                public class SCENE_COLOUR_12 : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps SCENE_COLOUR_12 to 1 in segment 8.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 8, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Holds one colour, tagged as segment 8, index 1.
                    /// </summary>
                    public SCENE_COLOUR_12(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class SCENE_COLOUR_13 : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps SCENE_COLOUR_13 to index 2 of segment 8.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 8, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Holds one colour, tagged as segment 8, index 2.
                    /// </summary>
                    public SCENE_COLOUR_13(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class SCENE_COLOUR_14 : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps SCENE_COLOUR_14 to index 3 of segment 8.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 8, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Holds one colour, tagged as segment 8, index 3.
                    /// </summary>
                    public SCENE_COLOUR_14(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class SCENE_COLOUR_15 : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps SCENE_COLOUR_15 to index 4 of segment 8.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 8, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Holds one colour, tagged as segment 8, index 4.
                    /// </summary>
                    public SCENE_COLOUR_15(cColourInfo v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// These are the variable indexes within segment 8. SCENE_COLOUR_n has index n -
                /// 11.
                /// </summary>
                public enum eVariables
                {
                    UNKNOWN = 0xFFFF,
                    MEMORY = 0,
                    SCENE_COLOUR_12 = 1,
                    SCENE_COLOUR_13 = 2,
                    SCENE_COLOUR_14 = 3,
                    SCENE_COLOUR_15 = 4,
                }
            }

            public static partial class cNVMLimits
            {
                /// <summary>
                /// This must equal the literal 9 passed to every cGearDataType in this segment.
                /// </summary>
                public const byte m_segment_id = 9;

                /// <summary>
                /// Describes the limit values. There are 22 cUShort variables and 6 cUChar
                /// variables, and MEMORY stands for all 28 of them at once.
                /// </summary>
                public static List<System.Type> GetValueTypes(cGearDataType data_type)
                {
                    // Only part 102, segment 9 tags pass. Anything else returns null.
                    if (data_type != null &&
                        data_type.m_part == ePartSelection.PART_102_DEVICE_TYPES__209 &&
                        data_type.m_segment == m_segment_id)
                    {
                        // The stored index is converted to this segment's eVariables. An index
                        // that names no member becomes UNKNOWN and returns null.
                        switch ((eVariables)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(data_type.m_variable_index, eVariables.UNKNOWN))
                        {
                            case eVariables.MEMORY:
                                // The counts are 22 cUShort followed by 6 cUChar, 28 in all. They
                                // match the 22 ushort cases and 6 byte cases below, and the two
                                // loops in MEMORY's constructor, which read ushort values at 0 to
                                // 21 and byte values at 22 to 27.
                                return cList<System.Type>.CreateList(new cList<System.Type>.sElement(22, typeof(cUShort)),
                                                                     new cList<System.Type>.sElement(6, typeof(cUChar)));

                            // Six X coordinates, six Y coordinates, six TY values and four colour
                            // temperature bounds make up the 22 single-ushort variables.
                            case eVariables.X_COORDINATE_P0:
                            case eVariables.X_COORDINATE_P1:
                            case eVariables.X_COORDINATE_P2:
                            case eVariables.X_COORDINATE_P3:
                            case eVariables.X_COORDINATE_P4:
                            case eVariables.X_COORDINATE_P5:
                            case eVariables.Y_COORDINATE_P0:
                            case eVariables.Y_COORDINATE_P1:
                            case eVariables.Y_COORDINATE_P2:
                            case eVariables.Y_COORDINATE_P3:
                            case eVariables.Y_COORDINATE_P4:
                            case eVariables.Y_COORDINATE_P5:
                            case eVariables.TY_P0:
                            case eVariables.TY_P1:
                            case eVariables.TY_P2:
                            case eVariables.TY_P3:
                            case eVariables.TY_P4:
                            case eVariables.TY_P5:
                            case eVariables.PHYSICAL_COOLEST:
                            case eVariables.PHYSICAL_WARMEST:
                            case eVariables.COOLEST:
                            case eVariables.WARMEST:
                                // Each of these variables carries one cUShort.
                                return cList<System.Type>.CreateList(typeof(cUShort));

                            // These six channel assignments are the byte-sized variables, and they
                            // occupy the last six places of the MEMORY payload.
                            case eVariables.ASSIGNED_COLOUR_CHANNEL0:
                            case eVariables.ASSIGNED_COLOUR_CHANNEL1:
                            case eVariables.ASSIGNED_COLOUR_CHANNEL2:
                            case eVariables.ASSIGNED_COLOUR_CHANNEL3:
                            case eVariables.ASSIGNED_COLOUR_CHANNEL4:
                            case eVariables.ASSIGNED_COLOUR_CHANNEL5:
                                // Each channel assignment carries one cUChar.
                                return cList<System.Type>.CreateList(typeof(cUChar));
                        }
                    }
                    // Reached on a failed guard or an unmatched index.
                    return null;
                }

                [cDataValueAttribute]
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps MEMORY to its index in segment 9. The index comes from
                    /// the matching eVariables member name.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Takes the whole segment as one list of at least 28 elements. Entries 0 to 21
                    /// are ushort and entries 22 to 27 are byte.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        m_data_type = _data_type;
                        try
                        {
                            // The first pass stores the 22 ushort values.
                            for (int i = 0; i < 22; i++)
                            {
                                // Casting object to ushort? succeeds only for null or a boxed
                                // ushort. A boxed int such as 5 throws InvalidCastException, so
                                // callers must box the exact type.
                                m_values.Add((ushort?)v[i]);
                            }
                            // The second pass continues from index 22 and stores the six byte
                            // values up to index 27.
                            for (int i = 22; i < 28; i++)
                            {
                                // The same unboxing rule applies here: only null or a boxed byte
                                // succeeds, and a boxed int or ushort throws.
                                m_values.Add((byte?)v[i]);
                            }
                        }
                        catch
                        {
                            // A short list, a null list or any element of the wrong boxed type
                            // empties m_values. This discards whatever the first loop already
                            // stored.
                            m_values = new List<object>();
                        }
                    }
                }

                [cDataValueAttribute]
                public class X_COORDINATE_P0 : aGearDataValue
                {
                    /// <summary>
                    /// The name lookup maps X_COORDINATE_P0 to its index in segment 9. The index
                    /// comes from the matching eVariables member name.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Stores one ushort. This matches the single cUShort that GetValueTypes lists
                    /// for this variable.
                    /// </summary>
                    public X_COORDINATE_P0(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class X_COORDINATE_P1 : aGearDataValue
                {
                    /// <summary>
                    /// Same tagging scheme, with the index taken from the X_COORDINATE_P1 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public X_COORDINATE_P1(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class X_COORDINATE_P2 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the X_COORDINATE_P2 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public X_COORDINATE_P2(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class X_COORDINATE_P3 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the X_COORDINATE_P3 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public X_COORDINATE_P3(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class X_COORDINATE_P4 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the X_COORDINATE_P4 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public X_COORDINATE_P4(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class X_COORDINATE_P5 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the X_COORDINATE_P5 member, the last of the six X
                    /// coordinates.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public X_COORDINATE_P5(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class Y_COORDINATE_P0 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the Y_COORDINATE_P0 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload, like the X coordinates.
                    /// </summary>
                    public Y_COORDINATE_P0(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class Y_COORDINATE_P1 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the Y_COORDINATE_P1 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public Y_COORDINATE_P1(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class Y_COORDINATE_P2 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the Y_COORDINATE_P2 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public Y_COORDINATE_P2(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class Y_COORDINATE_P3 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the Y_COORDINATE_P3 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public Y_COORDINATE_P3(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class Y_COORDINATE_P4 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the Y_COORDINATE_P4 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public Y_COORDINATE_P4(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class Y_COORDINATE_P5 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the Y_COORDINATE_P5 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public Y_COORDINATE_P5(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class TY_P0 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the TY_P0 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public TY_P0(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class TY_P1 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the TY_P1 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public TY_P1(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class TY_P2 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the TY_P2 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public TY_P2(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class TY_P3 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the TY_P3 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public TY_P3(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class TY_P4 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the TY_P4 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public TY_P4(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class TY_P5 : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the TY_P5 member.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload.
                    /// </summary>
                    public TY_P5(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public class PHYSICAL_COOLEST : aGearDataValue
                {
                    /// <summary>
                    /// The index is taken from the PHYSICAL_COOLEST member. This is one of the four
                    /// colour temperature bounds.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__209, 9, (byte)SupportLibrary.Enum.cEnum.GetEnum<eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// One ushort payload, the same as the coordinate values.
                    /// </summary>
                    public PHYSICAL_COOLEST(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                [cDataValueAttribute]
                public partial class PHYSICAL_WARMEST : aGearDataValue
                {
                    /// <summary>
                    /// Sets the class's static _data_type before storing the single ushort value,
                    /// in the same way as the other single-value limit classes.
                    /// </summary>
                    public PHYSICAL_WARMEST(ushort v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
            }
        }
	}
}
