/*
 * Holds a two-part address, one part for the target device and one for the feature or instance
 * inside it, as four nullable fields. It turns that address into readable text, into a packed
 * two-byte value, or into a list of labelled sData entries. GetDataAddressInformation writes the
 * entries, and GetAddressInformationFromElement reads the same labels back from a command time
 * element, so the label strings must match exactly in both methods. ReplaceIfNeeded fills missing
 * parts from another instance, so a partly read address can be completed before GetAddressData
 * encodes it. Formatting and encoding both check each type's value range, and give an "invalid"
 * string or null when either half cannot be resolved.
 */
using JalreRio.TimeElement;
using System.Collections.Generic;
using JalreRio.Tag;

namespace JalreRio.DALI.Constants2
{
    /// <summary>
    /// Struktura zawierająca informację o adresie jednostki sterującej do której kierowane jest polecenie oraz modułu sterowanego wewnątrz tej jednostki.
    /// </summary>
    public class cAddressInformation5
    {
        /// <summary>
        /// Informacja o typie adresu urządzenia.
        /// </summary>
        public eDeviceAddressType? m_device_address_type;
        /// <summary>
        /// Informacja o wartości adresu urządzenia.
        /// </summary>
        public int? m_device_address_value;
        /// <summary>
        /// Informacja o typie adresu instrukcji.
        /// </summary>
        public eFeatureAddressType? m_feature_address_type;
        /// <summary>
        /// Informacja o wartości adresu instrukcji.
        /// </summary>
        public int? m_feature_address_value;

        /// <summary>
        /// Konstruktor obiektu.
        /// </summary>
        internal cAddressInformation5()
        {
        }

        /// <summary>
        /// Konstruktor obiektu.
        /// </summary>
        /// <param name="device_address_type">Typ adresu urządzenia.</param>
        /// <param name="device_address_value">Wartość adresu urządzenia.</param>
        /// <param name="feature_address_type">Typ adresu instrukcji.</param>
        /// <param name="feature_address_value">Wartość adresu instrukcji.</param>
        public cAddressInformation5(eDeviceAddressType? device_address_type, int? device_address_value, eFeatureAddressType? feature_address_type, int? feature_address_value)
        {
            // Values are stored without any check. Null and range checks happen only when the
            // address is formatted or encoded, so a group number of 40 passed here only shows up
            // later, as "Invalid address" or as a null from GetAddressData. The internal
            // parameterless constructor leaves all four fields null, which ReplaceIfNeeded treats
            // as not yet known.
            m_device_address_type = device_address_type;
            m_device_address_value = device_address_value;
            m_feature_address_type = feature_address_type;
            m_feature_address_value = feature_address_value;
        }

        /// <summary>
        /// Konstruktor obiektu.
        /// </summary>
        /// <param name="ai">Obiekt na podstawie którego zostanie utworzony drugi obiekt.</param>
        public cAddressInformation5(cAddressInformation5 ai)
        {
            // A null source gives a complete default: a broadcast device with the feature on
            // device level. Both values are null because neither type uses one. GetAddressData
            // encodes this default as (0xFF << 8) | 0xFC = 0xFFFC.
            if (ai == null)
            {
                m_device_address_type = eDeviceAddressType.BROADCAST;
                m_device_address_value = null;
                m_feature_address_type = eFeatureAddressType.FEATURE_DEVICE_LEVEL;
                m_feature_address_value = null;
            }
            else
            {
                // The four fields are nullable value types, so after copying, the new object
                // shares no state with ai.
                m_device_address_type = ai.m_device_address_type;
                m_device_address_value = ai.m_device_address_value;
                m_feature_address_type = ai.m_feature_address_type;
                m_feature_address_value = ai.m_feature_address_value;
            }
        }

