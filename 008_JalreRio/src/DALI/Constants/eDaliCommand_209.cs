/*
 * Byte codes at 0x00 to 0x0E, 0x10 to 0x13, 0x15 to 0x1C and 0x1F, with RESERVED_COMMAND at 0xFF;
 * 0x0F, 0x14, 0x1D and 0x1E have no member.
 */
namespace JalreRio.DALI.Constants
{
    public enum eDaliCommand_209 : byte
    {
        /// <summary>
        /// Names mix lower-case letters, as in x_COORDINATE and Tc, so case-sensitive lookups such
        /// as Enum.Parse without ignoreCase must match them exactly.
        /// </summary>
        SET_TEMPORARY_x_COORDINATE = 0x00,
        SET_TEMPORARY_y_COORDINATE = 0x01,
        ACTIVATE = 0x02,
        x_COORDINATE_STEP_UP = 0x03,
        x_COORDINATE_STEP_DOWN = 0x04,
        y_COORDINATE_STEP_UP = 0x05,
        y_COORDINATE_STEP_DOWN = 0x06,
        SET_TEMPORARY_COLOUR_TEMPERATURE_Tc = 0x07,
        COLOUR_TEMPERATURE_Tc_STEP_COLDER = 0x08,
        COLOUR_TEMPERATURE_Tc_STEP_WARMER = 0x09,
        SET_TEMPORARY_PRIMARY_N_DIMLEVEL = 0x0A,
        SET_TEMPORARY_RGB_DIMLEVEL = 0x0B,
        SET_TEMPORARY_WAF_DIMLEVEL = 0x0C,
        SET_TEMPORARY_RGBWAF_CONTROL = 0x0D,
        COPY_REPORT_TO_TEMPORARY = 0x0E,
        STORE_TY_PRIMARY_N = 0x10,
        STORE_xy_COORDINATE_PRIMARY_N = 0x11,
        STORE_COLOUR_TEMPERATURE_Tc_LIMIT = 0x12,
        STORE_GEAR_FEATURES_STATUS = 0x13,
        ASSIGN_COLOUR_TO_LINKED_CHANNEL = 0x15,
        START_AUTO_CALIBRATION = 0x16,
        QUERY_GEAR_FEATURES_STATUS = 0x17,
        QUERY_COLOUR_STATUS = 0x18,
        QUERY_COLOUR_TYPE_FEATURES = 0x19,
        QUERY_COLOUR_VALUE = 0x1A,
        QUERY_RGBWAF_CONTROL = 0x1B,
        QUERY_ASSIGNED_COLOUR = 0x1C,
        QUERY_EXTENDED_VERSION_NUMBER = 0x1F,
        RESERVED_COMMAND = 0xFF
    }
}
