using JalreRio.DALI;

using SequencesDLLInterface.DLLDataExchange;

namespace SequencesDLLInterface.General
{
    /// <summary>
    /// Allgemeine Definition einer Testsequence-DLL
    /// </summary>
    public abstract class aDLLInformation
    {
        /// <summary>
        /// Name der Testsequenz-DLL
        /// </summary>
        public string m_dll_name;
        /// <summary>
        /// Versionsnummer der Testsequenz-DLL
        /// </summary>
        public int m_dll_version;
        /// <summary>
        /// Unterversionsnummer der Testsequenz-DLL
        /// </summary>
        public int m_dll_minor;
        /// <summary>
        /// Builnummer der Testsequenz-DLL
        /// </summary>
        public int m_dll_build;
        /// <summary>
        /// Revisionsnummer der Testsequenz-DLL
        /// </summary>
        public int m_dll_revision;

        /// <summary>
        /// Schnittstellenmethode zum Zurückgeben des Namens und der Versionsnummer der Testsequenz-DLL
        /// </summary>
        /// <returns>Name und Versionsnummer der Testsequenz-DLL</returns>
        public string GetDLLNameVersion()
        {
            return m_dll_name + " " + m_dll_version.ToString() + "." + m_dll_minor.ToString() + "." + m_dll_build.ToString() + "." + m_dll_revision.ToString(); ;
        }

        /// <summary>
        /// Schnittstellenmethode zum Zurückgeben des Testsequenzenbaums
        /// </summary>
        /// <returns>die Testsequenz-DLL krönender Testsequenzenbaum</returns>
        public virtual cObjectTree GetTestsequences()
        {
            // The base class publishes no tree. A DLL must override this method to expose any test
            // sequences.
            return null;
        }
    }
}
