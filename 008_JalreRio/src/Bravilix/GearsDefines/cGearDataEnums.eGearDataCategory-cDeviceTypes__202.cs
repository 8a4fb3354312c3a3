/*
 * Identifies gear data values by three coordinates: the part they belong to (ePartSelection),
 * where they are held (eGearDataCategory) and a byte index within that part. For device type 202
 * RAM data, eVariables numbers each variable, and each nested value class wraps one bool using the
 * inherited aGearDataValue members m_data_type and m_values. Each class builds one static
 * cGearDataType from PART_102_DEVICE_TYPES__202, RAM and the index returned by cEnum.GetEnum for
 * the class's own name. The only thing tying a class to its eVariables member is that shared name.
 * The constructor gives the instance that descriptor and then stores the flag.
 */
using SupportLibrary.Enum;
using JalreRio.Bravilix.GearsDefines;
using System.Reflection;


namespace JalreRio.Bravilix.GearsDefines
{
    public static partial class cGearDataEnums
    {
        #region==================================================== enums ============================================
        /// <summary>
        /// Passed as the second cGearDataType argument; every value class in this file uses RAM
        /// (3).
        /// </summary>
        public enum eGearDataCategory
        {
            UNKNOWN = -1,	// cannot define
            INTERNAL = 0,		// values declared in source files - in c#, but not only
            ROM = 1,			// values stored in embedded memory
            NVM = 2,			// values stored in NVM(config or eeprom)
            RAM = 3			// values stored in temporary variables
        }

        /// <summary>
        /// Values are not declared in numeric order; the low four bits mark the group and the upper
        /// bits count entries within it.
        /// </summary>
        public enum ePartSelection
        {
            UNKNOWN = -1,
            /// <summary>
            /// The PART_101_102 entries step by 16 (0, 16, 32), so their low four bits are always
            /// 0.
            /// </summary>
            PART_101_102__GENERAL = 0,
            PART_101_102__TIMINGS = 16,
            PART_101_102__CONTROL_GEAR = 32,
            /// <summary>
            /// This block follows 16 * n + 1: GENERAL is n = 0 (1), 201 is n = 1 (17), and 211 is n
            /// = 11 (177), so the low four bits here are 1.
            /// </summary>
            PART_102_DEVICE_TYPES__GENERAL = 1,
            PART_102_DEVICE_TYPES__201 = 17,
            /// <summary>
            /// 33 is 0x21 (n = 2, low bits 1), the part that every value class in cDeviceTypes__202
            /// passes to cGearDataType.
            /// </summary>
            PART_102_DEVICE_TYPES__202 = 33,
            PART_102_DEVICE_TYPES__203 = 49,
            PART_102_DEVICE_TYPES__204 = 65,
            PART_102_DEVICE_TYPES__205 = 81,
            PART_102_DEVICE_TYPES__206 = 97,
            PART_102_DEVICE_TYPES__207 = 113,
            PART_102_DEVICE_TYPES__208 = 129,
            PART_102_DEVICE_TYPES__209 = 145,
            PART_102_DEVICE_TYPES__210 = 161,
            PART_102_DEVICE_TYPES__211 = 177
        }

        public static partial class cDeviceTypes__202
        {
            #region========================================= 202 RAM enumerators ================================================

            public static partial class cRAM
            {
                /// <summary>
                /// After MEMORY = 0 the members take consecutive implicit values, ending with
                /// PHYSICAL_SELECTED at 27. Inserting or reordering a member shifts the index of
                /// every later one, and with it the byte that each value class below resolves to.
                /// </summary>
                public enum eVariables	// variable index
                {
                    /// <summary>
                    /// Passed as the last argument to cEnum.GetEnum; if a lookup yields it, the
                    /// (byte) cast in C#'s default unchecked context turns -1 into 255.
                    /// </summary>
                    UNKNOWN = -1,

