using System;
using Numbers = SupportLibrary.Numbers.cNumbers;
using EnumHelper = SupportLibrary.Enum.cEnum;

namespace SequencesDLLInterface.Sequences
{
    /// <summary>
    /// Holds one message received from the KNX group monitor. Raw integers from the monitor are
    /// turned into enums here, and helpers decode the address and the payload.
    /// </summary>
    public class cKNXGroupMonitorData
    {
        /// <summary>
        /// Typ des Telegramms
        /// </summary>
        public enum eGroupDataCallbackType : int
        {
            UNKNOWN = -1,
            /// <summary>
            /// 'Indication Read'
            /// Lese-Befehl erhalten
            /// </summary>
            IND_READ,
            /// <summary>
            /// 'Indication Response'
            /// Antwort auf einen Lese-Befehl erhalten
            /// </summary>
            IND_RESPONSE,
            /// <summary>
            /// 'Indication Write'
            /// Schreib-Befehl erhalten
            /// </summary>
            IND_WRITE,
            /// <summary>
            /// 'Confirmation Read'
            /// Lese-Befehl gesendet
            /// </summary>
            CONF_READ,
            /// <summary>
            /// 'Confirmation Response'
            /// Antwort auf einen Lese-Befehl gesendet
            /// </summary>
            CONF_RESPONSE,
            /// <summary>
            /// 'Confirmation Write'
            /// Schreib-Befehl gesendet
            /// </summary>
            CONF_WRITE,
            /// <summary>
            /// Bestätigung des Telegrammempfangs oder Busfehler bei Transmit
            /// </summary>
            /// <remarks>
            /// Treten bei 'Multicast', also bei Senden des Telegramms an eine Gruppe, in der sich mehere Busteilnehmer befinden auf,
            /// ist die Aussagekraft bezüglich der Empfangebestätigung eines einzelnen Teilnhemers fraglich!
            /// Es kommt bei 'Multicast' nicht auf die Empfangbestätigung an, sondern eher auf einen Busfehler bei der Sendung.
            /// </remarks>
            STATUS
        }

        /// <summary>
        /// Art der Mitteilung
        /// </summary>
        public enum eMessageType : int
        {
            /// <summary>
            /// Fehler
            /// </summary>
            UNKNOWN = -1,
            /// <summary>
            /// Ohne Mitteilung
            /// </summary>
            UNDEFINED,
            /// <summary>
            /// 'Busy RESET' empfangen
            /// </summary>
            BCU_RESET_RECEIVED,
            /// <summary>
            /// 'Dummy' empfangen
            /// </summary>
            DUMMY_MESSAGE,
            /// <summary>
            /// Anwendungsschicht neu initialisieren
            /// </summary>
            REINIT_BCU,
            /// <summary>
            /// Status der Anwendung vom CDC
            /// </summary>
            LIFE_TIME_INFO,
            /// <summary>
            /// Queue eignetlich übergelaufen, deshalb negative Sequenzununterbrechung
            /// </summary>
            QUEUE_OVERFLOW
        }

        /// <summary>
        /// Typ des Telegramms
        /// </summary>
        public eGroupDataCallbackType m_callback_type;
        /// <summary>
        /// Gruppenadresse auf die das Telegrmm gesendet wurde.
        /// Die Informationsreichweite einer Adresse kann sich je nach Anwendung ändern.
        /// In einigen Anwendungen wird erst "level1/level2/level3" benötigt
        /// In anderen wird reicht die Adresse "level2/level3".
        /// </summary>
        public int m_group_address;
        /// <summary>
        /// Priorität des Telegramms (0x00 = Priority.Low, 0x80 = Priority.Normal, 0xC0 = 0x00 = Priority.System, 0xFF = Priority.Alarm),
        /// </summary>
        public int m_priority;
        /// <summary>
        /// Die Anzahl der Router weiterleitungen, die ein Telegramm haben darf, bevor es von einem Router verworfen wird.
        /// Werte von 0 - 7 sind gültig.
        /// </summary>
        public int m_routing_count;
        /// <summary>
        /// Flag, ob im Senden ein Fehler aufgetreten ist.
        /// (True = Busfehler, False = Keinerlei Bestätigung)
        /// </summary>
        public bool m_error;
        /// <summary>
        /// Nutzdaten des Telegramms
        /// </summary>
        public Object m_data;
        /// <summary>
        /// Art der Übermittlung
        /// </summary>
        public eMessageType m_msg_type;
        /// <summary>
        /// Zusatzmitteilung
        /// </summary>
        public int m_msg;

