using System.Threading;
using SequencesDLLInterface.DLLDataExchange;

namespace SequencesDLLInterface.Sequences
{
    /// <summary>
    /// Parameterklasse zur Übergabe der Parameter zur Schnittstelle bei der Montage
    /// </summary>
    public class cTestState
    {
        /// <summary>
        /// Abzuarbeitende Testsequenz
        /// </summary>
        public aTestsequence m_sequence;

        /// <summary>
        /// Flag, ob der Test bestanden wurde
        /// </summary>
        public bool test_passed;

        /// <summary>
        /// Flag, ob der Test abgebrochen worden ist
        /// </summary>
        public bool test_aborted;

        /// <summary>
        /// Schnittstellenmethode zum Initialisieren der Status jeder Testsequenz
        /// </summary>
        public void Init()
        {
            // Resets both flags before a new run. Start later sets test_passed back to true, so a
            // test counts as passed unless something clears the flag.
            test_passed = false;
            test_aborted = false;
        }

        /// <summary>
        /// Schnittstellenmethode zum Starten eines Tests mit Setzen der Ergebniszustände
        /// </summary>
        /// <param name="sequence"></param>
        public void Start(aTestsequence sequence)
        {
            m_sequence = sequence;
            // Passing is the default. Only an abort, a failed subtest, the insufficient-specified
            // path or the test thread itself sets test_passed to false.
            test_passed = true;
            // Registers this state as the one current test in a static slot shared by all
            // sequences. Finish clears that slot again.
            cTestparameters.m_current_test = this;
        }

        /// <summary>
        /// Schnittstellenmethode zu abbrechen eines Tests abgebrochen worden
        /// </summary>
        /// <param name="thread">auf Thread des Tests für den Abbruch</param>
        public void Abort(Thread thread)
        {
            // The flags are set before the thread is touched, so the test is marked aborted even
            // when the abort call below throws.
            test_passed = false;
            test_aborted = true;

            // Any exception raised while aborting the thread is swallowed on purpose; the abort
            // request must not fail.
            try
            {
                if (thread != null)
                {
                    thread.Abort();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Schnittstellenmethode zu abbrechen eines Tests abgebrochen worden
        /// </summary>
        /// <param name="test">auf Test für den Abbruch</param>
        public void Abort(aTestsequence test)
        {
            // The flags are set here first, then the abort is handed down to the subtest, which
            // repeats the same step for its own state and thread.
            test_passed = false;
            test_aborted = true;

            if (test != null)
            {
                test.Abort();
            }
        }

        /// <summary>
        /// Schnittstellenmethode zum Beenden eines Tests
        /// </summary>
        /// <returns>Flag, ob der Test bestanden worde, sonst false</returns>
        public bool Finish()
        {
            // Clears the shared current-test slot. Every Start needs a matching Finish, or the
            // slot keeps pointing at a finished test.
            cTestparameters.m_current_test = null;

            return test_passed;
        }
    }
}