                    MEMORY = 0,
                    TEST_DELAY_TIME,                    // timeout for automatic tests
                    BATTERY_CHARGE,
                    DURATION_TEST_RESULT,

                    /// <summary>
                    /// Index 4; the flags from here through PHYSICAL_SELECTED take 4 to 27.
                    /// </summary>
                    CIRCUIT_FAILURE,		    // switch off-on not in 1.5s
                    BATTERY_DURATION_FAILURE,           // battery under minimal level or end of battery duration test
                    BATTERY_FAILURE,                    // battery under minimal level or end of battery duration test
                    EMERGENCY_LAMP_FAILURE,             // lamp failure
                    FUNCTION_TEST_DELAY_EXCEEDED,       // timer function test to long
                    DURATION_TEST_DELAY_EXCEEDED,       // last duration test one month ago
                    FUNCTION_TEST_FAILED,               // function test failed
                    DURATION_TEST_FAILED,               // duration test failed
                    REST_MODE_ACTIVE,                   // lamp off
                    NORMAL_MODE_ACTIVE,                 // lamp on
                    EMERGENCY_MODE_ACTIVE,              // lamp(s) on 100 % power (after supply failure)
                    EXTENDED_EMERGENCY_MODE_ACTIVE,     // select if the autonomy is more than 24 h
                    FUNCTION_TEST_IN_PROGRESS,          // after test chargers spin off
                    /// <summary>
                    /// Index 17, the first member that has a value class of the same name below.
                    /// </summary>
                    DURATION_TEST_IN_PROGRESS,          // after duration test chargers spin off
                    HARDWIRED_INHIBIT_ACTIVE,           // light source cannot be switched on with
                    HARDWIRED_SWITCH_IS_ON,
                    INHIBIT_MODE_ACTIVE,                // light source cannot be switched on with
                    FUNCTION_TEST_DONE_AND_RESULT_VALID,
                    DURATION_TEST_DONE_AND_RESULT_VALID,
                    BATTERY_FULLY_CHARGED,
                    FUNCTION_TEST_REQUEST_PENDING,
                    DURATION_TEST_REQUEST_PENDING,
                    IDENTIFICATION_ACTIVE,                // turns on LED for identification of gear in lum.
                    PHYSICAL_SELECTED                     // indicate whether control device was
                                                                // physically activated, for safety-related
                                                                //    commands only
                };

