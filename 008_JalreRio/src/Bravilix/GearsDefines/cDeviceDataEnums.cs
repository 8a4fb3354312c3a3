#region COMPILERSWITCHES

// enable assert only in DEBUG-Mode of the compiler environment
#undef USE_ASSERT
#if DEBUG
    #define USE_ASSERT
#endif

// enable debug-trace
#undef USE_TRACE
#if TRACE
    #define USE_TRACE
#endif

// enable PIL-mode
#undef PIL_MODE
#if PIL
    #define PIL_MODE
#endif

#endregion

using SupportLibrary.Enum;
using SupportLibrary.List;

using System;

using System.Collections.Generic;

namespace JalreRio.Bravilix.GearsDefines
{
    public static class cDeviceDataEnums
    {

        //***************************************************************************

        public enum eDeviceDataCategory
        {
            UNKNOWN = -1,
            READ_WRITE = 0,
            WRITE_ONLY,
            READ_ONLY,
            CALIBRATION,
        }

        public enum eDeviceDataID_ReadWrite
        {
            UNKNOWN = -1,
            TEST_RUNNING_LED = 0,
            SWITCH_RELAY,
            SUPPLY_ON_DUT,
            SUPPLY_ON_DALI,
            STAGE_SELECT,
            SNUBBER_SELECT,
            POLARITY_SELECT,
            CURRENT_SINK_SELECT,
            HIGH_VOLTAGE_LEVEL,
            LOW_VOLTAGE_LEVEL,
            THRESHOLD_VOLTAGE_LEVEL,
            CURRENT_LIMIT,
            BASIC_STAGE_RISE_TIME,
            BASIC_STAGE_FALL_TIME,
        }

        public enum eDeviceDataID_WriteOnly
        {
            UNKNOWN = -1,
            CURRENT_VOLTAGE_LEVEL = 0,
            EXTERNAL_TRIGGER_PORT,
        }

        public enum eDeviceDataID_ReadOnly
        {
            UNKNOWN = -1,
            DIGITAL_IN = 0,
            ANALOG_IN,
            LIGHT_SENSOR,
            SCOPE_DATA,
        }

        public enum eDeviceDataID_Calibration
        {
            UNKNOWN = -1,
            CURRENT_LIMIT_DEFAULT_SNUBBER = 0,
            CURRENT_LIMIT_ADVANCED_SNUBBER,
            VOLTAGE_DEFAULT_SNUBBER,
            VOLTAGE_ADVANCED_SNUBBER,
            THRESHOLD_VOLTAGE,
            ANALOG_IN_MINUS_10V_REFERENCE,
            ANALOG_IN_PLUS_10V_REFERENCE,
            SCOPE_REFERENCE,
        }

        //***************************************************************************

