/*
 * Holds fixed hardware counts as private static values, such as six digital switches, eight
 * digital inputs, four analog inputs and 59 VCC points.
 */
using BravilixAPI;

namespace BravilixAPI.Communication
{
    class cBravilixHardwareParameters
    {
        private static uint NUM_DIGITAL_SWITCHES = 6;
        private static uint NUM_DIGITAL_IN_PORTS = 8;
        private static uint NUM_ANALOG_IN_PORTS = 4;
        private static uint NUM_SENSOR_PORTS = 1;
        private static uint NUM_SCOPE_PORTS = 1;
        private static uint NUM_SNUBBERS = 2;
        private static uint NUM_VCC_POINTS = 59;
    }
}
