using System.Collections.Generic;

namespace JalreRio.MacroInterface
{
    /// <summary>
    /// Values are implicit and run in declaration order from zero, so inserting a member shifts
    /// every later value; CALVILOR_DO_RESET is pinned to 27, which equals its implicit position
    /// right after CALVILOR_VALUE.
    /// </summary>
    public enum eOutputTarget
    {
        DUT_MAINS_SUPPLY = 0,
        DALI_BUS_POWER,
        DALI_TERMINAL_DUT_CONNECTED,
        DALI_TERMINAL_POLARITY_INVERTED,
        DIGITAL_SWITCH_0,
        DIGITAL_SWITCH_1,
        DIGITAL_SWITCH_2,
        DIGITAL_SWITCH_3,
        DIGITAL_SWITCH_4,
        DIGITAL_SWITCH_5,
        DIGITAL_OUT_0,
        DIGITAL_OUT_1,
        DIGITAL_OUT_2,
        DIGITAL_OUT_3,
        TRIGGER_OUT,
        DALI_BPS_CURRENT,
        DALI_BPS_VOLTAGE,
        DALI_TRANSMITTER_VOLTAGE,
        DALI_TRANSMITTER_SIGNAL_HIGH_VOLTAGE,
        DALI_TRANSMITTER_SIGNAL_LOW_VOLTAGE,
        DALI_TRANSMITTER_SIGNAL_HIGH_HALFBIT_LENGTH,
        DALI_TRANSMITTER_SIGNAL_LOW_HALFBIT_LENGTH,
        DALI_TRANSMITTER_SIGNAL_RISE_TIME,
        DALI_TRANSMITTER_SIGNAL_FALL_TIME,
        DALI_CLAMPING_MODE_ENABLE,
        DALI_CLAMPING_TRANSMITTER_VOLTAGE,
        CALVILOR_VALUE,
        CALVILOR_DO_RESET = 27,

    }

    /// <summary>
    /// DALI_BUS_VOLTAGE through COLOUR_METER_DO_REFERENCING take 0 to 18 in declaration order,
    /// while CALVILOR_VALUE sits apart at 1000.
    /// </summary>
    public enum eInputTarget
    {
        DALI_BUS_VOLTAGE = 0,
        DIGITAL_IN_0,
        DIGITAL_IN_1,
        DIGITAL_IN_2,
        DIGITAL_IN_3,
        DIGITAL_IN_4,
        DIGITAL_IN_5,
        DIGITAL_IN_6,
        DIGITAL_IN_7,
        ANALOG_IN_0,
        ANALOG_IN_1,
        ANALOG_IN_2,
        ANALOG_IN_3,
        LIGHT_METER,
        COLOUR_METER_PHOTOPIC,
        COLOUR_METER_TC,
        COLOUR_METER_XY,
        COLOUR_METER_FLICKER,
        COLOUR_METER_DO_REFERENCING,
        CALVILOR_VALUE = 1000
    }

    /// <summary>
    /// Values 3 to 253 are unassigned; EXECUTION_FAILED and UNKNOWN keep the top of the byte range.
    /// </summary>
    public enum eMacroResult
    {
        ANSWER_VALUE = 0,
        ANSWER_TIMEOUT,
        ANSWER_FRAMING_ERROR,
        EXECUTION_FAILED = 254,
        UNKNOWN = 255
    }

    public enum eCallbackNames
    {
        AFTER_DISCONNECT,
        AFTER_REBOOT
    }

    public enum eSnifferResult
    {
        FRAME = 0,
        BIT_TIME_VIOLATION,
        SYSTEM_FAILURE,
        IDLE,
        UNKNOWN = 255
    }

    /// <summary>
    /// Contract for a bus traffic recorder: each call reports success as a bool, and
    /// GetSnifferProtocol hands back the recorded entries as a list.
    /// </summary>
    public interface iSniffer
    {
        bool StartSniffer();
        bool StopSniffer();
        bool ClearSniffer();
        List<cSnifferResult> GetSnifferProtocol();
    }

    /// <summary>
    /// Contract for the macro host handed to a macro panel; the panels call no member of it.
    /// </summary>
    public interface iMacro
    {
    }

}