                #region======= memory bank enums =====
                /// <summary>
                /// Holds the index-17 flag; renaming this class or its eVariables member separately
                /// breaks their link, because the class name is what GetEnum receives.
                /// </summary>
                public class DURATION_TEST_IN_PROGRESS : aGearDataValue
                {
                    /// <summary>
                    /// Both true and false are accepted; the flag is the only value this
                    /// constructor adds.
                    /// </summary>
                    public DURATION_TEST_IN_PROGRESS(bool v)
                    {
                        // Assigned before the value is added, so the instance carries its part,
                        // category and index. The type's static initialisation has set _data_type
                        // before this first read.
                        m_data_type = _data_type;
                        // m_values comes from aGearDataValue; each constructed instance appends
                        // exactly one bool here.
                        m_values.Add(v);
                    }
                    /// <summary>
                    /// A static field initialiser runs inside the type's static constructor, so
                    /// GetCurrentMethod().DeclaringType is this nested class. Its Name has no outer
                    /// class prefix ("DURATION_TEST_IN_PROGRESS"), and it maps to eVariables member
                    /// 17, stored as byte 17.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                        eGearDataCategory.RAM,
                                                                        (byte)cEnum.GetEnum<cRAM.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                /// <summary>
                /// Same construction as DURATION_TEST_IN_PROGRESS; its name resolves to index 18.
                /// </summary>
                public class HARDWIRED_INHIBIT_ACTIVE : aGearDataValue
                {
                    public HARDWIRED_INHIBIT_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    /// <summary>
                    /// Evaluated once per type, so every HARDWIRED_INHIBIT_ACTIVE instance receives
                    /// this same descriptor value.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                        eGearDataCategory.RAM,
                                                                        (byte)cEnum.GetEnum<cRAM.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                /// <summary>
                /// Resolves to index 19, the member after HARDWIRED_INHIBIT_ACTIVE.
                /// </summary>
                public class HARDWIRED_SWITCH_IS_ON : aGearDataValue
                {
                    public HARDWIRED_SWITCH_IS_ON(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                        eGearDataCategory.RAM,
                                                                        (byte)cEnum.GetEnum<cRAM.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                /// <summary>
                /// Resolves to index 20.
                /// </summary>
                public class INHIBIT_MODE_ACTIVE : aGearDataValue
                {
                    public INHIBIT_MODE_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                        eGearDataCategory.RAM,
                                                                        (byte)cEnum.GetEnum<cRAM.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                /// <summary>
                /// Resolves to index 21; FUNCTION_TEST_DONE_AND_RESULT_VALID is a distinct member
                /// from FUNCTION_TEST_IN_PROGRESS (16) and FUNCTION_TEST_REQUEST_PENDING (24).
                /// </summary>
                public class FUNCTION_TEST_DONE_AND_RESULT_VALID : aGearDataValue
                {
                    public FUNCTION_TEST_DONE_AND_RESULT_VALID(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                        eGearDataCategory.RAM,
                                                                        (byte)cEnum.GetEnum<cRAM.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                /// <summary>
                /// Resolves to index 22.
                /// </summary>
                public class DURATION_TEST_DONE_AND_RESULT_VALID : aGearDataValue
                {
                    public DURATION_TEST_DONE_AND_RESULT_VALID(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                        eGearDataCategory.RAM,
                                                                        (byte)cEnum.GetEnum<cRAM.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                /// <summary>
                /// Resolves to index 23.
                /// </summary>
                public class BATTERY_FULLY_CHARGED : aGearDataValue
                {
                    public BATTERY_FULLY_CHARGED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                        eGearDataCategory.RAM,
                                                                        (byte)cEnum.GetEnum<cRAM.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                /// <summary>
                /// Resolves to index 24.
                /// </summary>
                public class FUNCTION_TEST_REQUEST_PENDING : aGearDataValue
                {
                    public FUNCTION_TEST_REQUEST_PENDING(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                        eGearDataCategory.RAM,
                                                                        (byte)cEnum.GetEnum<cRAM.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                /// <summary>
                /// Resolves to index 25.
                /// </summary>
                public class DURATION_TEST_REQUEST_PENDING : aGearDataValue
                {
                    public DURATION_TEST_REQUEST_PENDING(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                        eGearDataCategory.RAM,
                                                                        (byte)cEnum.GetEnum<cRAM.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                /// <summary>
                /// Resolves to index 26.
                /// </summary>
                public class IDENTIFICATION_ACTIVE : aGearDataValue
                {
                    public IDENTIFICATION_ACTIVE(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                        eGearDataCategory.RAM,
                                                                        (byte)cEnum.GetEnum<cRAM.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                /// <summary>
                /// Resolves to index 27, the highest eVariables value, which fits well within the
                /// byte range.
                /// </summary>
                public class PHYSICAL_SELECTED : aGearDataValue
                {
                    public PHYSICAL_SELECTED(bool v)
                    {
                        m_data_type = _data_type;
                        m_values.Add(v);
                    }
                    /// <summary>
                    /// A copy of this initialiser under a new class name looks up that new name, so
                    /// any added class must be named exactly after its eVariables member.
                    /// </summary>
                    static cGearDataType _data_type = new cGearDataType(ePartSelection.PART_102_DEVICE_TYPES__202,
                                                                        eGearDataCategory.RAM,
                                                                        (byte)cEnum.GetEnum<cRAM.eVariables>(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, false, eVariables.UNKNOWN));
                }
                #endregion
            }
            #endregion================================================================================================================
        }
        #endregion

    }
}
