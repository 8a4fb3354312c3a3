using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

using SequencesDLLInterface.DLLDataExchange;
using SequencesDLLInterface.SequenceControl;

namespace SequencesDLLInterface.Sequences
{
    /// <summary>
    /// Virtuelle Klasse einer Testsequenz
    /// </summary>
    public abstract class aTestsequence
    {
        /// <summary>
        /// Struktur der Instanzen der Klasse <see cref="aTestsequence"/> soll als Klasse für jeden durchgeführten Test verwendet werden können
        /// </summary>
        private class cTestModifier
        {
            /// <summary>
            /// Test soll übersprungen werden
            /// </summary>
            public bool? m_skip;
            /// <summary>
            /// Test soll durch aktuellen Test ersetzt werden
            /// </summary>
            public bool? m_replace;
            /// <summary>
            /// Test ist laut Definition als unzureichend spezifiziert
            /// </summary>
            public bool? m_insufficient_specified;

            /// <summary>
            /// Kommentar zu einer Test-Änderung
            /// </summary>
            public string m_modify_comment;

            /// <summary>
            /// Gemeinsamer Konstruktor
            /// </summary>
            /// <param name="skip">Flag, ob der Test übersprungen werden soll</param>
            /// <param name="replace">Flag, ob der Test ersetzt werden soll</param>
            /// <param name="insufficient_specified">Flag, ob der Test unzureichend definiert ist</param>
            /// <param name="modify_comment">Kommentar dazu</param>
            public cTestModifier(bool? skip, bool? replace, bool? insufficient_specified, string modify_comment)
            {
                m_skip = skip;
                m_replace = replace;
                m_insufficient_specified = insufficient_specified;
                m_modify_comment = modify_comment;
            }
        }

        /// <summary>
        /// Delegatenstruktur zum Kapseln der eigentlichen Testprozedur
        /// </summary>
        /// <returns>True = Test bestanden, False = nicht bestanden</returns>
        public delegate bool dStartTest();

        /// <summary>
        /// Abarbeitungsobjekt für die Thread-Blockierung in der Sperre des Abbruchs
        /// </summary>
        protected Object m_thread_lock = new Object();

        /// <summary>
        /// DLL-Version zu der ein Test zugeteilt wurden ist
        /// </summary>
        protected string m_dll_version;
        /// <summary>
        /// Teilbereich eines Tests
        /// </summary>
        protected string m_part;
        /// <summary>
        /// Unterbereich eines Tests
        /// </summary>
        protected string m_chapter;
        /// <summary>
        /// Bezeichnung eines Tests
        /// </summary>
        protected string m_name;

        /// <summary>
        /// Grundpriorität eines Tests zwischen 0 (Niedrigste Priorität beste Test) und 255 (Höchste Priorität schlechtester Test)
        /// </summary>
        protected int m_basic_priority;

        /// <summary>
        /// Flag, ob ein Test im Laut Definition optional ist, also nicht durchgeführt werden muss
        /// </summary>
        protected bool m_is_optional;

        /// <summary>
        /// Zugewiesener Baumknoten für den Test
        /// </summary>
        protected cObjectTree m_test_node;

        /// <summary>
        /// Aktuell mit Untertests abgearbeiteter Untertest eines Tests
        /// </summary>
        protected aTestsequence current_subtest;

        /// <summary>
        /// Thread des Tests
        /// </summary>
        protected Thread thread_Testsequence;

        /// <summary>
        /// Aktuelle Priotität eines Tests
        /// Wird dynamisch je Durchlauf der Testabfolge und der Scannerfunktion verändet
        /// </summary>
        protected int m_current_priority;
        /// <summary>
        /// Flag, ob ein Test selektiert wurde
        /// Wird dynamisch je Durchlauf der Testabfolge und der Scannerfunktion verändet
        /// </summary>
        protected bool m_current_selected;
        /// <summary>
        /// Aktuelle Modifikationen eines Tests
        /// Wird dynamisch je Durchlauf der Testabfolge und der Scannerfunktion verändet
        /// </summary>
        private List<cTestModifier> m_current_modifier = new List<cTestModifier>();