        /// <summary>
        /// Funkcja zwracająca dane obiektu w postaci łańcucha znaków.
        /// </summary>
        /// <returns>Łańcuch znaków opisujący zawartość obiektu.</returns>
        public override string ToString()
        {
            // Both halves start at this sentinel string, and every failure path leaves or resets
            // the result to it. If either type is null, the method returns the sentinel, even when
            // the other half alone would have been valid.
            string device = "Invalid address";
            if (this.m_device_address_type.HasValue && this.m_feature_address_type.HasValue)
            {
                // A device type not listed in these cases leaves the sentinel, which makes the
                // whole result invalid at the final check.
                switch (this.m_device_address_type)
                {
                    case eDeviceAddressType.VALUE:
                        // The value is cast to byte before hex formatting, so only the low eight
                        // bits are printed. In an unchecked context 0x1A5 prints as "0xA5".
                        if (this.m_device_address_value.HasValue)
                            device = "address byte = 0x" + ((byte)this.m_device_address_value.Value).ToString("X2");
                        break;
                    case eDeviceAddressType.BROADCAST:
                        device = "broadcast";
                        break;
                    case eDeviceAddressType.BROADCAST_UNADDRESSED:
                        device = "broadcast unaddressed";
                        break;
                    case eDeviceAddressType.GROUP_ADDRESS:
                        // Group numbers are accepted only in 0..31. A missing value or 32 leaves
                        // the sentinel.
                        if (m_device_address_value.HasValue)
                            if (m_device_address_value >= 0 && m_device_address_value < 32)
                                device = "group address (" + this.m_device_address_value.Value + ")";
                        break;
                    case eDeviceAddressType.SHORT_ADDRESS:
                        // Short addresses allow a wider range, 0..63, unlike group numbers and
                        // feature values, which stop at 31.
                        if (this.m_device_address_value.HasValue)
                            if (this.m_device_address_value >= 0 && this.m_device_address_value < 64)
                                device = "short address (" + this.m_device_address_value.Value + ")";
                        break;
                }

                // The feature half is worked out even when the device half has already failed.
                // That result is then thrown away by the combined check below.
                string instance = "Invalid address";
                switch (this.m_feature_address_type)
                {
                    case eFeatureAddressType.VALUE:
                        // As on the device side, only the low byte of the stored value is shown in
                        // hex.
                        if (this.m_feature_address_value.HasValue)
                            instance = "instance byte = 0x" + ((byte)this.m_feature_address_value.Value).ToString("X2");
                        break;
                    // Device-level and instance-broadcast-level features need no value, and any
                    // stored value is ignored here.
                    case eFeatureAddressType.FEATURE_DEVICE_LEVEL:
                        instance = "feature on device level";
                        break;
                    case eFeatureAddressType.FEATURE_INSTANCE_BROADCAST_LEVEL:
                        instance = "feature on instance broadcast level";
                        break;
                    case eFeatureAddressType.FEATURE_INSTANCE_NUMBER_LEVEL:
                        // The number, group and type levels share the same 0..31 range check.
                        if (this.m_feature_address_value.HasValue)
                            if (this.m_feature_address_value >= 0 && this.m_feature_address_value < 32)
                                instance = "feature on instance number level (" + this.m_feature_address_value.Value + ")";
                        break;
                    case eFeatureAddressType.FEATURE_INSTANCE_GROUP_LEVEL:
                        if (this.m_feature_address_value.HasValue)
                            if (this.m_feature_address_value >= 0 && this.m_feature_address_value < 32)
                                instance = "feature on instance group level (" + this.m_feature_address_value.Value + ")";
                        break;
                    case eFeatureAddressType.FEATURE_INSTANCE_TYPE_LEVEL:
                        if (this.m_feature_address_value.HasValue)
                            if (this.m_feature_address_value >= 0 && this.m_feature_address_value < 32)
                                instance = "feature on instance type level (" + this.m_feature_address_value.Value + ")";
                        break;
                }

                // Both halves must have left their sentinel. For example, a short address of 5
                // with a device-level feature gives "short address (5) / feature on device level".
                // A short address of 5 with an instance number of 40 gives "Invalid address", even
                // though the device half was valid.
                if (device != "Invalid address" && instance != "Invalid address")
                {
                    device = device + " / " + instance;
                }
                else
                {
                    device = "Invalid address";
                }
            }

            return device;
        }

