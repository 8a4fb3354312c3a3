/*
 * Holds a macro's outcome, starting as UNKNOWN, plus one answer byte defaulting to 0.
 */
namespace JalreRio.MacroInterface
{
    public class cMacroResult
    {
        public eMacroResult m_result = eMacroResult.UNKNOWN;

        public byte m_answer_value = 0;
    }
}
