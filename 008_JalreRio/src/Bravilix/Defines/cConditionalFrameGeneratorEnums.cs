/*
 * Condition modes run 0 to 3 from NOW in declaration order, with UNKNOWN held apart at 0xFF.
 */
namespace JalreRio.Bravilix.Defines
{
    public static class cConditionalFrameGeneratorEnums
    {
        public enum eConditionMode
        {
            NOW = 0,
            AFTER_BUS_POWER_RESTORATION,
            AFTER_STOP_CONDITION,
            AFTER_FRAME,
            UNKNOWN = 0xFF
        }
    }
}
