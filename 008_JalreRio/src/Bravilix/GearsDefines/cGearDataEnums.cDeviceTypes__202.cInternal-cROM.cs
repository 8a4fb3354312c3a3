/*
 * Defines the gear data of part PART_102_DEVICE_TYPES__202 in the INTERNAL and ROM categories. For
 * a given cGearDataType, GetValueTypes reports which value wrapper types make up its data, and the
 * nested classes wrap concrete values as aGearDataValue objects tagged with their cGearDataType. A
 * lookup goes from the outer GetValueTypes, which routes by category, to the category class, which
 * converts the numeric variable index through its own eVariables and picks the type list. Each
 * value class resolves its index once, in a static field, by looking up its own class name in
 * eVariables, so every class must keep the exact name of its enum member.
 */
using System;
using System.Collections.Generic;
using SupportLibrary.Enum;

namespace JalreRio.Bravilix.GearsDefines
{
    public static partial class cGearDataEnums
    {
        public static partial class cDeviceTypes__202
        {
            /// <summary>
            /// Constant copy of the part tested by GetValueTypes, for code that needs the part
            /// without holding a cGearDataType.
            /// </summary>
            public const ePartSelection m_enum_p = ePartSelection.PART_102_DEVICE_TYPES__202;

            /// <summary>
            /// Returns null for a null argument, a different part, or a category without a case.
            /// The nested methods repeat the part and category check themselves, so they also
            /// return null when called directly with a mismatched type.
            /// </summary>
            public static List<Type> GetValueTypes(cGearDataType data_type)
            {
                if (data_type != null)
                {
                    if (data_type.m_part == ePartSelection.PART_102_DEVICE_TYPES__202)
                    {
                        switch (data_type.m_category)
                        {
                            case eGearDataCategory.INTERNAL:
                                return cInternal.GetValueTypes(data_type);

                            case eGearDataCategory.ROM:
                                return cROM.GetValueTypes(data_type);

                            case eGearDataCategory.NVM:
                                return cNVM.GetValueTypes(data_type);

                            case eGearDataCategory.RAM:
                                return cRAM.GetValueTypes(data_type);
                        }
                    }
                }

                return null;
            }

            public static class cInternal
            {
                /// <summary>
                /// Category constant matching the check in this class's GetValueTypes.
                /// </summary>
                public const eGearDataCategory m_enum_c = eGearDataCategory.INTERNAL;

                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null)
                    {
                        // Rejects types from other parts or categories, so an index meant for a
                        // different eVariables is never read here.
                        if ((data_type.m_part == ePartSelection.PART_102_DEVICE_TYPES__202) && (data_type.m_category == eGearDataCategory.INTERNAL))
                        {
                            // The index is read through cInternal's eVariables. Index 2 gives
                            // BATTERY_FULL_CHARGE_TIME and a one-entry cUShort list, index 0 gives
                            // the seven-entry MEMORY list, and index 8 or higher has no member,
                            // falls back to UNKNOWN and returns null.
                            eVariables variable = cEnum.GetEnum<eVariables>((int)data_type.m_variable_index, eVariables.UNKNOWN);
                            switch (variable)
                            {
                                case eVariables.MEMORY:
                                    // Seven entries, one for each of variables 1 to 7 in enum
                                    // order, each with the type of that variable's own
                                    // single-value list: charge enabled, full charge time,
                                    // discharge enabled, full discharge time, function test
                                    // duration, start function test and start duration test. The
                                    // MEMORY constructor unpacks its input in this same order.
                                    return SupportLibrary.List.cList<Type>.CreateList(
                                    typeof(cBool),
                                    typeof(cUShort),
                                    typeof(cBool),
                                    typeof(cUShort),
                                    typeof(cUShort),
                                    typeof(cBool),
                                    typeof(cBool));

                                // These four flags each carry a single Boolean, matching the
                                // Boolean constructors of their value classes.
                                case eVariables.BATTERY_CHARGE_ENABLED:
                                case eVariables.BATTERY_DISCHARGE_ENABLED:
                                case eVariables.START_FUNCTION_TEST:
                                case eVariables.START_DURATION_TEST:
                                    return SupportLibrary.List.cList<Type>.CreateList(
                                    typeof(cBool));

                                // These three each carry a single UInt16, matching the UInt16
                                // constructors of their value classes.
                                case eVariables.BATTERY_FULL_CHARGE_TIME:
                                case eVariables.BATTERY_FULL_DISCHARGE_TIME:
                                case eVariables.FUNCTION_TEST_DURATION:
                                    return SupportLibrary.List.cList<Type>.CreateList(
                                    typeof(cUShort));
                            }
                        }
                    }