        /// <summary>
        /// Funkcja zwracająca skrócone dane obiektu w postaci łańcucha znaków.
        /// </summary>
        /// <returns>Łańcuch znaków opisujący zawartość obiektu.</returns>
        public string ToStringShort()
        {
            // Same checks and ranges as ToString, but with abbreviations and a lowercase "invalid"
            // sentinel. A short address of 5 with a device-level feature gives "SA (5) / FD".
            string device = "invalid";
            if (this.m_device_address_type.HasValue && this.m_feature_address_type.HasValue)
            {
                switch (this.m_device_address_type)
                {
                    case eDeviceAddressType.VALUE:
                        if (this.m_device_address_value.HasValue)
                            device = "A byte = 0x" + ((byte)this.m_device_address_value.Value).ToString("X2");
                        break;
                    case eDeviceAddressType.BROADCAST:
                        device = "B";
                        break;
                    case eDeviceAddressType.BROADCAST_UNADDRESSED:
                        device = "BU";
                        break;
                    case eDeviceAddressType.GROUP_ADDRESS:
                        if (m_device_address_value.HasValue)
                            if (m_device_address_value >= 0 && m_device_address_value < 32)
                                device = "GA (" + this.m_device_address_value.Value + ")";
                        break;
                    case eDeviceAddressType.SHORT_ADDRESS:
                        if (this.m_device_address_value.HasValue)
                            if (this.m_device_address_value >= 0 && this.m_device_address_value < 64)
                                device = "SA (" + this.m_device_address_value.Value + ")";
                        break;
                }

                // The feature sentinel must be the exact string compared at the final check. If
                // one of the three "invalid" literals is changed, the others must change with it.
                string instance = "invalid";
                switch (this.m_feature_address_type)
                {
                    case eFeatureAddressType.VALUE:
                        if (this.m_feature_address_value.HasValue)
                            instance = "I byte = 0x" + ((byte)this.m_feature_address_value.Value).ToString("X2");
                        break;
                    case eFeatureAddressType.FEATURE_DEVICE_LEVEL:
                        instance = "FD";
                        break;
                    case eFeatureAddressType.FEATURE_INSTANCE_BROADCAST_LEVEL:
                        instance = "FB";
                        break;
                    case eFeatureAddressType.FEATURE_INSTANCE_NUMBER_LEVEL:
                        if (this.m_feature_address_value.HasValue)
                            if (this.m_feature_address_value >= 0 && this.m_feature_address_value < 32)
                                instance = "FIN (" + this.m_feature_address_value.Value + ")";
                        break;
                    case eFeatureAddressType.FEATURE_INSTANCE_GROUP_LEVEL:
                        if (this.m_feature_address_value.HasValue)
                            if (this.m_feature_address_value >= 0 && this.m_feature_address_value < 32)
                                instance = "FIG (" + this.m_feature_address_value.Value + ")";
                        break;
                    case eFeatureAddressType.FEATURE_INSTANCE_TYPE_LEVEL:
                        if (this.m_feature_address_value.HasValue)
                            if (this.m_feature_address_value >= 0 && this.m_feature_address_value < 32)
                                instance = "FIT (" + this.m_feature_address_value.Value + ")";
                        break;
                }

                // The comparison is case sensitive against the lowercase sentinel set above. Any
                // abbreviation that happened to equal "invalid" would be taken as a failure.
                if (device != "invalid" && instance != "invalid")
                {
                    device = device + " / " + instance;
                }
                else
                {
                    device = "invalid";
                }
            }

            return device;
        }

