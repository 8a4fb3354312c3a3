/*
 * Wraps a boolean with a validity flag and moves it to and from a one-byte field. FromBytes and
 * FromValidBytes read the field from the front of a byte list and can consume it. ToBytes and
 * ToValidBytes append the field to a list. In the nullable-byte form, an unknown value is written
 * and read as a null byte. FromObject builds an instance from a Boolean, from another cBool or
 * from null.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    public class cBool : aBravilixDataType
    {
        public bool m_value;

        /// <summary>
        /// A null argument clears the inherited valid flag and stores false, so ToBytes of an
        /// invalid instance still emits 0.
        /// </summary>
        public cBool(Nullable<bool> _v)
        {
            valid = _v.HasValue;
            if (valid)
                m_value = _v.Value;
            else
                m_value = false;
        }

        public static int GetMinLength()
        {
            return (1);
        }
        
        public static cBool FromBytes(List<byte> list, bool remove_data)
        {
            // A null list, or one with no elements, returns null and leaves the list untouched.
            if (list != null  &&  list.Count >= GetMinLength())
            {
                // Any non-zero byte decodes as true, so 0x02 reads back as true and is written out
                // again as 0x01.
                bool _v = list[0] != 0;

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cBool(_v));
            }
            return (null);
        }

        public static cBool FromValidBytes(List<Nullable<byte>> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                for (int idx = 0;  idx < GetMinLength();  idx++)
                    if (!list[idx].HasValue)
                    {
                        // The byte is consumed even when it is unknown, so a caller reading
                        // several fields in sequence stays positioned at the next one.
                        if (remove_data) list.RemoveRange(0, GetMinLength());
                        return (new cBool(null));
                    }

                bool _v = (list[0].Value != 0);

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cBool(_v));
            }
            return (null);
        }
        
        public static cBool FromObject(object o)
        {
            if (o != null)
            {
                if (o.GetType() == typeof(Boolean)) return (new cBool((Boolean)o));
                // Copies the source's validity as well as its value.
                if (o.GetType() == typeof(cBool)) return (new cBool(((cBool)o).valid ? ((cBool)o).m_value : (Nullable<bool>)null));
            }
            else return (new cBool(null));
            // Any other type, including a boxed integer, yields null rather than an instance.
            return (null);
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                if (m_value)
                    list.Add(Convert.ToByte(1));
                else
                    list.Add(Convert.ToByte(0));
            }
        }

        public override void ToValidBytes(List<Nullable<byte>> list)
        {
            if (list != null)
            {
                if (valid)
                {
                    if (m_value)
                        list.Add(Convert.ToByte(1));
                    else
                        list.Add(Convert.ToByte(0));
                }
                else
                    for (int i = 0; i < GetMinLength(); i++) list.Add(null);
            }
        }

        public override byte GetChecksum()
        {
            try
            {
                byte check = 0;
                // The checksum equals the encoded byte: 1 for true and 0 for false.
                if (m_value) check++;
                return (check);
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