        /// <summary>
        /// Liste der Untertest eines Tests
        /// </summary>
        protected List<aTestsequence> subtests = new List<aTestsequence>();

        /// <summary>
        /// Aktueller Testparameter
        /// </summary>
        protected cTestState test_state = new cTestState();

        /// <summary>
        /// Rückgabestruktur für das DALI-Testergebnis
        /// </summary>
        protected cDaliResultTestsequences dali_result = new cDaliResultTestsequences();

        /// <summary>
        /// Rückgabestruktur für das GEARS-Testergebnis
        /// </summary>
        protected cGearsResultTestsequences gears_result = new cGearsResultTestsequences();

        /// <summary>
        /// Rückgabestruktur für das DSS-Testergebnis
        /// </summary>
        protected cDSSResultTestsequences dss_result = new cDSSResultTestsequences();
        /// <summary>
        /// Rückgabestruktur für das KNX-Testergebnis
        /// </summary>
        protected cKNXResultTestsequences knx_result = new cKNXResultTestsequences();


        /// <summary>
        /// Einzige Schnittstelle zum Zugriff auf die steuernde verknüpfte Klasse.
        /// Möglich, da die Klasse <see cref="cTestparameters"/> als innere statische Variable genutzt werden kann.
        /// Alles andere einfach das selbe wie mit einer Übergabeklasse.
        /// <para>Bei der Zuordnung der Eigenschaft sollte man das wissen.</para>
        /// </summary>
        protected iSequencesControl mySequenceControl
        {
            // All sequences share one static control object, so it must be assigned before any
            // test starts.
            get
            {
                return cTestparameters.mySequenceControl;
            }
        }


        /// <summary>
        /// Schnittstellenmethode zum Starten eines Tests mit allen Standardoptionen.
        /// </summary>
        /// <returns>True = Test erfolgreich durchgelaufen, False = Testdaten nicht vorhanden oder Test nicht erfolgreich durchgelaufen</returns>
        public virtual bool StartTest()
        {
            // The defaults switch power on at the start and keep it on at the end, and they drive
            // the hardware.
            return BeginTest(true, true, false);
        }

        /// <summary>
        /// Schnittstellenmethode zum Starten eines Tests mit allen Optionen
        /// </summary>
        /// <param name="switch_power_on_at_start">Flag, ob zu Anfang des Tests der gebrauchte Verbraucher zugeschaltet werden soll</param>
        /// <param name="switch_power_on_at_end">Flag, ob zum Ende des Tests der Verbraucher erhalten werden soll</param>
        /// <param name="no_hardware_test">Flag, ob ein Hardwareteil verwendet wird, e.g. GEARS-Klemme als Verbraucher</param>
        /// <returns>True = Test erfolgreich durchgelaufen, False = Testdaten nicht vorhanden oder Test nicht erfolgreich durchgelaufen</returns>
        protected bool BeginTest(bool switch_power_on_at_start, bool switch_power_on_at_end, bool no_hardware_test)
        {
            // Must come first. It sets passed to true and registers the current test, and Finish
            // at the end relies on that.
            test_state.Start(this);

            // The order sets the precedence: skip beats replace, replace beats
            // insufficient-specified, and all of these keep both the subtests and this test's own
            // thread from running.
            if (IsSkipped())
            {
                SkipTest();
            }
            else if (IsReplaced())
            {
                ReplaceTest();
            }
            else if (IsInsufficientSpecified())
            {
                InsufficientSpecifiedTest();
            }
            else if (subtests.Count > 0)
            {
                // Every subtest runs even after one has failed. A single failure marks the parent
                // as failed.
                foreach (aTestsequence subtest in subtests)
                {
                    // current_subtest is kept so that Abort can forward to the running subtest. It
                    // still points at the last subtest after the loop ends.
                    current_subtest = subtest;
                    if (!current_subtest.StartTest())
                    {
                        test_state.test_passed = false;
                    }
                }
            }
            else
            {
                // This reports the start of a test that has no subtests, before any hardware is
                // switched.
                mySequenceControl.MessageEventTest(m_dll_version, m_part, m_chapter, m_name);

                if (!no_hardware_test)
                {
                    mySequenceControl.SetDefaultStateStart(switch_power_on_at_start);
                }

                // This runs under the same lock as Abort. An abort therefore either happens before
                // the check and stops the thread from starting, or it sees the new thread and
                // aborts it.
                lock (m_thread_lock)
                {
                    if (!test_state.test_aborted)
                    {
                        try
                        {
                            thread_Testsequence = new Thread(new ThreadStart(TestThread));
                            // The invariant culture keeps number and text formatting inside the
                            // test the same whatever the host's culture is.
                            thread_Testsequence.CurrentCulture = CultureInfo.InvariantCulture;
                            thread_Testsequence.Start();
                        }
                        catch
                        {
                        }
                    }
                }

                // Join blocks until the test thread ends. Exceptions, including those when no
                // thread was started, are swallowed.
                try
                {
                    thread_Testsequence.Join();
                }
                catch
                {
                }
                // The thread is cleared so that a later Abort does not target a thread that has
                // already finished.
                thread_Testsequence = null;

                if (!no_hardware_test)
                {
                    // The stop state is restored even after an abort, unless no_hardware_test is
                    // set.
                    mySequenceControl.SetDefaultStateStop(switch_power_on_at_end);
                }

                // This reports the final flags, which the test thread or Abort may have changed.
                mySequenceControl.MessageEventTestResult(test_state.test_passed, test_state.test_aborted);
            }

            return test_state.Finish();
        }

