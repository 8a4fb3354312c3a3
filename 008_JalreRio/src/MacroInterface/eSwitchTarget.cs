/*
 * Names fifteen switchable targets, numbered 0 to 14 in declaration order: DUT mains supply, DALI
 * bus power, two DALI terminal settings, six digital switches, four digital outputs and a trigger
 * output.
 */
using System.Windows.Forms;
using JalreRio.Bravilix.Defines;

namespace JalreRio.MacroInterface
{
    public enum eSwitchTarget : int
    {
        DUT_MAINS_SUPPLY,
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
        TRIGGER_OUT
    }
}
