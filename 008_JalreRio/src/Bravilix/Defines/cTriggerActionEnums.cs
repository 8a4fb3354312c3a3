/*
 * Names trigger action targets, trigger condition sources and two kinds of clearing choice, all as
 * explicit numeric codes grouped in ranges starting at 0x20, 0x40, 0x60 and 0x100.
 */
namespace JalreRio.Bravilix.Defines
{
    public static class cTriggerActionEnums
    {
        public enum eTriggerActionTarget
        {
            SET_SOFT_TRIGGER_ID = 0,
            CAPTURE_ANALOG_INPUT_X = 0x20,
            CAPTURE_DIGITAL_INPUT_X,
            SET_RECORDING_SOFTSCOPE_DATA,
            SET_DIGITAL_SWITCH_X,
            SET_DIGITAL_OUT_X,
            SET_EXTERNAL_TRIGGER_PORT,
            SET_SUPPLY_ON_DUT = 0x40,
            SET_DALI_TERMINAL_DUT_CONNECT = 0x60,
            SET_DALI_TERMINAL_POLARITY_INVERT,
            SET_DALI_BPS_VOLTAGE,
            SET_DALI_TRANSMITTER_VOLTAGE,
            START_SESSION = 0x100,
            START_PIPE,
            UNKNOWN = 0xFFFF,
        }

        /// <summary>
        /// Change conditions reuse the number of the target they mirror: ON_DIGITAL_SWITCH_X_CHANGE
        /// and SET_DIGITAL_SWITCH_X are both 0x23, and ON_SUPPLY_ON_DUT_CHANGE and
        /// SET_SUPPLY_ON_DUT are both 0x40.
        /// </summary>
        public enum eTriggerConditionSource
        {
            ON_SOFT_TRIGGER_ID,
            ON_DIGITAL_SWITCH_X_CHANGE = 0x23,
            ON_DIGITAL_OUT_X_CHANGE,
            ON_EXTERNAL_TRIGGER_PORT_CHANGE,
            ON_SUPPLY_ON_DUT_CHANGE = 0x40,
            ON_DALI_TERMINAL_DUT_CONNECT_CHANGE = 0x60,
            ON_DALI_TERMINA_POLARITY_INVERT_CHANGE,
            ON_END_OF_SESSION = 0x101,
            UNKNOWN = 0xFFFF
        }

        public enum eClearTriggerAction
        {
            NO_CLEAR = 0x00,
            CLEAR_ALL_TRIGGER_ACTIONS,
            CLEAR_ALL_TRIGGER_ACTIONS_WHERE_TARGET_MATCH,
            CLEAR_ALL_TRIGGER_ACTIONS_WHERE_CONDITION_MATCH,
            CLEAR_ALL_TRIGGER_ACTIONS_WHERE_TARGET_AND_CONDITION_MATCH,
            UNKNOWN = 0xFF,
        }

        /// <summary>
        /// Its first three values, 0 to 2, equal the same-named clearing choices in
        /// eClearTriggerAction; the condition-based choices have no counterpart here.
        /// </summary>
        public enum eOtherTriggerActionsClearing
        {
            OTHER_NO_CLEAR = 0x00,
            OTHER_CLEAR_ALL_TRIGGER_ACTIONS,
            OTHER_CLEAR_ALL_TRIGGER_ACTIONS_WHERE_TARGET_MATCH,
            UNKNOWN = 0xFF,
        }

    }
}