        /// <summary>
        /// Thread für den Test
        /// </summary>
        protected virtual void TestThread()
        {
        }

        /// <summary>
        /// Erstellt die interne Hilfsstruktur für das Testsystem zur Steuerung des Testablaufs
        /// </summary>
        /// <param name="dll_version">DLL-Version des Tests</param>
        /// <param name="part">Teilbereich innerhalb der DLL</param>
        /// <param name="chapter">Unterbereich innerhalb der DLL</param>
        /// <param name="name">Name des Tests</param>
        /// <param name="parent">Baumknoten der nächst höher liegenden DLL-Ebene oder Teilbereichs</param>
        protected void CreateTest(string dll_version, int basic_priority, string part, string chapter, string name, cObjectTree parent)
        {
            m_dll_version = dll_version;
            m_part = part;
            m_chapter = chapter;
            m_name = name;
            
            m_basic_priority = basic_priority;

            // Without a parent the test is not linked into any tree.
            if (parent != null)
            {
                m_test_node = parent.CreateChildNode(this);
            }
            else
            {
                m_test_node = null;
            }
        }

        /// <summary>
        /// Schnittstelle, um einen Test zu überspringen
        /// </summary>
        protected void SkipTest()
        {
            mySequenceControl.MessageEventTest(m_dll_version, m_part, m_chapter, m_name);


            // Uses the comment of the first skip entry. If none exists, an empty comment is
            // reported. test_passed stays true, so a skipped test counts as passed.
            string modify_comment = "";
            for (int i = 0; i < m_current_modifier.Count; i++)
            {
                if ((m_current_modifier[i].m_skip.HasValue) &&
                    (m_current_modifier[i].m_skip == true))
                {
                    modify_comment = m_current_modifier[i].m_modify_comment;
                    break;
                }
            }
            mySequenceControl.MessageEventTestResultSkip(modify_comment);
        }

        /// <summary>
        /// Schnittstelle, um einen Test durch einen anderen Test zu ersetzen
        /// </summary>
        protected void ReplaceTest()
        {
            mySequenceControl.MessageEventTest(m_dll_version, m_part, m_chapter, m_name);

            string modify_comment = "";
            // This searches from the end, so the comment of the most recently added replace entry
            // is reported. test_passed stays true here as well.
            for (int i = m_current_modifier.Count - 1; i >= 0; i--)
            {
                if ((m_current_modifier[i].m_replace.HasValue) &&
                    (m_current_modifier[i].m_replace == true))
                {
                    modify_comment = m_current_modifier[i].m_modify_comment;
                    break;
                }
            }
            mySequenceControl.MessageEventTestResultReplace(modify_comment);
        }

