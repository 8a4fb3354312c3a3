using SequencesDLLInterface.DLLDataExchange;

namespace SequencesDLLInterface.Sequences
{
    /// <summary>
    /// Virtuelle Klasse einer Testsequenz, die das Testeinstiegslevel bilden soll
    /// </summary>
    public abstract class aTestsequenceRoot : aTestsequence
    {
    }
}
