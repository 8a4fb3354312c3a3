// RelevantResultMode = BEST_CHOICE		
//    If all Commands of a CommandList are unanswered, then the Testcase is Passed = false. 
//    If at least one Command of a CommandList is answered, then the Testcase is Passed = true. 
// RelevantResultMode = LAST_RESULT
//    Only the Response of the Command being the last added to the CommandList is analyzed to compare it with the expected value. 
//    All Responses to the Commands of the CommandList before are ignored. 
// RelevantResultMode = AND_RESULT
//    All Responses to the Commands of the CommandList must match the defined expected result. 
//    The Testcase is Passed = true, if all Commands of the CommandList provides the same (and expected) Response. 
//    The Testcase is Passed = false if any Command of the CommandList has no or a different Response compared to the 
//    defined expected value. 
// RelevantResultMode = COMMAND_IN_BETWEEN_RESULT
//    ... order of commands:
//    ... [TWICE] -> [BETWEEN] -> [TWICE] -> [TWICE result]
//    ... ignores results of first twice command and command-between.
//    ... fails on any result different from expected in twice-result.

namespace SequencesDLLInterface.Sequences
{
    /// <summary>
    /// Each mode decides how the answers to a command list make one pass or fail, as listed above.
    /// </summary>
    public enum eRelevantResultMode
    {
        /// <summary>
        /// The only mode that passes if any one command is answered, whatever the others did.
        /// </summary>
        BEST_CHOICE = -1,
        /// <summary>
        /// Earlier answers in the list are ignored, so only the final command's answer counts.
        /// </summary>
        LAST_RESULT = 0,
        /// <summary>
        /// One missing or different answer fails the whole list.
        /// </summary>
        AND_RESULT = 1,
        /// <summary>
        /// Only the result of the repeated twice-command counts; the first twice-command and the
        /// between-command are ignored.
        /// </summary>
        COMMAND_IN_BETWEEN_RESULT = 2
    }
}