        /// <summary>
        /// Schnittstelle, um einen unzureichend spezifizierten Test zu überspringen
        /// </summary>
        protected void InsufficientSpecifiedTest()
        {
            mySequenceControl.MessageEventTest(m_dll_version, m_part, m_chapter, m_name);

            // An insufficiently specified test always counts as failed.
            test_state.test_passed = false;

            string modify_comment = "";
            // Uses the comment of the first matching entry, as SkipTest does.
            for (int i = 0; i < m_current_modifier.Count; i++)
            {
                if ((m_current_modifier[i].m_insufficient_specified.HasValue) &&
                    (m_current_modifier[i].m_insufficient_specified == true))
                {
                    modify_comment = m_current_modifier[i].m_modify_comment;
                    break;
                }
            }
            mySequenceControl.MessageEventTestResultInsufficientSpecified(modify_comment);
        }

        /// <summary>
        /// Schnittstellenmethode zur Ermittlung der Testsequenzen-Version, der Teil-, Unter-Bereichsbezeichner und des Namens.
        /// </summary>
        /// <returns>Ein Array mit DLL-Version, Teilbereich, Unterbereich und Name.</returns>
        public string[] GetTestInformations()
        {
            // The order is fixed: version, part, chapter, name.
            string[] Result = new string[4];
            Result[0] = m_dll_version;
            Result[1] = m_part;
            Result[2] = m_chapter;
            Result[3] = m_name;
            return Result;
        }

        /// <summary>
        /// Schnittstellenmethode zur Ermittlung der DLL-Version
        /// </summary>
        /// <returns>DLL-Version der Testsequenz</returns>
        public string GetDLLVersion()
        {
            return m_dll_version;
        }

        /// <summary>
        /// Schnittstellenmethode zur Ermittlung der Testsequenzenbezeichnung mit Teilbereichsbezeichner
        /// </summary>
        /// <returns>Bezeichnung der Testsequenz mit Teilbereichsbezeichner</returns>
        public string GetNameWithPart()
        {
            return m_part + " " + m_chapter + " " + m_name;
        }

        /// <summary>
        /// Schnittstellenmethode zur Ermittlung der Testsequenzenbezeichnung ohne Teilbereichsbezeichner
        /// </summary>
        /// <returns>Bezeichnung der Testsequenz ohne Teilbereichsbezeichner</returns>
        public string GetName()
        {
            return m_chapter + " " + m_name;
        }

        /// <summary>
        /// Schnittstellenmethode zur Ermittlung der Testsequenzenbezeichnung mit gedrehter Teilbereichsbezeichnerreihenfolge
        /// </summary>
        /// <returns>Bezeichnung der Testsequenz mit gedrehter Teilbereichsbezeichnerreihenfolge</returns>
        public string GetChapterWithPart()
        {
            return m_part + " " + m_chapter;
        }

        /// <summary>
        /// Schnittstellenmethode zur initialisieren der Testvorbereitung
        /// </summary>
        public void Init()
        {
            // Only the state flags are reset. Modifiers, priority and selection stay as they are
            // until Select is called.
            test_state.Init();
        }

        /// <summary>
        /// Schnittstellenmethode zum Abbrechen des laufenden Tests bzw. aller laufenden Untertests
        /// </summary>
        public void Abort()
        {
            // This shares the lock with the thread start in BeginTest. Aborting a subtest passes
            // down to that subtest's own thread.
            lock (m_thread_lock)
            {
                if (current_subtest != null)
                {
                    test_state.Abort(current_subtest);
                }
                else if (thread_Testsequence != null)
                {
                    test_state.Abort(thread_Testsequence);
                }
                else
                {
                    // With no thread running, only the aborted flags are set. This stops BeginTest
                    // from starting a thread later.
                    test_state.Abort(thread_Testsequence);
                }
            }
        }

