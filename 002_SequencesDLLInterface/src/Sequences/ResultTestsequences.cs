using System.Collections.Generic;

using JalreRio.DALI;
using Constants = JalreRio.DALI.Constants;
using JalreRio.Bravilix;
using JalreRio.Bravilix.GearsDefines;

namespace SequencesDLLInterface.Sequences
{
    /// <summary>
    /// Ergebniswertestruktur für die DALI-Ergebnisrückgaben für die Testsequenzen
    /// </summary>
    public class cDaliResultTestsequences
    {
        /// <summary>
        /// Zustände aller empfangenen Kommandantworten
        /// </summary>
        public List<Constants.sDaliResult> command_results;

        /// <summary>
        /// Wahrscheinlichstes Kommandoergebnis
        /// </summary>
        public Constants.sDaliResult relevant_result;

        /// <summary>
        /// Art des wahrscheinlichsten Kommandoergebnisses
        /// </summary>
        public eRelevantResultMode result_mode;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public cDaliResultTestsequences()
        {
            // Init creates new lists. Code that kept a reference to the old command_results still
            // sees the old contents.
            Init();

            // result_mode is set only in the constructor. A later Init keeps the mode that was
            // chosen before.
            result_mode = eRelevantResultMode.BEST_CHOICE;
        }

        /// <summary>
        /// Initialisiert das gesamte Testergebnis mit gelöschten Teilergebnissen
        /// </summary>
        public void Init()
        {
            command_results = new List<Constants.sDaliResult>();
            relevant_result = new Constants.sDaliResult();
        }
    }

    /// <summary>
    /// Ergebniswertestruktur für die GEARS-Ergebnisrückgaben für die Testsequenzen
    /// </summary>
    public class cGearsResultTestsequences
    {
        /// <summary>
        /// Zustände aller empfangenen Kommandantworten
        /// </summary>
        public List<cGearData> data;

        public bool valid;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public cGearsResultTestsequences()
        {
            Init();
        }

        /// <summary>
        /// Initialisiert das gesamte Testergebnis mit gelöschten Teilergebnissen
        /// </summary>
        public void Init()
        {
            // The existing list is reused after Clear and TrimExcess, so references held elsewhere
            // see it empty. A new list is created only on the first call.
            valid = false;
            if (data != null)
            {
                data.Clear();
                data.TrimExcess();
            }
            else
            {
                data = new List<cGearData>();
            }
        }
    }

    public class cDSSResultTestsequences
    {
        /// <summary>
        /// Wert der Eigenschaft aus der DSS Resultklasse
        /// </summary>
        public int value;
        /// <summary>
        /// Parameter der Eigenschaft aus der DSS Resultklasse
        /// </summary>
        public List<int> parameters;
        /// <summary>
        /// Gültigkeit des Ergebnisses aus der DSS Resultklasse
        /// </summary>
        public bool valid;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public cDSSResultTestsequences()
        {
            Init();
        }

        /// <summary>
        /// Initialisiert das gesamte Testergebnis mit gelöschten Teilergebnissen
        /// </summary>
        public void Init()
        {
            value = 0;
            // After Init, parameters is null rather than an empty list. Readers must check for
            // null before using it.
            parameters = null;
            valid = false;
        }
    }

    /// <summary>
    /// Ergebniswertestruktur für die KNX-Ergebnisrückgaben für die Testsequenzen
    /// </summary>
    public class cKNXResultTestsequences
    {
        /// <summary>
        /// Wert des Gruppentelegramms
        /// </summary>
        public long value;
        /// <summary>
        /// Flag, ob ein Gruppentelegramm erkannt wurde
        /// </summary>
        public bool valid;
        /// <summary>
        /// Nutzdaten eines empfangenen Gruppentelegramms
        /// </summary>
        public List<byte[]> data;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public cKNXResultTestsequences()
        {
            Init();
        }

        /// <summary>
        /// Initialisiert das gesamte Testergebnis mit gelöschten Teilergebnissen
        /// </summary>
        public void Init()
        {
            value = 0;
            valid = false;
            // The list is reused in the same way as in the GEARS result; it is cleared and trimmed
            // rather than replaced.
            if (data != null)
            {
                data.Clear();
                data.TrimExcess();
            }
            else
            {
                data = new List<byte[]>();
            }
        }
    }
}
