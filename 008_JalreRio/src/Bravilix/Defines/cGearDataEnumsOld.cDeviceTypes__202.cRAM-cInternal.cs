/*
 * Defines typed value wrappers for device type 202, in three segments: RAM flags (segment 1), NVM
 * settings (segment 2) and internal values (segment 3). Each wrapper derives from aGearDataValue.
 * Its constructor points m_data_type at a static cGearDataType and adds its argument or arguments
 * to m_values. That static descriptor is built once per class from the part, a segment byte and a
 * variable index, found by matching the class's own name against the enclosing eVariables enum.
 * GetValueTypes in cNVM and cInternal works the other way: given a descriptor, it checks part and
 * segment and returns the ordered wrapper types for that index, or null.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    public static partial class cGearDataEnumsOld
    {
        public static partial class cDeviceTypes__202
        {
            public static partial class cRAM
            {

                #region RAM Values

                public partial class EMERGENCY_MODE_ACTIVE : aGearDataValue
                {
                    /// <summary>
                    /// The shared descriptor for this flag in segment 1. The initializer runs
                    /// during the type's static initialization, so GetCurrentMethod().DeclaringType
                    /// is this class and its name is looked up in eVariables, with UNKNOWN as the
                    /// fallback. The (byte) cast before the widening to ushort changes that
                    /// fallback: UNKNOWN is 65535, which truncates to 255, so an unmatched name
                    /// gives index 255, not 65535. Renaming the class changes the index it resolves
                    /// to.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean RAM flag. Like the other single-value wrappers, it stores exactly one
                /// boxed bool in m_values.
                /// </summary>
                public class EXTENDED_EMERGENCY_MODE_ACTIVE : aGearDataValue
                {
                    /// <summary>
                    /// Sets the descriptor before adding the value, so every instance of this class
                    /// reports the same part, segment and variable index. Only the bool varies
                    /// between instances.
                    /// </summary>
                    public EXTENDED_EMERGENCY_MODE_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    /// <summary>
                    /// The index comes from the class name EXTENDED_EMERGENCY_MODE_ACTIVE. If the
                    /// name has no matching eVariables member, the index becomes 255 after the byte
                    /// cast.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean RAM flag. Its index depends only on the class name, so the name must
                /// stay in step with the eVariables member it stands for.
                /// </summary>
                public class FUNCTION_TEST_IN_PROGRESS : aGearDataValue
                {
                    public FUNCTION_TEST_IN_PROGRESS(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean RAM flag in segment 1. The segment comes from the literal (byte)1 in
                /// its descriptor, not from a constant.
                /// </summary>
                public class DURATION_TEST_IN_PROGRESS : aGearDataValue
                {
                    public DURATION_TEST_IN_PROGRESS(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean RAM flag. Its constructor takes one bool, so m_values always holds a
                /// single entry.
                /// </summary>
                public class HARDWIRED_INHIBIT_ACTIVE : aGearDataValue
                {
                    public HARDWIRED_INHIBIT_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean RAM flag. Because the descriptor is static, all instances share one
                /// cGearDataType object.
                /// </summary>
                public class HARDWIRED_SWITCH_IS_ON : aGearDataValue
                {
                    public HARDWIRED_SWITCH_IS_ON(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean RAM flag. It is built the same way as the other segment-1 wrappers:
                /// the part, the literal segment 1, and an index resolved from the name.
                /// </summary>
                public class INHIBIT_MODE_ACTIVE : aGearDataValue
                {
                    public INHIBIT_MODE_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean RAM flag. Its descriptor uses the same UNKNOWN fallback and byte
                /// truncation as the other wrappers.
                /// </summary>
                public class FUNCTION_TEST_DONE_AND_RESULT_VALID : aGearDataValue
                {
                    public FUNCTION_TEST_DONE_AND_RESULT_VALID(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean RAM flag. The stored value is the boxed bool passed to the
                /// constructor.
                /// </summary>
                public class DURATION_TEST_DONE_AND_RESULT_VALID : aGearDataValue
                {
                    public DURATION_TEST_DONE_AND_RESULT_VALID(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean RAM flag. Its index lookup goes by this class's name alone.
                /// </summary>
                public class BATTERY_FULLY_CHARGED : aGearDataValue
                {
                    public BATTERY_FULLY_CHARGED(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean RAM flag. The descriptor is assigned before the value is added, as in
                /// every constructor here.
                /// </summary>
                public class FUNCTION_TEST_REQUEST_PENDING : aGearDataValue
                {
                    public FUNCTION_TEST_REQUEST_PENDING(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean RAM flag in segment 1, with one boxed bool per instance.
                /// </summary>
                public class DURATION_TEST_REQUEST_PENDING : aGearDataValue
                {
                    public DURATION_TEST_REQUEST_PENDING(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean RAM flag. Its static descriptor is created once, when the type is
                /// first initialized.
                /// </summary>
                public class IDENTIFICATION_ACTIVE : aGearDataValue
                {
                    public IDENTIFICATION_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// The last boolean RAM flag. Its index comes from the name PHYSICAL_SELECTED
                /// through the same lookup.
                /// </summary>
                public class PHYSICAL_SELECTED : aGearDataValue
                {
                    public PHYSICAL_SELECTED(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)1,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                #endregion
            }

            /// <summary>
            /// Holds segment 2, the NVM settings. The value classes below hard-code (byte)2 in
            /// their descriptors, and that value must equal m_segment_id for GetValueTypes to
            /// recognise their descriptors.
            /// </summary>
            public static class cNVM
            {
                /// <summary>
                /// Variable indices within segment 2. Each value class has the same name as one
                /// member, which is how it finds its index. MEMORY (0) is the whole block, and
                /// members 1–9 are its fields, in the order the MEMORY layout lists them.
                /// </summary>
                public enum eVariables
                {
                    /// <summary>
                    /// UNKNOWN lies outside 0–9, so it can serve as the lookup fallback. Through
                    /// the value classes' byte cast it becomes 255.
                    /// </summary>
                    UNKNOWN = ushort.MaxValue,
                    MEMORY = 0,
                    EMERGENCY_LEVEL = 1,
                    PROLONG_TIME = 2,
                    FUNCTION_TEST_DELAY_TIME = 3,
                    DURATION_TEST_DELAY_TIME = 4,
                    FUNCTION_TEST_INTERVAL = 5,
                    DURATION_TEST_INTERVAL = 6,
                    TEST_EXECUTION_TIMEOUT = 7,
                    LAMP_EMERGENCY_TIME = 8,
                    LAMP_TOTAL_OPERATION_TIME = 9
                }

                /// <summary>
                /// Compared with data_type.m_segment in GetValueTypes. The literal (byte)2 in the
                /// value classes must stay equal to this.
                /// </summary>
                public const byte m_segment_id = 0x2;

                /// <summary>
                /// Maps a descriptor to the ordered list of wrapper types that make up its value.
                /// Returns null when the descriptor is null, belongs to another part or segment, or
                /// has an index outside MEMORY through LAMP_TOTAL_OPERATION_TIME.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null)
                    {
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__202
                            && data_type.m_segment == m_segment_id)
                        {
                            // The index is widened to int and converted with UNKNOWN as the
                            // fallback. UNKNOWN has no case, so it falls through to the null
                            // return, and an index of 255 from an unmatched class name matches no
                            // case either.
                            switch (SupportLibrary.Enum.cEnum.GetEnum((int)data_type.m_variable_index, eVariables.UNKNOWN))
                            {
                                case eVariables.MEMORY:
                                    // The full block layout: element counts 2, 2 and 5 give nine
                                    // entries. These are two bytes (EMERGENCY_LEVEL,
                                    // PROLONG_TIME), two ushorts (the two delay times), then five
                                    // bytes (the intervals, the timeout and the two lamp times),
                                    // following enum order 1–9. The MEMORY constructor's three
                                    // loops read the same 2/2/5 split, so a change here must be
                                    // mirrored there.
                                    return SupportLibrary.List.cList<Type>.CreateList(new SupportLibrary.List.cList<Type>.sElement(02, typeof(cUChar)),
                                                                                      new SupportLibrary.List.cList<Type>.sElement(02, typeof(cUShort)),
                                                                                      new SupportLibrary.List.cList<Type>.sElement(05, typeof(cUChar)));

                                // The two delay times are the only 16-bit fields in this segment.
                                // This matches the ushort constructors of their wrappers.
                                case eVariables.FUNCTION_TEST_DELAY_TIME:
                                case eVariables.DURATION_TEST_DELAY_TIME:
                                    return SupportLibrary.List.cList<Type>.CreateList(typeof(cUShort));

                                // Every other NVM field is one byte, which matches the byte
                                // parameters of their wrappers.
                                case eVariables.EMERGENCY_LEVEL:
                                case eVariables.PROLONG_TIME:
                                case eVariables.FUNCTION_TEST_INTERVAL:
                                case eVariables.DURATION_TEST_INTERVAL:
                                case eVariables.TEST_EXECUTION_TIMEOUT:
                                case eVariables.LAMP_EMERGENCY_TIME:
                                case eVariables.LAMP_TOTAL_OPERATION_TIME:
                                    return SupportLibrary.List.cList<Type>.CreateList(typeof(cUChar));
                            }
                        }
                    }

                    // Reached for a null descriptor, a different part or segment, or an index with
                    // no case. Callers get null here, not an empty list.
                    return null;
                }

                #region NVM Values

                /// <summary>
                /// Holds the whole nine-value NVM block as nullable entries, in the layout
                /// GetValueTypes returns for index 0.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Expects at least nine items: indices 0–1 boxed as byte, 2–3 as ushort, and
                    /// 4–8 as byte. A null item is stored as a null entry, and items after index 8
                    /// are ignored.
                    /// </summary>
                    public MEMORY(List<Object> v)
                    {
                        m_data_type = _data_type;

                        // Any failure ends in the catch: a null list, fewer than nine items, or an
                        // item boxed as another type. For example, a boxed int 5 does not unbox to
                        // byte? and throws.
                        try
                        {
                            // idx is shared by the three loops, so each one starts where the last
                            // stopped: 0–1, then 2–3, then 4–8.
                            int idx = 0;
                            for (; idx < 2; ++idx)
                                m_values.Add((byte?)v[idx]);

                            for (; idx < 4; ++idx)
                                m_values.Add((ushort?)v[idx]);

                            for (; idx < 9; ++idx)
                                m_values.Add((byte?)v[idx]);
                        }
                        catch
                        {
                            // Throws away the partly filled list. Bad input therefore leaves
                            // m_values empty, never holding the first few values.
                            m_values = new List<object>();
                        }
                    }

                    /// <summary>
                    /// The segment literal 2 matches cNVM.m_segment_id, and the name MEMORY
                    /// resolves to index 0.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)2,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A one-byte NVM field at index 1. GetValueTypes reports it as a single cUChar,
                /// which matches the byte parameter.
                /// </summary>
                public class EMERGENCY_LEVEL : aGearDataValue
                {
                    public EMERGENCY_LEVEL(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)2,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A one-byte NVM field at index 2, the second of the two leading bytes in the
                /// MEMORY block.
                /// </summary>
                public class PROLONG_TIME : aGearDataValue
                {
                    public PROLONG_TIME(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)2,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// The 16-bit NVM field at index 3. Its ushort parameter matches the cUShort that
                /// GetValueTypes reports for it.
                /// </summary>
                public class FUNCTION_TEST_DELAY_TIME : aGearDataValue
                {
                    public FUNCTION_TEST_DELAY_TIME(ushort v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)2,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// The 16-bit NVM field at index 4, the second of the two ushort entries in the
                /// MEMORY block.
                /// </summary>
                public class DURATION_TEST_DELAY_TIME : aGearDataValue
                {
                    public DURATION_TEST_DELAY_TIME(ushort v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)2,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A one-byte NVM field at index 5, the first of the five trailing bytes in MEMORY.
                /// </summary>
                public class FUNCTION_TEST_INTERVAL : aGearDataValue
                {
                    public FUNCTION_TEST_INTERVAL(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)2,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A one-byte NVM field at index 6, reported as one cUChar.
                /// </summary>
                public class DURATION_TEST_INTERVAL : aGearDataValue
                {
                    public DURATION_TEST_INTERVAL(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)2,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A one-byte NVM field at index 7, stored as the boxed byte passed in.
                /// </summary>
                public class TEST_EXECUTION_TIMEOUT : aGearDataValue
                {
                    public TEST_EXECUTION_TIMEOUT(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)2,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A one-byte NVM field at index 8, the fourth of the trailing bytes in MEMORY.
                /// </summary>
                public class LAMP_EMERGENCY_TIME : aGearDataValue
                {
                    public LAMP_EMERGENCY_TIME(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)2,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// The one-byte NVM field at index 9. It is the last enum member and the last entry
                /// of the MEMORY layout.
                /// </summary>
                public class LAMP_TOTAL_OPERATION_TIME :  aGearDataValue
                {
                    public LAMP_TOTAL_OPERATION_TIME(byte v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)2,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                #endregion
            }

            /// <summary>
            /// Holds segment 3, the internal values. It follows the same pattern as cNVM, but its
            /// fields are booleans and 16-bit values; no byte fields appear here.
            /// </summary>
            public static class cInternal
            {
                /// <summary>
                /// Variable indices within segment 3. MEMORY (0) is the whole block, and members
                /// 1–7 are its fields, in the same order as the MEMORY layout.
                /// </summary>
                public enum eVariables
                {
                    UNKNOWN = ushort.MaxValue,
                    MEMORY = 0,
                    BATTERY_CHARGE_ENABLED = 1,
                    BATTERY_FULL_CHARGE_TIME = 2,
                    BATTERY_DISCHARGE_ENABLED = 3,
                    BATTERY_FULL_DISCHARGE_TIME = 4,
                    FUNCTION_TEST_DURATION = 5,
                    START_FUNCTION_TEST = 6,
                    START_DURATION_TEST = 7
                }

                /// <summary>
                /// GetValueTypes checks descriptors against this, and the value classes' literal
                /// (byte)3 must stay equal to it.
                /// </summary>
                public const byte m_segment_id = 0x3;

                /// <summary>
                /// Same contract as cNVM.GetValueTypes: an ordered list of wrapper types for a
                /// matching part, segment and known index, otherwise null.
                /// </summary>
                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null)
                    {
                        if (data_type.m_part == cGearDataEnumsOld.ePartSelection.PART_102_DEVICE_TYPES__202
                            && data_type.m_segment == m_segment_id)
                        {
                            // Both UNKNOWN and any index outside 0–7 miss every case and fall
                            // through to the null return.
                            switch (SupportLibrary.Enum.cEnum.GetEnum((int)data_type.m_variable_index, eVariables.UNKNOWN))
                            {
                                case eVariables.MEMORY:
                                    {
                                        // Seven entries, one per field 1–7 in enum order: bool,
                                        // ushort, bool, ushort, ushort, bool, bool. The MEMORY
                                        // constructor reads v[0] to v[6] in exactly this order.
                                        return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool),
                                                                                          typeof(cUShort),
                                                                                          typeof(cBool),
                                                                                          typeof(cUShort),
                                                                                          typeof(cUShort),
                                                                                          typeof(cBool),
                                                                                          typeof(cBool));
                                    }

                                // The two enable switches and the two start requests are single
                                // booleans, which matches their bool constructors.
                                case eVariables.BATTERY_CHARGE_ENABLED:
                                case eVariables.BATTERY_DISCHARGE_ENABLED:
                                case eVariables.START_FUNCTION_TEST:
                                case eVariables.START_DURATION_TEST:
                                    return SupportLibrary.List.cList<Type>.CreateList(typeof(cBool));

                                // The three time values are single 16-bit entries, which matches
                                // their ushort constructors.
                                case eVariables.BATTERY_FULL_CHARGE_TIME:
                                case eVariables.BATTERY_FULL_DISCHARGE_TIME:
                                case eVariables.FUNCTION_TEST_DURATION:
                                    return SupportLibrary.List.cList<Type>.CreateList(typeof(cUShort));
                            }
                        }
                    }

                    // Reached for a null descriptor, another part or segment, or an unhandled
                    // index.
                    return null;
                }

                #region Internal Values

                /// <summary>
                /// Holds the seven-value internal block as nullable entries, in the layout
                /// GetValueTypes returns for index 0.
                /// </summary>
                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Expects at least seven items, boxed as bool, ushort, bool, ushort, ushort,
                    /// bool, bool. Nulls are kept, and items after index 6 are ignored.
                    /// </summary>
                    public MEMORY(List<Object> v)
                    {
                        m_data_type = _data_type;

                        try
                        {
                            // Each unboxing must match the stored type exactly. A boxed int where
                            // a ushort is expected throws, as does a list shorter than seven.
                            m_values.Add((bool?)v[0]);
                            m_values.Add((ushort?)v[1]);
                            m_values.Add((bool?)v[2]);
                            m_values.Add((ushort?)v[3]);
                            m_values.Add((ushort?)v[4]);
                            m_values.Add((bool?)v[5]);
                            m_values.Add((bool?)v[6]);
                        }
                        catch
                        {
                            // Any exception leaves m_values empty, dropping entries already added,
                            // so an empty list is the only sign that the input was rejected.
                            m_values = new List<object>();
                        }
                    }

                    /// <summary>
                    /// The segment literal 3 matches cInternal.m_segment_id, and the name MEMORY
                    /// resolves to index 0.
                    /// </summary>
                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)3,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean internal value at index 1, the first bool in the MEMORY block.
                /// </summary>
                public class BATTERY_CHARGE_ENABLED : aGearDataValue
                {
                    public BATTERY_CHARGE_ENABLED(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)3,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A 16-bit internal value at index 2. The argument is stored unchanged; no unit
                /// conversion happens here.
                /// </summary>
                public class BATTERY_FULL_CHARGE_TIME : aGearDataValue
                {
                    public BATTERY_FULL_CHARGE_TIME(ushort time_in_s)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time_in_s);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)3,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean internal value at index 3, the second bool in MEMORY.
                /// </summary>
                public class BATTERY_DISCHARGE_ENABLED : aGearDataValue
                {
                    public BATTERY_DISCHARGE_ENABLED(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)3,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A 16-bit internal value at index 4, stored as the boxed ushort passed in.
                /// </summary>
                public class BATTERY_FULL_DISCHARGE_TIME : aGearDataValue
                {
                    public BATTERY_FULL_DISCHARGE_TIME(ushort time_in_s)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time_in_s);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)3,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A 16-bit internal value at index 5, the last ushort in the MEMORY layout.
                /// </summary>
                public class FUNCTION_TEST_DURATION : aGearDataValue
                {
                    public FUNCTION_TEST_DURATION(ushort time_in_s)
                    {
                        m_data_type = _data_type;

                        m_values.Add(time_in_s);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)3,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// A boolean internal value at index 6, one of the two trailing bools in MEMORY.
                /// </summary>
                public class START_FUNCTION_TEST : aGearDataValue
                {
                    public START_FUNCTION_TEST(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)3,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                /// <summary>
                /// The boolean internal value at index 7. It is the last enum member and the last
                /// entry the MEMORY constructor reads.
                /// </summary>
                public class START_DURATION_TEST : aGearDataValue
                {
                    public START_DURATION_TEST(bool v)
                    {
                        m_data_type = _data_type;

                        m_values.Add(v);
                    }

                    private static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202, (byte)3,
                        (ushort)(byte)SupportLibrary.Enum.cEnum.GetEnum(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                                                                         false,
                                                                         eVariables.UNKNOWN));
                }

                #endregion
            }
        }
    }
}