        /// <summary>
        /// Schnittstellenmethode um sich zu erkundigen, ob der Test laut Definition optional ist
        /// </summary>
        /// <returns>Flag, ob der Test laut Definition optional ist, d.h. kann auch übersprungen werden</returns>
        public bool IsOptional()
        {
            return m_is_optional;
        }

        /// <summary>
        /// Schnittstellenmethode um sich zu erkundigen, ob der Test ausgewählt ist
        /// </summary>
        /// <returns>Flag, ob der Test ausgewählt ist</returns>
        public bool IsSelected()
        {
            return m_current_selected;
        }

        /// <summary>
        /// Schnittstelle zum Setzen des Test-Skip-Flags
        /// </summary>
        /// <param name="skip">Flag, ob überspringen wird</param>
        /// <param name="skip_comment">Kommentar zum Überspringen eines Tests</param>
        public void SetSkipped(bool skip, string skip_comment)
        {
            // Entries are only ever added. A later call with false does not undo an earlier true;
            // only Select clears the list.
            m_current_modifier.Add(new cTestModifier(skip, null, null, skip_comment));
        }

        /// <summary>
        /// Schnittstelle zum Prüfen des Test-Skip-Flags
        /// </summary>
        /// <returns>Flag, ob überspringen wird</returns>
        public bool IsSkipped()
        {
            // Any one entry that is true is enough to skip the test.
            foreach (cTestModifier modifier in m_current_modifier)
            {
                if ((modifier.m_skip.HasValue) && (modifier.m_skip == true))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Schnittstelle zum Setzen des Test-Replace-Flags
        /// </summary>
        /// <param name="replace">Flag, ob ersetzt wird</param>
        /// <param name="replace_comment">Kommentar zu einem ersetzten Test</param>
        public void SetReplaced(bool replace, string replace_comment)
        {
            // Entries are appended in the same way as for skip; only Select clears them.
            m_current_modifier.Add(new cTestModifier(null, replace, null, replace_comment));
        }

        /// <summary>
        /// Schnittstelle zum Prüfen des Test-Replace-Flags
        /// </summary>
        /// <returns>Flag, ob ersetzt wird</returns>
        public bool IsReplaced()
        {
            foreach (cTestModifier modifier in m_current_modifier)
            {
                if ((modifier.m_replace.HasValue) && (modifier.m_replace == true))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Schnittstelle zum Setzen des Test-Inzufficient_Specified-Flags
        /// </summary>
        /// <param name="insufficient_specified">Flag, ob unzureichend definiert wird</param>
        /// <param name="insufficient_specified_comment">Kommentar zu einem unzureichend definierten Test</param>
        public void SetInsufficientSpecified(bool insufficient_specified, string insufficient_specified_comment)
        {
            // Entries are appended in the same way as for skip; only Select clears them.
            m_current_modifier.Add(new cTestModifier(null, null, insufficient_specified, insufficient_specified_comment));
        }

        /// <summary>
        /// Schnittstelle zum Prüfen des Test-Inzufficient_Specified-Flags
        /// </summary>
        /// <returns>Flag, ob unzureichend definiert ist</returns>
        public bool IsInsufficientSpecified()
        {
            foreach (cTestModifier modifier in m_current_modifier)
            {
                if ((modifier.m_insufficient_specified.HasValue) && (modifier.m_insufficient_specified == true))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Schnittstelle zum Abfragen der Priorität des Tests
        /// </summary>
        /// <returns>Priorität des Tests</returns>
        public int GetPriority()
        {
            return m_current_priority;
        }

        /// <summary>
        /// Schnittstelle zur Auswahl eines Tests bzw. Deselektierung
        /// </summary>
        /// <remarks>Funktioniert nur bei einem einzelnen Test richtig</remarks>
        /// <param name="select">Flag, ob der Test selektiert wird</param>
        public void Select(bool select)
        {
            // Resets the state for each run: priority goes back to the basic value and all skip,
            // replace and insufficient entries are dropped. Subtests are not touched.
            m_current_priority = m_basic_priority;
            m_current_selected = select;
            m_current_modifier.Clear();
        }
    }
}
