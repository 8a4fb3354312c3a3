/*
 * Wraps a single byte with a validity flag and moves it to and from a one-byte field. The readers
 * take the first element of a list and can consume it, and the writers append one element. In the
 * nullable-byte form, a null stands for an unknown value. FromObject also accepts a fixed set of
 * enum types and stores each one's value as the byte.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    public class cUChar : aBravilixDataType
    {
        /// <summary>
        /// Raw byte, which is 0 when valid is false.
        /// </summary>
        public byte m_value;

        public cUChar(Nullable<byte> _v)
        {
            valid = _v.HasValue;
            if (valid)
                m_value = _v.Value;
            else
                m_value = 0;
        }

        public static int GetMinLength()
        {
            return (1);
        }
        
        /// <summary>
        /// Returns null without touching the list when the list is null or empty.
        /// </summary>
        public static cUChar FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                byte _v = list[0];

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cUChar(_v));
            }
            return (null);
        }

        public static cUChar FromValidBytes(List<Nullable<byte>> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                for (int idx = 0;  idx < GetMinLength();  idx++)
                    if (!list[idx].HasValue)
                    {
                        // The unknown byte is still removed, so the following field starts at the
                        // head of the list.
                        if (remove_data) list.RemoveRange(0, GetMinLength());
                        return (new cUChar(null));
                    }

                byte _v = list[0].Value;

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cUChar(_v));
            }
            return (null);
        }
        
        public static cUChar FromObject(object o)
        {
            if (o != null)
            {
                // Types must match exactly: a boxed int 5 does not match byte and falls through to
                // the null at the end.
                if (o.GetType() == typeof(byte)) return (new cUChar((byte)o));
                // Copies only m_value; the new instance is built from a byte, so it is valid.
                if (o.GetType() == typeof(cUChar)) return (new cUChar(((cUChar)o).m_value));
                // Each enum value is taken through cEnum.GetValue and cast to byte. A further enum
                // type needs its own line here, or FromObject returns null for it.
                if (o.GetType() == typeof(cMacroModeEnums.eMacroMode)) return (new cUChar((byte)SupportLibrary.Enum.cEnum.GetValue((Enum)(cMacroModeEnums.eMacroMode)o)));
                if (o.GetType() == typeof(cInformationDataEnums.eInformationType)) return (new cUChar((byte)SupportLibrary.Enum.cEnum.GetValue((Enum)(cInformationDataEnums.eInformationType)o)));
                if (o.GetType() == typeof(cIOExtensionDataEnums.eMode)) return (new cUChar((byte)SupportLibrary.Enum.cEnum.GetValue((Enum)(cIOExtensionDataEnums.eMode)o)));
                if (o.GetType() == typeof(cIOExtensionDataEnums.eBaudrate)) return (new cUChar((byte)SupportLibrary.Enum.cEnum.GetValue((Enum)(cIOExtensionDataEnums.eBaudrate)o)));
                if (o.GetType() == typeof(cDeviceDataEnums.eExternalTriggerCouplingMode)) return (new cUChar((byte)SupportLibrary.Enum.cEnum.GetValue((Enum)(cDeviceDataEnums.eExternalTriggerCouplingMode)o)));
                if (o.GetType() == typeof(cDeviceDataEnums.eMainsStageSelect)) return (new cUChar((byte)SupportLibrary.Enum.cEnum.GetValue((Enum)(cDeviceDataEnums.eMainsStageSelect)o)));
                if (o.GetType() == typeof(cDeviceDataEnums.eSnubberSelect)) return (new cUChar((byte)SupportLibrary.Enum.cEnum.GetValue((Enum)(cDeviceDataEnums.eSnubberSelect)o)));
                if (o.GetType() == typeof(cDeviceDataEnums.eBPSStageSelect)) return (new cUChar((byte)SupportLibrary.Enum.cEnum.GetValue((Enum)(cDeviceDataEnums.eBPSStageSelect)o)));
                if (o.GetType() == typeof(cDeviceDataEnums.eTransmitterStageSelect)) return (new cUChar((byte)SupportLibrary.Enum.cEnum.GetValue((Enum)(cDeviceDataEnums.eTransmitterStageSelect)o)));
                if (o.GetType() == typeof(cDeviceDataEnums.eReferenceSinkStageSelect)) return (new cUChar((byte)SupportLibrary.Enum.cEnum.GetValue((Enum)(cDeviceDataEnums.eReferenceSinkStageSelect)o)));
            }
            else return (new cUChar(null));
            // Reached for an object of any type not listed above.
            return (null);
        }

        public override void ToBytes(List<byte> list)
        {
            // Writes the byte even when valid is false, so an invalid instance goes out as 0.
            if (list != null) 
                list.Add(Convert.ToByte(m_value));
        }

        public override void ToValidBytes(List<Nullable<byte>> list)
        {
            if (list != null)
            {
                if (valid)
                    list.Add(Convert.ToByte(m_value));
                else
                    for (int i = 0; i < GetMinLength(); i++) list.Add(null);
            }
        }

        public override byte GetChecksum()
        {
            try
            {
                byte sum = 0;
                // The checksum of a single byte is the byte itself: 0x7F gives 0x7F.
                sum += (byte)((m_value >> 0) & 0xFF);
                return (sum);
            }
            catch
            {
            }
            return (0);
        }

        public override int GetLength()
        {
            return (GetMinLength());
        }
    }
}