        /// <summary>
        /// Funkcja sumująca informację o urządzeniu do której kierowana jest wiadomość oraz o instrukcji
        /// w 2 bajtach danych reprezentujących adres urządzenia i adres instrukcji.
        /// </summary>
        /// <param name="ai">Obiekt zawierający informację o adresacji.</param>
        /// <returns>2 bajty danych opisujące adres urządzenia i adres instrukcji.</returns>
        internal static ushort? GetAddressData(cAddressInformation5 ai)
        {
            // dev is a nullable ushort, but each branch stores only a single byte in it. Null
            // means the device half could not be resolved. A null ai leaves both halves null, so
            // the method returns null.
            ushort? dev = null;
            if (ai != null && ai.m_device_address_type.HasValue)
            {
                switch (ai.m_device_address_type)
                {
                    case eDeviceAddressType.VALUE:
                        if (ai.m_device_address_value.HasValue)
                            dev = (byte)(ai.m_device_address_value.Value & 0xff);
                        break;
                    case eDeviceAddressType.BROADCAST:
                        dev = GetBroadcast();
                        break;
                    case eDeviceAddressType.BROADCAST_UNADDRESSED:
                        dev = GetBroadcastUnaddressed();
                        break;
                    case eDeviceAddressType.GROUP_ADDRESS:
                        // The range is checked here before the call. Without it, GetGroupAddress's
                        // own mask would silently wrap group 33 to group 1.
                        if (ai.m_device_address_value.HasValue && ai.m_device_address_value >= 0 && ai.m_device_address_value < 32)
                            dev = GetGroupAddress(ai.m_device_address_value.Value);
                        break;
                    case eDeviceAddressType.SHORT_ADDRESS:
                        // The same guard applies for 0..63. For example, a short address of 5
                        // encodes to 0x0B.
                        if (ai.m_device_address_value.HasValue && ai.m_device_address_value >= 0 && ai.m_device_address_value < 64)
                            dev = GetShortAddress(ai.m_device_address_value.Value);
                        break;
                }
            }

            // The feature half is resolved on its own. A failure in one half does not stop the
            // other, but the final check needs both.
            ushort? instance = null;
            if (ai != null && ai.m_feature_address_type.HasValue)
            {
                switch (ai.m_feature_address_type)
                {
                    case eFeatureAddressType.VALUE:
                        if (ai.m_feature_address_value.HasValue)
                            instance = (byte)(ai.m_feature_address_value.Value & 0xff);
                        break;
                    case eFeatureAddressType.FEATURE_DEVICE_LEVEL:
                        instance = GetFeatureOnDeviceLevel();
                        break;
                    case eFeatureAddressType.FEATURE_INSTANCE_BROADCAST_LEVEL:
                        instance = GetFeatureOnInstanceBroadcastLevel();
                        break;
                    case eFeatureAddressType.FEATURE_INSTANCE_NUMBER_LEVEL:
                        // Each instance level is range-checked here for the same reason as the
                        // device cases. The helper functions would otherwise mask 40 down to 8
                        // without any error.
                        if (ai.m_feature_address_value.HasValue && ai.m_feature_address_value >= 0 && ai.m_feature_address_value < 32)
                            instance = GetFeatureOnInstanceNumberLevel(ai.m_feature_address_value.Value);
                        break;
                    case eFeatureAddressType.FEATURE_INSTANCE_GROUP_LEVEL:
                        if (ai.m_feature_address_value.HasValue && ai.m_feature_address_value >= 0 && ai.m_feature_address_value < 32)
                            instance = GetFeatureOnInstanceGroupLevel(ai.m_feature_address_value.Value);
                        break;
                    case eFeatureAddressType.FEATURE_INSTANCE_TYPE_LEVEL:
                        if (ai.m_feature_address_value.HasValue && ai.m_feature_address_value >= 0 && ai.m_feature_address_value < 32)
                            instance = GetFeatureOnInstanceTypeLevel(ai.m_feature_address_value.Value);
                        break;
                }
            }

            // The device byte goes into the high byte and the feature byte into the low byte.
            // Short address 5 (0x0B) with instance number 7 (0x27) gives 0x0B27. If either half is
            // null, the result is null rather than a partial value.
            if (dev.HasValue && instance.HasValue)
                return (ushort)((dev.Value << 8) | instance.Value);
            return null;
        }