        public cKNXGroupMonitorData(int callback_type, int group_address, bool error, int priority, int routing_count, object data, int msg_type, int msg)
        {
            // UNKNOWN is passed to the enum helper as the fallback for callback_type.
            m_callback_type = EnumHelper.GetEnum(callback_type, eGroupDataCallbackType.UNKNOWN);
            m_group_address = group_address;
            m_error = error;
            m_priority = priority;
            m_routing_count = routing_count;
            m_data = data;
            // UNKNOWN is also the fallback passed for msg_type.
            m_msg_type = EnumHelper.GetEnum(msg_type, eMessageType.UNKNOWN);
            m_msg = msg;
        }

        /// <summary>
        /// Ermittelt die Gruppenadresse des Nachrichtenobjekts
        /// </summary>
        /// <returns>Gruppenadresse des Nachrichtenobjekts</returns>
        public byte[] GetGroupAddress()
        {
            // STATUS and UNKNOWN messages carry no usable group address, so null is returned for
            // them.
            if (m_callback_type != eGroupDataCallbackType.STATUS && m_callback_type != eGroupDataCallbackType.UNKNOWN)
            {
                byte[] Result = new byte[3];
                // Splits the address into three levels: bits 11 to 14, bits 8 to 10 and bits 0 to
                // 7. For example, 0x0A05 gives 1/2/5. Bit 15 is dropped by the 0x0f mask.
                Result[0] = (byte)((m_group_address >> 11) & 0x0f);
                Result[1] = (byte)((m_group_address >> 8) & 0x07);
                Result[2] = (byte)(m_group_address & 0xff);
                return Result;
            }
            return null;
        }

