/*
 * Declares the variable numbering of the INTERNAL category of part PART_102_DEVICE_TYPES__GENERAL,
 * together with value classes for the DEVICE_TYPE_209, 210 and 211 DUMMY_RESPONSE_ENABLED
 * variables. Each class derives its variable index in a static field initializer by looking up its
 * own class name in eVariables, so class names must match enum member names exactly. The enum
 * numbering is the index stored in cGearDataType, so reordering members changes which data each
 * class refers to.
 */
using System;
using SupportLibrary.Enum;
using SupportLibrary.List;

namespace JalreRio.Bravilix.GearsDefines
{
    public static partial class cGearDataEnums
    {
        public static partial class cDeviceTypes__GENERAL
        {
            public static partial class cInternal
            {
                public partial class DEVICE_TYPE_209_DUMMY_RESPONSE_ENABLED : aGearDataValue
                {
                    /// <summary>
                    /// The name resolves to index 31, which is 23 for the 201 entry plus 8.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL,
                                                                                eGearDataCategory.INTERNAL,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }

                public class DEVICE_TYPE_210_DUMMY_RESPONSE_ENABLED : aGearDataValue
                {
                    /// <summary>
                    /// The name resolves to index 32.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL,
                                                                                eGearDataCategory.INTERNAL,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Stores one Boolean tagged with this variable's cGearDataType.
                    /// </summary>
                    public DEVICE_TYPE_210_DUMMY_RESPONSE_ENABLED(Boolean v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                public class DEVICE_TYPE_211_DUMMY_RESPONSE_ENABLED : aGearDataValue
                {
                    /// <summary>
                    /// The name resolves to index 33, the last member, which still fits in the byte
                    /// cast.
                    /// </summary>
                    static private cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__GENERAL,
                                                                                eGearDataCategory.INTERNAL,
                                                                                (byte)cEnum.GetEnum<eVariables>(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                    /// <summary>
                    /// Stores one Boolean, like the 210 variant.
                    /// </summary>
                    public DEVICE_TYPE_211_DUMMY_RESPONSE_ENABLED(Boolean v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                }

                /// <summary>
                /// Members after DEVICE_TYPE_201_ENABLED number implicitly. The ENABLED block takes
                /// 1 to 11, the APPLICATION_ENABLED block takes 12 to 22, and the
                /// DUMMY_RESPONSE_ENABLED block takes 23 to 33. Inserting or moving a member shifts
                /// every later index.
                /// </summary>
                public enum eVariables
                {
                    /// <summary>
                    /// UNKNOWN is the fallback of the name lookup; cast to byte it becomes 255.
                    /// </summary>
                    UNKNOWN = -1,
                    MEMORY = 0,
                    DEVICE_TYPE_201_ENABLED = 1,
                    DEVICE_TYPE_202_ENABLED,
                    DEVICE_TYPE_203_ENABLED,
                    DEVICE_TYPE_204_ENABLED,
                    DEVICE_TYPE_205_ENABLED,
                    DEVICE_TYPE_206_ENABLED,
                    DEVICE_TYPE_207_ENABLED,
                    DEVICE_TYPE_208_ENABLED,
                    DEVICE_TYPE_209_ENABLED,
                    DEVICE_TYPE_210_ENABLED,
                    DEVICE_TYPE_211_ENABLED,
                    DEVICE_TYPE_201_APPLICATION_ENABLED,
                    DEVICE_TYPE_202_APPLICATION_ENABLED,
                    DEVICE_TYPE_203_APPLICATION_ENABLED,
                    DEVICE_TYPE_204_APPLICATION_ENABLED,
                    DEVICE_TYPE_205_APPLICATION_ENABLED,
                    DEVICE_TYPE_206_APPLICATION_ENABLED,
                    DEVICE_TYPE_207_APPLICATION_ENABLED,
                    DEVICE_TYPE_208_APPLICATION_ENABLED,
                    DEVICE_TYPE_209_APPLICATION_ENABLED,
                    DEVICE_TYPE_210_APPLICATION_ENABLED,
                    DEVICE_TYPE_211_APPLICATION_ENABLED,
                    DEVICE_TYPE_201_DUMMY_RESPONSE_ENABLED,
                    DEVICE_TYPE_202_DUMMY_RESPONSE_ENABLED,
                    DEVICE_TYPE_203_DUMMY_RESPONSE_ENABLED,
                    DEVICE_TYPE_204_DUMMY_RESPONSE_ENABLED,
                    DEVICE_TYPE_205_DUMMY_RESPONSE_ENABLED,
                    DEVICE_TYPE_206_DUMMY_RESPONSE_ENABLED,
                    DEVICE_TYPE_207_DUMMY_RESPONSE_ENABLED,
                    DEVICE_TYPE_208_DUMMY_RESPONSE_ENABLED,
                    DEVICE_TYPE_209_DUMMY_RESPONSE_ENABLED,
                    DEVICE_TYPE_210_DUMMY_RESPONSE_ENABLED,
                    DEVICE_TYPE_211_DUMMY_RESPONSE_ENABLED,
                }
            }
        }
    }
}
