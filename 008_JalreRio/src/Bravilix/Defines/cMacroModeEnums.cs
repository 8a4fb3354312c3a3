/*
 * DISABLED is 0 and the seven recording modes follow as 1 to 7 in declaration order, so reordering
 * them changes their numbers; UNKNOWN is pinned at 0xFF.
 */
namespace JalreRio.Bravilix.Defines
{
    public static class cMacroModeEnums
    {
        public enum eMacroMode
        {
            DISABLED = 0,
            RECORD_AND_EXECUTE_AFTER_NEXT_SOFT_TRIGGER,
            RECORD_AND_EXECUTE_BEFORE_NEXT_SESSION_START_OR_SESSION_PIPE_START,
            RECORD_AND_EXECUTE_AFTER_NEXT_SESSION_END,
            RECORD_AND_EXECUTE_AFTER_NEXT_SESSION_PIPE_END,
            RECORD_AND_EXECUTE_AFTER_NEXT_SESSION_START_OR_SESSION_PIPE_START,
            RECORD_AND_EXECUTE_AFTER_NEXT_EDGE_COUNT_COMPARE_MATCH,
            RECORD_AND_EXECUTE_AFTER_NEXT_FRAME_DETECT_COMPARE_MATCH,
            UNKNOWN = 0xFF

        }

    }
}