        /// <summary>
        /// Prüft, ob das Nachrichtenobjekt die übergebene Gruppenadresse bekommen hat
        /// </summary>
        /// <param name="group_address">zu prüfende Gruppenadresse</param>
        /// <returns>True = Nachrichtenobjekt hat die übergebene Gruppenadresse, False = Nachrichtenobjekt hat nicht die übergebene Gruppenadresse</returns>
        public bool IsSameGroupAddress(int group_address)
        {
            // STATUS and UNKNOWN messages never match an address, even when the stored number is
            // equal.
            if (m_callback_type != eGroupDataCallbackType.STATUS && m_callback_type != eGroupDataCallbackType.UNKNOWN)
            {
                if (m_group_address == group_address)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Prüft, ob das Nachrichtenobjekt die übergebene Gruppenadresse bekommen hat
        /// </summary>
        /// <param name="group_address">zu prüfende Gruppenadresse</param>
        /// <returns>True = Nachrichtenobjekt hat die übergebene Gruppenadresse, False = Nachrichtenobjekt hat nicht die übergebene Gruppenadresse</returns>
        public bool IsSameGroupAddress(byte[] group_address)
        {
            // This is null for STATUS or UNKNOWN messages. The catch below turns that case, a null
            // argument or an array shorter than three bytes into false.
            byte[] nachrichtenadresse = GetGroupAddress();
            try
            {
                // Only the first three bytes are compared; any extra bytes in group_address are
                // ignored.
                return ((nachrichtenadresse[0] == group_address[0]) &&
                        (nachrichtenadresse[1] == group_address[1]) &&
                        (nachrichtenadresse[2] == group_address[2]));
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Vergleicht die empfangenen Nachrichtenobjektdaten ohne Fehler mit einem Objekt
        /// </summary>
        /// <param name="value">zu prüfendes Vergleichsobjekt</param>
        /// <param name="reverse_array">Flag, ob bei einem Objektvergleich, welcher aus Arrays besteht, die Arrays rücwärts mitglechen werden sollen</param>
        /// <returns>True = Nachrichtenobjektdaten ohne Fehler sind mit dem übergenenen Objekt gleich, False = alle anderen Fälle</returns>
        public bool Compare(object value, bool reverse_array)
        {
            // A message flagged with an error never compares as equal, whatever its data holds.
            return (!m_error) && Numbers.CompareObject(m_data, value, reverse_array);
        }

        /// <summary>
        /// Gibt die Nachrichtenobjekdaten zurück
        /// </summary>
        /// <typeparam name="T">auszulesender Datentyp</typeparam>
        /// <returns>Nachrichtenobjekdaten vom genenndeten Datentyp</returns>
        public T GetData<T>()
        {
            // An error flag or null data always yields default(T), which cannot be told apart from
            // a real value of 0 or null.
            if ((!m_error) && (m_data != null))
            {
                // An exact type match is returned unchanged. Derived types and conversions fall
                // through to the byte-array handling or to default.
                if (m_data.GetType() == typeof(T))
                {
                    return (T)m_data;
                }
                else if (m_data.GetType() == typeof(byte[]))
                {
                    // Byte arrays are read as little-endian, and the length must match the size of
                    // T exactly. For example, {0x34, 0x12} read as UInt16 gives 0x1234; a
                    // three-byte array read as UInt32 gives 0.
                    byte[] Result = (byte[])m_data;
                    if ((typeof(T) == typeof(byte)) && (Result.Length == 1))
                    {
                        byte ResultByte = Result[0];
                        return (T)(object)ResultByte;
                    }
                    else if ((typeof(T) == typeof(UInt16)) && (Result.Length == 2))
                    {
                        UInt16 ResultUInt16 = (UInt16)(Result[0] | (Result[1] << 8));
                        return (T)(object)ResultUInt16;
                    }
                    else if ((typeof(T) == typeof(UInt32)) && (Result.Length == 4))
                    {
                        UInt32 ResultUInt32 = Result[0] | ((UInt32)Result[1] << 8) | ((UInt32)Result[2] << 16) | ((UInt32)Result[3] << 24);
                        return (T)(object)ResultUInt32;
                    }
                    else if ((typeof(T) == typeof(Int32)) && (Result.Length == 4))
                    {
                        // If the top byte is 0x80 or more, the Int32 result is negative.
                        Int32 ResultInt32 = Result[0] | (Result[1] << 8) | (Result[2] << 16) | (Result[3] << 24);
                        return (T)(object)ResultInt32;
                    }
                    else if ((typeof(T) == typeof(UInt64)) && (Result.Length == 8))
                    {
                        UInt64 ResultUInt64 = Result[0] | ((UInt64)Result[1] << 8) | ((UInt64)Result[2] << 16) | ((UInt64)Result[3] << 24) | ((UInt64)Result[4] << 32) | ((UInt64)Result[5] << 40) | ((UInt64)Result[6] << 48) | ((UInt64)Result[7] << 56);
                        return (T)(object)ResultUInt64;
                    }
                    else if ((typeof(T) == typeof(Int64)) && (Result.Length == 8))
                    {
                        Int64 ResultInt64 = Result[0] | ((Int64)Result[1] << 8) | ((Int64)Result[2] << 16) | ((Int64)Result[3] << 24) | ((Int64)Result[4] << 32) | ((Int64)Result[5] << 40) | ((Int64)Result[6] << 48) | ((Int64)Result[7] << 56);
                        return (T)(object)ResultInt64;
                    }
                }
            }
            // This is also reached when T is none of the supported types or the array length does
            // not fit T.
            return default(T);
        }
    }
}