                    return null;
                }

                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Resolved from the class name "MEMORY", so the index is 0. Renaming the class
                    /// away from its enum member would yield UNKNOWN, which the byte cast turns
                    /// into 255.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.INTERNAL,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Expects at least seven boxed values in the MEMORY list order. Each cast
                    /// unboxes, so every element must be exactly Boolean or UInt16 in its position;
                    /// a boxed int in a UInt16 slot fails. Elements past index 6 are ignored.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        m_data_type = _data_type;
                        // Any failure, including a null or short list, replaces m_values with a
                        // new empty list, so values added before the failing element are dropped
                        // rather than an exception reaching the caller.
                        try
                        {
                            m_values.Add((Boolean)v[0]);
                            m_values.Add((UInt16)v[1]);
                            m_values.Add((Boolean)v[2]);
                            m_values.Add((UInt16)v[3]);
                            m_values.Add((UInt16)v[4]);
                            m_values.Add((Boolean)v[5]);
                            m_values.Add((Boolean)v[6]);
                        }
                        catch
                        {
                            m_values = new List<object>();
                        }
                    }
                }

                public class BATTERY_CHARGE_ENABLED : aGearDataValue
                {
                    /// <summary>
                    /// Name lookup gives index 1.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.INTERNAL,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Stores one Boolean, the single cBool entry GetValueTypes lists for this
                    /// variable.
                    /// </summary>
                    public BATTERY_CHARGE_ENABLED(Boolean v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public class BATTERY_FULL_CHARGE_TIME : aGearDataValue
                {
                    /// <summary>
                    /// Name lookup gives index 2.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.INTERNAL,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Stores one UInt16, matching the cUShort entry for this variable and the
                    /// second slot of MEMORY.
                    /// </summary>
                    public BATTERY_FULL_CHARGE_TIME(UInt16 time_in_s)
                    {
                        m_data_type = _data_type;
                        m_values.Add(time_in_s);
                    }
                }

                public class BATTERY_DISCHARGE_ENABLED : aGearDataValue
                {
                    /// <summary>
                    /// Name lookup gives index 3.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.INTERNAL,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public BATTERY_DISCHARGE_ENABLED(Boolean v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public class BATTERY_FULL_DISCHARGE_TIME : aGearDataValue
                {
                    /// <summary>
                    /// Name lookup gives index 4; the value occupies the fourth slot of MEMORY as a
                    /// UInt16.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.INTERNAL,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public BATTERY_FULL_DISCHARGE_TIME(UInt16 time_in_s)
                    {
                        m_data_type = _data_type;
                        m_values.Add(time_in_s);
                    }
                }

                public class FUNCTION_TEST_DURATION : aGearDataValue
                {
                    /// <summary>
                    /// Name lookup gives index 5; its UInt16 is the fifth slot of MEMORY.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.INTERNAL,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public FUNCTION_TEST_DURATION(UInt16 time_in_s)
                    {
                        m_data_type = _data_type;
                        m_values.Add(time_in_s);
                    }
                }

                public class START_FUNCTION_TEST : aGearDataValue
                {
                    /// <summary>
                    /// Name lookup gives index 6.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.INTERNAL,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public START_FUNCTION_TEST(Boolean v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public class START_DURATION_TEST : aGearDataValue
                {
                    /// <summary>
                    /// Name lookup gives index 7, the last member, so it is also the last Boolean
                    /// in the MEMORY list.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.INTERNAL,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public START_DURATION_TEST(Boolean v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// These values are the m_variable_index numbers stored in cGearDataType. The
                /// explicit 1 after MEMORY makes the following members 1 to 7 in the listed order,
                /// and both GetValueTypes and the MEMORY layout depend on that numbering, so
                /// inserting or reordering members shifts every later index.
                /// </summary>
                public enum eVariables
                {
                    UNKNOWN = -1,
                    MEMORY = 0,
                    BATTERY_CHARGE_ENABLED = 1, BATTERY_FULL_CHARGE_TIME, BATTERY_DISCHARGE_ENABLED, BATTERY_FULL_DISCHARGE_TIME, FUNCTION_TEST_DURATION, START_FUNCTION_TEST, START_DURATION_TEST
                }
            }

            public static partial class cROM
            {
                /// <summary>
                /// Category constant matching the check in cROM.GetValueTypes.
                /// </summary>
                public const eGearDataCategory m_enum_c = eGearDataCategory.ROM;

                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null)
                    {
                        // The same index number means a different variable here than in cInternal,
                        // so the category check keeps INTERNAL indexes from being read through
                        // cROM's eVariables.
                        if ((data_type.m_part == ePartSelection.PART_102_DEVICE_TYPES__202) && (data_type.m_category == eGearDataCategory.ROM))
                        {
                            // An index without a member in cROM's eVariables becomes UNKNOWN and
                            // falls through to null.
                            eVariables variable = cEnum.GetEnum<eVariables>((int)data_type.m_variable_index, eVariables.UNKNOWN);
                            switch (variable)
                            {
                                case eVariables.MEMORY:
                                    // Four cUChar entries followed by eight cBool entries, the
                                    // same counts as the single-byte and single-Boolean cases
                                    // below. The MEMORY constructor reads the first four elements
                                    // as bytes and the next eight as bools.
                                    return SupportLibrary.List.cList<Type>.CreateList(
                                                new SupportLibrary.List.cList<Type>.sElement(4, typeof(cUChar)),
                                                new SupportLibrary.List.cList<Type>.sElement(8, typeof(cBool)));

                                // Variables holding a single byte, each built by a Byte
                                // constructor.
                                case eVariables.EXTENDED_VERSION_NUMBER:
                                case eVariables.EMERGENCY_MINIMUM_LEVEL: 
                                case eVariables.EMERGENCY_MAXIMUM_LEVEL:
                                case eVariables.RATED_DURATION:
                                    return SupportLibrary.List.cList<Type>.CreateList(
                                    typeof(cUChar));

                                // Variables holding a single Boolean, each built by a Boolean
                                // constructor.
                                case eVariables.INTEGRAL_EMERGENCY_CG:
                                case eVariables.MAINTAINED_CG:
                                case eVariables.SWITCHED_MAINTAINED_CG:
                                case eVariables.AUTO_TEST_CAPABILITY:
                                case eVariables.ADJUSTABLED_EMERGENCY_LEVEL:
                                case eVariables.HARDWIRED_INHIBIT_SUPPORTED:
                                case eVariables.PHYSICAL_SELECTION_SUPPORTED:
                                case eVariables.RELIGHT_IN_REST_MODE_SUPPORTED:
                                    return SupportLibrary.List.cList<Type>.CreateList(
                                    typeof(cBool));
                            }
                        }
                    }

                    return null;
                }

                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// Resolved by looking up the class name "MEMORY" in cROM's eVariables, not
                    /// cInternal's, because the nearest enclosing eVariables is cROM's.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.ROM,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Needs at least twelve elements: positions 0 to 3 must be boxed bytes and
                    /// positions 4 to 11 boxed bools. Unboxing fails on any other boxed type.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        m_data_type = _data_type;
                        try
                        {
                            for (int i = 0; i < 4; ++i )
                            {
                                m_values.Add((byte)v[i]);
                            }
                            // Starting at 4 continues right after the four bytes, so each position
                            // in v maps to the same position in m_values.
                            for (int i = 4; i < 12; ++i)
                            {
                                m_values.Add((bool)v[i]);
                            }
                        }
                        catch
                        {
                            // On any failure the partial list is discarded and m_values is left
                            // empty instead of holding a prefix of the data.
                            m_values = new List<object>();
                        }
                    }
                }

                public class EXTENDED_VERSION_NUMBER : aGearDataValue
                {
                    /// <summary>
                    /// As with every value class here, the index is found by name, so this class
                    /// name must equal its eVariables member.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.ROM,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Stores one byte, matching the single cUChar entry for this variable.
                    /// </summary>
                    public EXTENDED_VERSION_NUMBER(Byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public class EMERGENCY_MINIMUM_LEVEL : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.ROM,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Stores one byte; the same byte layout is shared with EMERGENCY_MAXIMUM_LEVEL
                    /// and RATED_DURATION.
                    /// </summary>
                    public EMERGENCY_MINIMUM_LEVEL(Byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public class EMERGENCY_MAXIMUM_LEVEL : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.ROM,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public EMERGENCY_MAXIMUM_LEVEL(Byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public class RATED_DURATION : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.ROM,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public RATED_DURATION(Byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Stores one Boolean, matching the single cBool entry GetValueTypes gives this
                /// variable.
                /// </summary>
                public class INTEGRAL_EMERGENCY_CG : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.ROM,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public INTEGRAL_EMERGENCY_CG(Boolean v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public class MAINTAINED_CG : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.ROM,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public MAINTAINED_CG(Boolean v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public class SWITCHED_MAINTAINED_CG : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.ROM,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public SWITCHED_MAINTAINED_CG(Boolean v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public class AUTO_TEST_CAPABILITY : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.ROM,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public AUTO_TEST_CAPABILITY(Boolean v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public class ADJUSTABLED_EMERGENCY_LEVEL : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.ROM,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public ADJUSTABLED_EMERGENCY_LEVEL(Boolean v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public class HARDWIRED_INHIBIT_SUPPORTED : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                                eGearDataCategory.ROM,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public HARDWIRED_INHIBIT_SUPPORTED(Boolean v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public partial class PHYSICAL_SELECTION_SUPPORTED : aGearDataValue
                {
                    /// <summary>
                    /// Follows the same pattern as the other Boolean wrappers: one Boolean value
                    /// tagged with the class's _data_type.
                    /// </summary>
                    public PHYSICAL_SELECTION_SUPPORTED(Boolean v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }
            }
        }
    }
}
