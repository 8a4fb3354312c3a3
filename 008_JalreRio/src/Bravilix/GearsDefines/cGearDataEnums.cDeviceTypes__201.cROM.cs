/*
 * Describes one group of gear data (part PART_102_DEVICE_TYPES__201, category ROM). GetValueTypes
 * maps a cGearDataType to the list of value wrapper types its data holds. The nested value classes
 * build aGearDataValue objects stamped with the matching cGearDataType. The outer GetValueTypes
 * routes by category to cROM.GetValueTypes, which turns the numeric variable index back into
 * eVariables. Each value class finds its own index by looking up its class name in eVariables, so
 * class names and enum member names must stay identical.
 */
using System;
using System.Collections.Generic;
using SupportLibrary.Enum;

namespace JalreRio.Bravilix.GearsDefines
{
    public static partial class cGearDataEnums
    {
        public static class cDeviceTypes__201
        {
            /// <summary>
            /// Same part value that GetValueTypes compares against, available as a constant without
            /// needing a cGearDataType instance.
            /// </summary>
            public const ePartSelection m_enum_p = ePartSelection.PART_102_DEVICE_TYPES__201;

            /// <summary>
            /// Returns null for a null argument, for another part, or for any category without a
            /// case; only ROM is routed on from here.
            /// </summary>
            public static List<Type> GetValueTypes(cGearDataType data_type)
            {
                if (data_type != null)
                {
                    if (data_type.m_part == ePartSelection.PART_102_DEVICE_TYPES__201)
                    {
                        switch (data_type.m_category)
                        {
                            case eGearDataCategory.ROM:
                                return cROM.GetValueTypes(data_type);
                        }
                    }
                }

                return null;
            }

            public static class cROM
            {
                public const eGearDataCategory m_enum_c = eGearDataCategory.ROM;

                public static List<Type> GetValueTypes(cGearDataType data_type)
                {
                    if (data_type != null)
                    {
                        // Repeats the part and category check, so a direct call with a type from
                        // another group returns null instead of a list read from the wrong
                        // eVariables.
                        if ((data_type.m_part == ePartSelection.PART_102_DEVICE_TYPES__201) && (data_type.m_category == eGearDataCategory.ROM))
                        {
                            // An index with no eVariables member falls back to UNKNOWN and, having
                            // no case, yields null. For example, index 1 gives
                            // EXTENDED_VERSION_NUMBER and a one-entry cUChar list, while index 7
                            // gives null.
                            eVariables variable = cEnum.GetEnum<eVariables>((int)data_type.m_variable_index, eVariables.UNKNOWN);
                            switch (variable)
                            {
                                case eVariables.MEMORY:
                                    // The count 1 here lines up with the MEMORY constructor, which
                                    // reads exactly one byte from its input list.
                                    return SupportLibrary.List.cList<Type>.CreateList(
                                                new SupportLibrary.List.cList<Type>.sElement(1, typeof(cUChar)));

                                case eVariables.EXTENDED_VERSION_NUMBER:
                                    return SupportLibrary.List.cList<Type>.CreateList(
                                    typeof(cUChar));
                            }
                        }
                    }

                    return null;
                }

                public class MEMORY : aGearDataValue
                {
                    /// <summary>
                    /// The initializer runs inside the type initializer of MEMORY, so
                    /// DeclaringType.Name is "MEMORY", which resolves to index 0. A name with no
                    /// matching member gives UNKNOWN, and -1 cast to byte becomes 255.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__201,
                                                                                eGearDataCategory.ROM,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Takes only element 0, which must be a boxed byte, because unboxing needs the
                    /// exact type and a boxed int would throw. A null list, an empty list or a
                    /// wrong type leaves m_values as a new empty list.
                    /// </summary>
                    public MEMORY(List<object> v)
                    {
                        m_data_type = _data_type;
                        try
                        {
                            for (int i = 0; i < 1; ++i)
                            {
                                m_values.Add((byte)v[i]);
                            }
                        }
                        catch
                        {
                            m_values = new List<object>();
                        }
                    }
                }

                public class EXTENDED_VERSION_NUMBER : aGearDataValue
                {
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__201,
                                                                                eGearDataCategory.ROM,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    public EXTENDED_VERSION_NUMBER(Byte v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public enum eVariables
                {
                    UNKNOWN = -1,
                    MEMORY = 0,
                    EXTENDED_VERSION_NUMBER = 1
                }
            }
        }
    }
}