        /// <summary>
        /// Funkcja uzupełniająca informację o adresacji na podstawie drugiego parametru.
        /// </summary>
        /// <param name="ai">Drugi obiekt zawierający informację o adresacji.</param>
        internal void ReplaceIfNeeded(cAddressInformation5 ai)
        {
            // When this object has no device type, both type and value are taken from ai, even if
            // ai's value is null. A device type already set is never replaced.
            if (ai != null)
            {
                if (!this.m_device_address_type.HasValue)
                {
                    if (ai.m_device_address_type.HasValue)
                    {
                        this.m_device_address_type = ai.m_device_address_type;
                        this.m_device_address_value = ai.m_device_address_value;
                    }
                }
                else
                {
                    // Only the device types that carry a number can borrow a missing value. The
                    // value is taken only when ai has the same type, so a group number is never
                    // copied into a short address. Broadcast types never receive a value.
                    if (
                        (this.m_device_address_type == eDeviceAddressType.GROUP_ADDRESS)
                        || (this.m_device_address_type == eDeviceAddressType.SHORT_ADDRESS)
                        || (this.m_device_address_type == eDeviceAddressType.VALUE))
                    {
                        if (!this.m_device_address_value.HasValue)
                            if (ai.m_device_address_type == this.m_device_address_type)
                                this.m_device_address_value = ai.m_device_address_value;
                    }
                }
            }

            // The feature half is filled independently of the device half, with the same null
            // guard on ai. A null ai leaves the object unchanged.
            if (ai != null)
            {
                if (!this.m_feature_address_type.HasValue)
                {
                    if (ai.m_feature_address_type.HasValue)
                    {
                        this.m_feature_address_type = ai.m_feature_address_type;
                        this.m_feature_address_value = ai.m_feature_address_value;
                    }
                }
                else
                {
                    // The device-level and instance-broadcast-level features are left out because
                    // they carry no value to fill.
                    if (
                        (this.m_feature_address_type == eFeatureAddressType.FEATURE_INSTANCE_GROUP_LEVEL)
                        || (this.m_feature_address_type == eFeatureAddressType.FEATURE_INSTANCE_NUMBER_LEVEL)
                        || (this.m_feature_address_type == eFeatureAddressType.FEATURE_INSTANCE_TYPE_LEVEL)
                        || (this.m_feature_address_type == eFeatureAddressType.VALUE))
                    {
                        // A missing feature value is borrowed only from an ai with the identical
                        // feature type, the same rule as on the device side.
                        if (!this.m_feature_address_value.HasValue)
                            if (ai.m_feature_address_type == this.m_feature_address_type)
                                this.m_feature_address_value = ai.m_feature_address_value;
                    }
                }
            }
        }

        /// <summary>
        /// Funkcja zwracająca bajt danych o wartości rozsyłającej wiadomość.
        /// </summary>
        /// <returns>Bajt danych</returns>
        public static byte GetBroadcast() { return 0xff; }
        /// <summary>
        /// Funkcja zwracająca bajt danych o wartości rozsyłającej wiadomość do nieadresowanych urządzeń.
        /// </summary>
        /// <returns>Bajt danych</returns>
        public static byte GetBroadcastUnaddressed() { return 0xfd; }
        /// <summary>
        /// Funkcja zwracająca bajt danych o wartości opisującej żądaną grupę urządzeń.
        /// </summary>
        /// <param name="group">Numer żądanej grupy urządzeń. Zakres: 0-31</param>
        /// <returns>Bajt danych</returns>
        public static byte GetGroupAddress(int group)
        {
            // The group number is masked to five bits, shifted left by one, and bits 7 and 0 are
            // set. Group 3 gives 0x87 and group 31 gives 0xBF. Out-of-range input wraps, so 32
            // gives 0x81.
            group = ((group & 0x1f) << 1) | 0x81;
            return (byte)group;
        }
        /// <summary>
        /// Funkcja zwracająca bajt danych o wartości opisującej adres wybranego urządzenia.
        /// </summary>
        /// <param name="short_address">Numer żądanego urządzenia. Zakres: 0-63</param>
        /// <returns>Bajt danych</returns>
        public static byte GetShortAddress(int short_address)
        {
            // The address is masked to six bits, shifted, and bit 0 is set with bit 7 clear.
            // Address 5 gives 0x0B and address 63 gives 0x7F. This keeps short-address bytes
            // (0x01..0x7F) apart from group bytes (0x81..0xBF) and from the 0xFF and 0xFD
            // constants.
            short_address = ((short_address & 0x3f) << 1) | 0x01;
            return (byte)short_address;
        }
        /// <summary>
        /// Funkcja zwracająca bajt danych o wartości kierującej instrukcję na poziom urządzenia.
        /// </summary>
        public static byte GetFeatureOnDeviceLevel() { return 0xfc; }
        /// <summary>
        /// Funkcja zwracająca bajt danych o wartości rozsyłającej instrukcje na wszystkie kanały.
        /// </summary>
        public static byte GetFeatureOnInstanceBroadcastLevel() { return 0xfd; }
        /// <summary>
        /// Funkcja zwracająca bajt danych o wartości opisującej instrukcję.
        /// </summary>
        public static byte GetFeatureOnInstanceNumberLevel(int number)
        {
            // The value is masked to five bits and 0x20 is added, giving 0x20..0x3F. Number 7
            // gives 0x27.
            number = (number & 0x1f) | 0x20;
            return (byte)number;
        }
        /// <summary>
        /// Funkcja zwracająca bajt danych o wartości opisującej instrukcję.
        /// </summary>
        public static byte GetFeatureOnInstanceGroupLevel(int group)
        {
            // The value is masked to five bits and 0xA0 is added, giving 0xA0..0xBF. Group 7 gives
            // 0xA7.
            group = (group & 0x1f) | 0xa0;
            return (byte)group;
        }
        /// <summary>
        /// Funkcja zwracająca bajt danych o wartości opisującej instrukcję.
        /// </summary>
        public static byte GetFeatureOnInstanceTypeLevel(int type)
        {
            // The value is masked to five bits and 0x60 is added, giving 0x60..0x7F. Type 7 gives
            // 0x67. 0xFD is returned both here for the instance broadcast level and by
            // GetBroadcastUnaddressed, but the two constants sit in different bytes of the packed
            // value.
            type = (type & 0x1f) | 0x60;
            return (byte)type;
        }