        public static List<Type> GetValueTypes(cDeviceDataType data_type)
        {
            if (data_type != null)
            {
                List<Type> value_types = cList<Type>.CreateList();
                value_types.Clear();

                switch (data_type.m_category)
                {
                    case eDeviceDataCategory.READ_WRITE:

                        eDeviceDataID_ReadWrite id_rw = cEnum.GetEnum((int)data_type.m_id, eDeviceDataID_ReadWrite.UNKNOWN);
                        switch (id_rw)
                        {
                            case eDeviceDataID_ReadWrite.TEST_RUNNING_LED:
                                value_types.Add(typeof(cBool));
                                break;
                            case eDeviceDataID_ReadWrite.SWITCH_RELAY:
                                value_types.Add(typeof(cBool));
                                break;
                            case eDeviceDataID_ReadWrite.SUPPLY_ON_DUT:
                                value_types.Add(typeof(cBool));
                                break;
                            case eDeviceDataID_ReadWrite.SUPPLY_ON_DALI:
                                value_types.Add(typeof(cBool));
                                break;
                            case eDeviceDataID_ReadWrite.STAGE_SELECT:
                                value_types.Add(typeof(cUChar));
                                break;
                            case eDeviceDataID_ReadWrite.SNUBBER_SELECT:
                                value_types.Add(typeof(cUChar));
                                break;
                            case eDeviceDataID_ReadWrite.POLARITY_SELECT:
                                value_types.Add(typeof(cBool));
                                break;
                            case eDeviceDataID_ReadWrite.CURRENT_SINK_SELECT:
                                value_types.Add(typeof(cBool));
                                break;
                            case eDeviceDataID_ReadWrite.HIGH_VOLTAGE_LEVEL:
                                value_types.Add(typeof(cVoltage));
                                break;
                            case eDeviceDataID_ReadWrite.LOW_VOLTAGE_LEVEL:
                                value_types.Add(typeof(cVoltage));
                                break;
                            case eDeviceDataID_ReadWrite.THRESHOLD_VOLTAGE_LEVEL:
                                value_types.Add(typeof(cTVoltage));
                                break;
                            case eDeviceDataID_ReadWrite.CURRENT_LIMIT:
                                value_types.Add(typeof(cCurrent));
                                break;
                            case eDeviceDataID_ReadWrite.BASIC_STAGE_FALL_TIME:
                                value_types.Add(typeof(cUChar));
                                break;
                            case eDeviceDataID_ReadWrite.BASIC_STAGE_RISE_TIME:
                                value_types.Add(typeof(cUChar));
                                break;
                            default:
                                return null;
                        }

                        return value_types;

                    case eDeviceDataCategory.WRITE_ONLY:

                        eDeviceDataID_WriteOnly id_wo = cEnum.GetEnum((int)data_type.m_id, eDeviceDataID_WriteOnly.UNKNOWN);
                        switch (id_wo)
                        {
                            case eDeviceDataID_WriteOnly.CURRENT_VOLTAGE_LEVEL:
                                value_types.Add(typeof(cVoltage));
                                break;
                            case eDeviceDataID_WriteOnly.EXTERNAL_TRIGGER_PORT:
                                value_types.Add(typeof(cBool));
                                break;
                            default:
                                return null;
                        }

                        return value_types;

                    case eDeviceDataCategory.READ_ONLY:

                        eDeviceDataID_ReadOnly id_ro = cEnum.GetEnum((int)data_type.m_id, eDeviceDataID_ReadOnly.UNKNOWN);
                        switch (id_ro)
                        {
                            case eDeviceDataID_ReadOnly.DIGITAL_IN:
                                value_types.Add(typeof(cBool));
                                value_types.Add(typeof(cBool));
                                break;
                            case eDeviceDataID_ReadOnly.ANALOG_IN:
                                value_types.Add(typeof(cBool));
                                value_types.Add(typeof(cUShort));
                                break;
                            case eDeviceDataID_ReadOnly.LIGHT_SENSOR:
                                value_types.Add(typeof(cBool));
                                value_types.Add(typeof(cULong));
                                break;
                            case eDeviceDataID_ReadOnly.SCOPE_DATA:
                                value_types.Add(typeof(cUChar));
                                break;
                            default:
                                return null;
                        }

                        return value_types;

                    case eDeviceDataCategory.CALIBRATION:

                        eDeviceDataID_Calibration id_cal = cEnum.GetEnum((int)data_type.m_id, eDeviceDataID_Calibration.UNKNOWN);
                        switch (id_cal)
                        {
                            case eDeviceDataID_Calibration.CURRENT_LIMIT_DEFAULT_SNUBBER:
                                value_types.Add(typeof(cULong));
                                break;
                            case eDeviceDataID_Calibration.CURRENT_LIMIT_ADVANCED_SNUBBER:
                                value_types.Add(typeof(cULong));
                                break;
                            case eDeviceDataID_Calibration.VOLTAGE_DEFAULT_SNUBBER:
                                value_types.Add(typeof(cULong));
                                break;
                            case eDeviceDataID_Calibration.VOLTAGE_ADVANCED_SNUBBER:
                                value_types.Add(typeof(cULong));
                                break;
                            case eDeviceDataID_Calibration.THRESHOLD_VOLTAGE:
                                value_types.Add(typeof(cULong));
                                break;
                            case eDeviceDataID_Calibration.ANALOG_IN_MINUS_10V_REFERENCE:
                                value_types.Add(typeof(cUShort));
                                break;
                            case eDeviceDataID_Calibration.ANALOG_IN_PLUS_10V_REFERENCE:
                                value_types.Add(typeof(cUShort));
                                break;
                            case eDeviceDataID_Calibration.SCOPE_REFERENCE:
                                value_types.Add(typeof(cUChar));
                                break;
                            default:
                                return null;
                        }

                        return value_types;
                }
            }

            return null;
        }

        //***************************************************************************

        public static bool IsValid(cDeviceData device_data)
        {
            if (device_data != null)
            {
                List<Type> check_types = GetValueTypes(device_data.m_data_type);
                if ((check_types != null) && (device_data.m_values != null))
                {
                    return (check_types.Count == device_data.m_values.Count);
                }
            }

            return false;
        }

    }
}
