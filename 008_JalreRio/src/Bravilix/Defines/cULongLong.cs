/*
 * Holds a 64-bit unsigned value with a validity flag and converts it to and from eight bytes,
 * least significant byte first. Plain byte lists carry only the value, while nullable byte lists
 * also carry validity, with eight nulls marking an invalid value. The checksum adds the eight
 * bytes modulo 256.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
	public class cULongLong : aBravilixDataType
	{
		#region Constructor
		public cULongLong(ulong? _v)
		{
			// A null argument leaves m_value at zero and marks the instance invalid.
			valid = _v.HasValue;

			if (valid) m_value = _v.Value;
		}

		#endregion

		#region from
		public static int GetMinLength()
		{
			return 8;
		}

		public static cULongLong FromBytes(List<byte> list, bool remove_data)
		{
			if ((list != null) && (list.Count >= cULongLong.GetMinLength()))
			{
				// Little-endian order, so list[0] is the lowest byte: 01 00 00 00 00 00 00 00
				// gives 1.
				ulong value = ((ulong)(list[7]) << 56) |
				              ((ulong)(list[6]) << 48) |
				              ((ulong)(list[5]) << 40) |
				              ((ulong)(list[4]) << 32) |
				              ((ulong)(list[3]) << 24) |
				              ((ulong)(list[2]) << 16) |
				              ((ulong)(list[1]) << 8) |
				              (list[0]);

				// Consuming exactly eight bytes lets the next field parse from index 0.
				if (remove_data) list.RemoveRange(0, cULongLong.GetMinLength());

				return new cULongLong(value);
			}

			// A null list or fewer than eight bytes gives null and leaves the list unchanged.
			return null;
		}

		public static cULongLong FromValidBytes(List<byte?> list, bool remove_data)
		{
			if ((list != null) && (list.Count >= GetMinLength()))
			{
				for (int i = 0; i < cULongLong.GetMinLength(); i++)
				{
					// Any null among the first eight entries gives an invalid instance, and those
					// entries are still consumed when remove_data is set, so later fields stay
					// aligned.
					if (!list[i].HasValue)
					{
						if (remove_data) list.RemoveRange(0, cULongLong.GetMinLength());

						return new cULongLong(null);
					}
				}

				ulong value = ((ulong)(list[7].Value) << 56) |
				              ((ulong)(list[6].Value) << 48) |
				              ((ulong)(list[5].Value) << 40) |
				              ((ulong)(list[4].Value) << 32) |
				              ((ulong)(list[3].Value) << 24) |
				              ((ulong)(list[2].Value) << 16) |
				              ((ulong)(list[1].Value) << 8) |
				              (list[0].Value);

				if (remove_data) list.RemoveRange(0, GetMinLength());

				return new cULongLong(value);
			}

			return null;
		}

		public static cULongLong FromObject(object o)
		{
			if (o != null)
			{
				Type t = o.GetType();

				// Only an exact ulong or cULongLong matches, so a boxed long or int falls through
				// to null.
				if (t == typeof(ulong))
				{
					return new cULongLong((ulong)o);
				}
				else if (t == typeof(cULongLong))
				{
					return new cULongLong(((cULongLong)o).m_value);
				}
			}
			else
			{
				return new cULongLong(null);
			}

			return null;
		}

		#endregion

		#region To

		/// <summary>
		/// m_value is written whether or not the instance is valid, in the order FromBytes reads.
		/// </summary>
		public override void ToBytes(List<byte> list)
		{
			if (list != null)
			{
				list.Add(Convert.ToByte(((m_value >> 0) & 0xFF)));
				list.Add(Convert.ToByte(((m_value >> 8) & 0xFF)));
				list.Add(Convert.ToByte(((m_value >> 16) & 0xFF)));
				list.Add(Convert.ToByte(((m_value >> 24) & 0xFF)));
				list.Add(Convert.ToByte(((m_value >> 32) & 0xFF)));
				list.Add(Convert.ToByte(((m_value >> 40) & 0xFF)));
				list.Add(Convert.ToByte(((m_value >> 48) & 0xFF)));
				list.Add(Convert.ToByte(((m_value >> 56) & 0xFF)));
			}
		}

		public override void ToValidBytes(List<byte?> list)
		{
			if (list != null)
			{
				if (valid)
				{
					list.Add(Convert.ToByte(((m_value >> 0) & 0xFF)));
					list.Add(Convert.ToByte(((m_value >> 8) & 0xFF)));
					list.Add(Convert.ToByte(((m_value >> 16) & 0xFF)));
					list.Add(Convert.ToByte(((m_value >> 24) & 0xFF)));
					list.Add(Convert.ToByte(((m_value >> 32) & 0xFF)));
					list.Add(Convert.ToByte(((m_value >> 40) & 0xFF)));
					list.Add(Convert.ToByte(((m_value >> 48) & 0xFF)));
					list.Add(Convert.ToByte(((m_value >> 56) & 0xFF)));
				}
				else
				{
					// Eight nulls stand for an invalid value, which FromValidBytes reads back as
					// invalid.
					for (int i = 0; i < GetMinLength(); i++)
					{
						list.Add(null);
					}
				}
			}
		}

		#endregion

		#region Checksum

		public override byte GetChecksum()
		{
			try
			{
				// Each partial sum is cast to byte unchecked, so it wraps: 0xFFFF gives 0xFF +
				// 0xFF = 0x1FE, kept as 0xFE.
				return unchecked((byte)((byte)((byte)((byte)((byte)((byte)((byte)((byte)(0 + (byte)((m_value >> 0) & 0xFF)) + (byte)((m_value >> 8) & 0xFF)) + (byte)((m_value >> 16) & 0xFF)) + (byte)((m_value >> 24) & 0xFF)) + (byte)((m_value >> 32) & 0xFF)) + (byte)((m_value >> 40) & 0xFF)) + (byte)((m_value >> 48) & 0xFF)) + (byte)((m_value >> 56) & 0xFF)));
			}
			catch
			{
			}

			return 0;
		}

		#endregion

		/// <summary>
		/// The encoded length is always eight bytes.
		/// </summary>
		public override int GetLength() { return GetMinLength(); }

		#region Fields

		public ulong m_value;

		#endregion
	}
}