        /// <summary>
        /// Funkcja zwracająca dane obiektu w postaci compound danych.
        /// </summary>
        /// <param name="address_info">Obiekt przechowujący informację o adresie.</param>
        /// <returns>Compound danych.</returns>
        public static List<sData> GetDataAddressInformation(cAddressInformation5 address_info)
        {
            // A null input gives null. Otherwise only the fields that have a value are added, so
            // an object with all four fields null gives an empty list rather than null.
            if (address_info != null)
            {
                List<sData> list = new List<sData>();

                if (address_info.m_device_address_type.HasValue)
                    list.Add(new sData("Command address info device address type", address_info.m_device_address_type));
                if (address_info.m_device_address_value.HasValue)
                    list.Add(new sData("Command address info device address value", address_info.m_device_address_value));
                if (address_info.m_feature_address_type.HasValue)
                    list.Add(new sData("Command address info instance address type", address_info.m_feature_address_type));
                if (address_info.m_feature_address_value.HasValue)
                    list.Add(new sData("Command address info instance address value", address_info.m_feature_address_value));

                return list;
            }
            return null;
        }
        /// <summary>
        /// Funkcja próbująca odczytać dane adresowe z elementu czasowego.
        /// </summary>
        /// <param name="element">Element czasowy.</param>
        /// <returns>Obiekt adresowy jeżeli na wejściu znalazł się taki element.</returns>
        public static cAddressInformation5 GetAddressInformationFromElement(cTimeElement element)
        {
            // Only elements whose tag, cast to eMacroTag, equals MACRO_COMMAND are read. Any other
            // element gives null.
            if ((JalreRio.Tag.Defines.eMacroTag)element.GetTag() == JalreRio.Tag.Defines.eMacroTag.MACRO_COMMAND)
            {
                // These locals are passed by ref, so they must be initialised first. Each one is
                // stored into the result only when its matching found flag is true.
                eDeviceAddressType edev = eDeviceAddressType.BROADCAST;
                int idev = 0;
                eFeatureAddressType efe = eFeatureAddressType.FEATURE_DEVICE_LEVEL;
                int ife = 0;
                bool d_edev = element.GetData<eDeviceAddressType>("Command address info device address type", ref edev);
                bool d_idev = element.GetData<int>("Command address info device address value", ref idev);
                bool d_efe = element.GetData<eFeatureAddressType>("Command address info instance address type", ref efe);
                bool d_ife = element.GetData<int>("Command address info instance address value", ref ife);
                // If none of the four labels is present, the method returns null instead of an
                // empty object, so callers can tell "no address" apart from a partial one.
                if (d_edev || d_idev || d_efe || d_ife)
                {
                    // The internal constructor leaves every field null, so labels missing from the
                    // element stay null. ReplaceIfNeeded can later fill them, and ToString and
                    // GetAddressData treat them as unresolved.
                    cAddressInformation5 ai = new cAddressInformation5();

                    if (d_edev)
                        ai.m_device_address_type = edev;
                    if (d_idev)
                        ai.m_device_address_value = idev;
                    if (d_efe)
                        ai.m_feature_address_type = efe;
                    if (d_ife)
                        ai.m_feature_address_value = ife;

                    return ai;
                }
            }
            return null;
        }
    }
}
