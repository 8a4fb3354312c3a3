/*
 * Numeric helpers for range limiting, rounding and loose equality. The Clip family takes value,
 * max, min (max first) and replaces an out-of-range value with a chosen default. The shorter
 * overloads pass the bounds themselves as defaults, the ref overloads write the result back, and
 * the nullable ones skip null. Round always rounds halves away from zero. CompareObject dispatches
 * boxed integers and byte arrays by runtime type, either to plain equality or to the Compare
 * overloads. Those overloads turn integers into little-endian byte arrays and compare them with
 * the shorter array padded by zeros.
 */
#region USING_DIRECTIVES

using System;

#endregion

namespace SupportLibrary.Numbers
{

    public static class cNumbers
    {

        #region "___DATA___________________________________________________________"
        #endregion

        #region "___INITIALIZATION_________________________________________________"
        #endregion

        #region "___THREAD_METHODS_________________________________________________"
        #endregion

        #region "___PUBLIC_METHODS_________________________________________________"

        /// <summary>
        /// Replaces a value above max with default_max and a value below min with default_min. The
        /// upper test runs first, so if max &lt; min, a value above max always gets default_max.
        /// Example: value 12, max 10, min 0 and default_max 5 give 5, not 10. A NaN value fails
        /// both comparisons and passes through, and Round keeps it NaN. With round true, the result
        /// is rounded to a whole number with halves away from zero.
        /// </summary>
        public static double Clip(double value,
                                  double max, double min,
                                  double default_max, double default_min,
                                  bool round)
        {
            if (value > max)
            {
                value = default_max;
            }
            else if (value < min)
            {
                value = default_min;
            }

            if (round)
            {
                return Round(value);
            }

            return value;
        }

        /// <summary>
        /// Same replacement rule, then always rounds to digits decimal places with halves away from
        /// zero. Example: 3.14159 with max 10, min 0 and digits 2 gives 3.14. Math.Round throws for
        /// digits outside 0 to 15.
        /// </summary>
        public static double Clip(double value,
                                  double max, double min,
                                  double default_max, double default_min,
                                  int digits)
        {
            if (value > max)
            {
                value = default_max;
            }
            else if (value < min)
            {
                value = default_min;
            }

            return Round(value, digits);
        }

        /// <summary>
        /// Integer form, with no rounding. Example: value -3, max 100, min 0 and default_min 50
        /// give 50.
        /// </summary>
        public static int Clip(int value,
                               int max, int min,
                               int default_max, int default_min)
        {
            if (value > max)
            {
                value = default_max;
            }
            else if (value < min)
            {
                value = default_min;
            }

            return value;
        }

        /// <summary>
        /// Unsigned comparison, so with min 0 the lower replacement can never happen, since no uint
        /// is below 0.
        /// </summary>
        public static uint Clip(uint value,
                                uint max, uint min,
                                uint default_max, uint default_min)
        {
            if (value > max)
            {
                value = default_max;
            }
            else if (value < min)
            {
                value = default_min;
            }

            return value;
        }

        /// <summary>
        /// The byte and ushort forms follow the same rule. Their comparisons run on values promoted
        /// to int, so no wrap-around occurs.
        /// </summary>
        public static byte Clip(byte value,
                                byte max, byte min,
                                byte default_max, byte default_min)
        {
            if (value > max)
            {
                value = default_max;
            }
            else if (value < min)
            {
                value = default_min;
            }

            return value;
        }

        public static ushort Clip(ushort value,
                                  ushort max, ushort min,
                                  ushort default_max, ushort default_min)
        {
            if (value > max)
            {
                value = default_max;
            }
            else if (value < min)
            {
                value = default_min;
            }

            return value;
        }

        /// <summary>
        /// A plain clamp, because the bounds serve as their own defaults: Clip(15, 10, 0) gives 10
        /// and Clip(-3, 10, 0) gives 0, with no rounding.
        /// </summary>
        public static double Clip(double value,
                                  double max, double min)
        {
            return Clip(value, max, min, max, min, false);
        }

        /// <summary>
        /// Clamps, then rounds to digits places: 9.876 with bounds 10 and 0 and digits 1 gives 9.9.
        /// </summary>
        public static double Clip(double value,
                                  double max, double min,
                                  int digits)
        {
            return Clip(value, max, min, max, min, digits);
        }

        public static int Clip(int value,
                               int max, int min)
        {
            return Clip(value, max, min, max, min);
        }

        public static uint Clip(uint value,
                                uint max, uint min)
        {
            return Clip(value, max, min, max, min);
        }

        public static byte Clip(byte value,
                                byte max, byte min)
        {
            return Clip(value, max, min, max, min);
        }

        public static ushort Clip(ushort value,
                                  ushort max, ushort min)
        {
            return Clip(value, max, min, max, min);
        }


        /// <summary>
        /// The ref forms let a field or local be clamped in place. The argument must be an
        /// assignable variable.
        /// </summary>
        public static void Clip(ref double value,
                                double max, double min)
        {
            value = Clip(value, max, min, max, min, false);
        }

        public static void Clip(ref double value,
                                double max, double min,
                                int digits)
        {
            value = Clip(value, max, min, max, min, digits);
        }

        public static void Clip(ref int value,
                                int max, int min)
        {
            value = Clip(value, max, min, max, min);
        }

        public static void Clip(ref uint value,
                                uint max, uint min)
        {
            value = Clip(value, max, min, max, min);
        }

        public static void Clip(ref byte value,
                                byte max, byte min)
        {
            value = Clip(value, max, min, max, min);
        }

        public static void Clip(ref ushort value,
                                ushort max, ushort min)
        {
            value = Clip(value, max, min, max, min);
        }


        /// <summary>
        /// A null value stays null and is not replaced by a bound; only a present value is clamped.
        /// The value is copied into a plain double because a nullable variable cannot be passed to
        /// the ref double parameter.
        /// </summary>
        public static void Clip(ref double? value,
                                double max, double min)
        {
            if (value != null)
            {
                double temp_value = (double)value;
                // Resolves to the ref double overload, since temp_value is a plain double.
                Clip(ref temp_value, max, min);
                value = temp_value;
            }
        }

        public static void Clip(ref double? value,
                                double max, double min,
                                int digits)
        {
            if (value != null)
            {
                double temp_value = (double)value;
                Clip(ref temp_value, max, min, digits);
                value = temp_value;
            }
        }

        public static void Clip(ref int? value,
                                int max, int min)
        {
            if (value != null)
            {
                int temp_value = (int)value;
                Clip(ref temp_value, max, min);
                value = temp_value;
            }
        }

        public static void Clip(ref uint? value,
                                uint max, uint min)
        {
            if (value != null)
            {
                uint temp_value = (uint)value;
                Clip(ref temp_value, max, min);
                value = temp_value;
            }
        }

        public static void Clip(ref byte? value,
                                byte max, byte min)
        {
            if (value != null)
            {
                byte temp_value = (byte)value;
                Clip(ref temp_value, max, min);
                value = temp_value;
            }
        }

        public static void Clip(ref ushort? value,
                                ushort max, ushort min)
        {
            if (value != null)
            {
                ushort temp_value = (ushort)value;
                Clip(ref temp_value, max, min);
                value = temp_value;
            }
        }


        /// <summary>
        /// Rounds to a whole number with the midpoint away from zero, so 2.5 gives 3 and -2.5 gives
        /// -3. Math.Round's default would give 2 and -2.
        /// </summary>
        public static double Round(double value)
        {
            return Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Like Round(value), but to digits decimal places; 1.25 with digits 1 gives 1.3.
        /// </summary>
        public static double Round(double value, int digits)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rounds, but never turns a non-zero input into 0: a result of 0 becomes 1 or -1 by the
        /// sign of the input. Example: 0.3 gives 1, -0.4 gives -1, 0 stays 0, and 2.4 gives 2 as
        /// usual.
        /// </summary>
        public static double RoundWithZeroProtection(double value)
        {
            double temp_value = Round(value);
            if ((temp_value == 0) && (value > 0))
            {
                temp_value = 1;
            }
            else if ((temp_value == 0) && (value < 0))
            {
                temp_value = -1;
            }

            return temp_value;
        }


        /// <summary>
        /// Tests two boxed values for numeric equality across integer types and byte arrays. Both
        /// must be non-null, and any type pair without a branch below gives false. Matching uses
        /// exact runtime types, so a boxed short, sbyte or char meets no branch and gives false.
        /// </summary>
        public static bool CompareObject(object value1, object value2, bool reverse_array)
        {
            if ((value1 != null) && (value2 != null))
            {
                // Change value1 and value2 such that value1 is always a byte[]
                if ((value1.GetType() != typeof(byte[])) && (value2.GetType() == typeof(byte[])))
                {
                    // After the swap, a byte array on either side is handled by the first branch,
                    // so array-versus-number and number-versus-array behave alike, and
                    // reverse_array always applies to the array.
                    object val = value1;
                    value1 = value2;
                    value2 = val;
                }

                // Check type and compare
                if (value1.GetType() == typeof(byte[]))
                {
                    // Array cases go to Compare, which expands the number into little-endian
                    // bytes. Example: {5} against boxed (uint)5 is true, because 5 becomes {5, 0,
                    // 0, 0} and the missing bytes count as zero.
                    byte[] val1 = (byte[])value1;

                    // Second value is a byte array
                    if (value2.GetType() == typeof(byte[]))
                    {
                        return Compare(val1, (byte[])value2, reverse_array);
                    }
                    // Second value is a byte
                    else if (value2.GetType() == typeof(byte))
                    {
                        return Compare(val1, (byte)value2, reverse_array);
                    }
                    // Second value is a ushort
                    else if (value2.GetType() == typeof(ushort))
                    {
                        return Compare(val1, (ushort)value2, reverse_array);
                    }
                    // Second value is an uint
                    else if (value2.GetType() == typeof(uint))
                    {
                        return Compare(val1, (uint)value2, reverse_array);
                    }
                    // Second value is an int
                    else if (value2.GetType() == typeof(int))
                    {
                        return Compare(val1, (int)value2, reverse_array);
                    }
                    // Second value is a ulong
                    else if (value2.GetType() == typeof(ulong))
                    {
                        return Compare(val1, (ulong)value2, reverse_array);
                    }
                    // Second value is a long
                    else if (value2.GetType() == typeof(long))
                    {
                        return Compare(val1, (long)value2, reverse_array);
                    }
                }

                // First value is a byte
                else if (value1.GetType() == typeof(byte))
                {
                    // Scalar pairs use C# == after implicit widening, so (byte)5 against (long)5
                    // is true: the values must match, not the types.
                    byte val1 = (byte)value1;

                    // Second value is a byte
                    if (value2.GetType() == typeof(byte))
                    {
                        return (val1 == (byte)value2);
                    }
                    // Second value is a ushort
                    else if (value2.GetType() == typeof(ushort))
                    {
                        return (val1 == (ushort)value2);
                    }
                    // Second value is an uint
                    else if (value2.GetType() == typeof(uint))
                    {
                        return (val1 == (uint)value2);
                    }
                    // Second value is an int
                    else if (value2.GetType() == typeof(int))
                    {
                        return (val1 == (int)value2);
                    }
                    // Second value is a ulong
                    else if (value2.GetType() == typeof(ulong))
                    {
                        return (val1 == (ulong)value2);
                    }
                    // Second value is a long
                    else if (value2.GetType() == typeof(long))
                    {
                        return (val1 == (long)value2);
                    }
                }

                // First value is a ushort
                else if (value1.GetType() == typeof(ushort))
                {
                    ushort val1 = (ushort)value1;

                    // Second value is a byte
                    if (value2.GetType() == typeof(byte))
                    {
                        return (val1 == (byte)value2);
                    }
                    // Second value is a ushort
                    else if (value2.GetType() == typeof(ushort))
                    {
                        return (val1 == (ushort)value2);
                    }
                    // Second value is an uint
                    else if (value2.GetType() == typeof(uint))
                    {
                        return (val1 == (uint)value2);
                    }
                    // Second value is an int
                    else if (value2.GetType() == typeof(int))
                    {
                        return (val1 == (int)value2);
                    }
                    // Second value is a ulong
                    else if (value2.GetType() == typeof(ulong))
                    {
                        return (val1 == (ulong)value2);
                    }
                    // Second value is a long
                    else if (value2.GetType() == typeof(long))
                    {
                        return (val1 == (long)value2);
                    }
                }

                // First value is an uint
                else if (value1.GetType() == typeof(uint))
                {
                    uint val1 = (uint)value1;

                    // Second value is a byte
                    if (value2.GetType() == typeof(byte))
                    {
                        return (val1 == (byte)value2);
                    }
                    // Second value is a ushort
                    else if (value2.GetType() == typeof(ushort))
                    {
                        return (val1 == (ushort)value2);
                    }
                    // Second value is an uint
                    else if (value2.GetType() == typeof(uint))
                    {
                        return (val1 == (uint)value2);
                    }
                    // Second value is an int
                    else if (value2.GetType() == typeof(int))
                    {
                        return (val1 == (int)value2);
                    }
                    // Second value is a ulong
                    else if (value2.GetType() == typeof(ulong))
                    {
                        return (val1 == (ulong)value2);
                    }
                    // Second value is a long
                    else if (value2.GetType() == typeof(long))
                    {
                        return (val1 == (long)value2);
                    }
                }

                // First value is an int
                else if (value1.GetType() == typeof(int))
                {
                    // This branch has no ulong case, so an int paired with a ulong falls through
                    // to false even when both hold the same value.
                    int val1 = (int)value1;

                    // Second value is a byte
                    if (value2.GetType() == typeof(byte))
                    {
                        return (val1 == (byte)value2);
                    }
                    // Second value is a ushort
                    else if (value2.GetType() == typeof(ushort))
                    {
                        return (val1 == (ushort)value2);
                    }
                    // Second value is an uint
                    else if (value2.GetType() == typeof(uint))
                    {
                        // int == uint promotes both to long, so a negative int never equals a
                        // uint.
                        return (val1 == (uint)value2);
                    }
                    // Second value is an int
                    else if (value2.GetType() == typeof(int))
                    {
                        return (val1 == (int)value2);
                    }
                    // Second value is a long
                    else if (value2.GetType() == typeof(long))
                    {
                        return (val1 == (long)value2);
                    }
                }

                // First value is a ulong
                else if (value1.GetType() == typeof(ulong))
                {
                    // With a ulong first, only unsigned partners are handled, so int and long
                    // partners give false.
                    ulong val1 = (ulong)value1;

                    // Second value is a byte
                    if (value2.GetType() == typeof(byte))
                    {
                        return (val1 == (byte)value2);
                    }
                    // Second value is a ushort
                    else if (value2.GetType() == typeof(ushort))
                    {
                        return (val1 == (ushort)value2);
                    }
                    // Second value is an uint
                    else if (value2.GetType() == typeof(uint))
                    {
                        return (val1 == (uint)value2);
                    }
                    // Second value is a ulong
                    else if (value2.GetType() == typeof(ulong))
                    {
                        return (val1 == (ulong)value2);
                    }
                }

                // First value is a long
                else if (value1.GetType() == typeof(long))
                {
                    // A long paired with a ulong has no branch here and gives false.
                    long val1 = (long)value1;

                    // Second value is a byte
                    if (value2.GetType() == typeof(byte))
                    {
                        return (val1 == (byte)value2);
                    }
                    // Second value is a ushort
                    else if (value2.GetType() == typeof(ushort))
                    {
                        return (val1 == (ushort)value2);
                    }
                    // Second value is an uint
                    else if (value2.GetType() == typeof(uint))
                    {
                        return (val1 == (uint)value2);
                    }
                    // Second value is an int
                    else if (value2.GetType() == typeof(int))
                    {
                        return (val1 == (int)value2);
                    }
                    // Second value is a long
                    else if (value2.GetType() == typeof(long))
                    {
                        return (val1 == (long)value2);
                    }
                }
            }

            // Reached for null input, for unsupported types and for pairs that have no branch.
            return false;
        }




        /// <summary>
        /// Compares as if the shorter array were padded with trailing zeros, so every byte beyond
        /// it in the longer array must be 0. Example: {1, 2, 0, 0} equals {1, 2}, {1, 2, 0, 3} does
        /// not, and two empty arrays are equal. Either array being null gives false.
        /// </summary>
        public static bool Compare(byte[] value1, byte[] value2)
        {
            if ((value1 != null) && (value2 != null))
            {
                // Swap so that value1 is the longer array
                if (value2.Length > value1.Length)
                {
                    // Only the local references are swapped; the caller's arrays are untouched.
                    byte[] temp;
                    temp = value1;
                    value1 = value2;
                    value2 = temp;
                }

                // Compare
                bool result = true;
                for (int i = 0; i < value1.Length; i++)
                {
                    // Beyond the end of the shorter array, a byte matches only if it is zero.
                    if (i >= value2.Length)
                    {
                        result &= (value1[i] == 0);
                    }
                    else
                    {
                        result &= (value1[i] == value2[i]);
                    }
                }

                return result;
            }

            return false;
        }

        /// <summary>
        /// When reverse_array is true, the first array is reversed before the zero-padded
        /// comparison, so bytes stored most significant first can be matched against a
        /// little-endian array. Only value1 is reversed, and a null value2 gives false through
        /// Compare.
        /// </summary>
        public static bool Compare(byte[] value1, byte[] value2, bool reverse_array)
        {
            if (value1 != null)
            {
                // Reverse byte array
                if (reverse_array == true)
                {
                    // Clone first, so Array.Reverse works on a copy and the caller's array keeps
                    // its order.
                    value1 = (byte[])value1.Clone();
                    Array.Reverse(value1);
                }

                return Compare(value1, value2);
            }

            return false;
        }

        public static bool Compare(byte[] value1, byte value2, bool reverse_array)
        {
            if (value1 != null)
            {
                // Reverse byte array
                if (reverse_array == true)
                {
                    value1 = (byte[])value1.Clone();
                    Array.Reverse(value1);
                }

                // A single byte becomes a one-element array, so {7, 0} matches 7, while {0, 7}
                // matches only when reversed.
                byte[] val2 = { value2 };
                return Compare(value1, val2);
            }

            return false;
        }

        public static bool Compare(byte[] value1, ushort value2, bool reverse_array)
        {
            if (value1 != null)
            {
                // Reverse byte array
                if (reverse_array == true)
                {
                    value1 = (byte[])value1.Clone();
                    Array.Reverse(value1);
                }

                // Bytes go least significant first: 0x1234 becomes {0x34, 0x12}. So {0x34, 0x12}
                // matches, and {0x12, 0x34} matches only with reverse_array true.
                byte[] val2 = { (byte)((value2 >> 0) & 0xFF), 
                                (byte)((value2 >> 8) & 0xFF) };
                return Compare(value1, val2);
            }

            return false;
        }

        /// <summary>
        /// Padding applies after reversing: with reverse_array true, {0, 0, 0, 5} becomes {5, 0, 0,
        /// 0} and matches 5, and so does {0, 5}, reversed to {5, 0}.
        /// </summary>
        public static bool Compare(byte[] value1, uint value2, bool reverse_array)
        {
            if (value1 != null)
            {
                // Reverse byte array
                if (reverse_array == true)
                {
                    value1 = (byte[])value1.Clone();
                    Array.Reverse(value1);
                }

                // Four little-endian bytes: 0x01020304 becomes {0x04, 0x03, 0x02, 0x01}. Because
                // of zero padding, a shorter array such as {0x04, 0x03} equals 0x0304.
                byte[] val2 = { (byte)((value2 >> 0) & 0xFF), 
                                (byte)((value2 >> 8) & 0xFF),
                                (byte)((value2 >> 16) & 0xFF), 
                                (byte)((value2 >> 24) & 0xFF) };
                return Compare(value1, val2);
            }

            return false;
        }

        public static bool Compare(byte[] value1, int value2, bool reverse_array)
        {
            if (value1 != null)
            {
                // Reverse byte array
                if (reverse_array == true)
                {
                    value1 = (byte[])value1.Clone();
                    Array.Reverse(value1);
                }

                // The signed shift keeps the sign, but masking with 0xFF leaves one byte each
                // time, so -1 becomes {0xFF, 0xFF, 0xFF, 0xFF} and -2 becomes {0xFE, 0xFF, 0xFF,
                // 0xFF}. An array must hold all four 0xFF bytes to match -1, because padding only
                // supplies zeros.
                byte[] val2 = { (byte)((value2 >> 0) & 0xFF), 
                                (byte)((value2 >> 8) & 0xFF),
                                (byte)((value2 >> 16) & 0xFF), 
                                (byte)((value2 >> 24) & 0xFF) };
                return Compare(value1, val2);
            }

            return false;
        }

        public static bool Compare(byte[] value1, ulong value2, bool reverse_array)
        {
            if (value1 != null)
            {
                // Reverse byte array
                if (reverse_array == true)
                {
                    value1 = (byte[])value1.Clone();
                    Array.Reverse(value1);
                }

                // Eight little-endian bytes: a small value such as 5 becomes {5, 0, 0, 0, 0, 0, 0,
                // 0}, which still equals the one-byte array {5}.
                byte[] val2 = { (byte)((value2 >> 0) & 0xFF), 
                                (byte)((value2 >> 8) & 0xFF),
                                (byte)((value2 >> 16) & 0xFF), 
                                (byte)((value2 >> 24) & 0xFF),
                                (byte)((value2 >> 32) & 0xFF),
                                (byte)((value2 >> 40) & 0xFF),
                                (byte)((value2 >> 48) & 0xFF), 
                                (byte)((value2 >> 56) & 0xFF) };
                return Compare(value1, val2);
            }

            return false;
        }

        public static bool Compare(byte[] value1, long value2, bool reverse_array)
        {
            if (value1 != null)
            {
                // Reverse byte array
                if (reverse_array == true)
                {
                    value1 = (byte[])value1.Clone();
                    Array.Reverse(value1);
                }

                // Same layout as the ulong form; a negative value fills the high bytes with 0xFF,
                // so -1 becomes eight 0xFF bytes.
                byte[] val2 = { (byte)((value2 >> 0) & 0xFF), 
                                (byte)((value2 >> 8) & 0xFF),
                                (byte)((value2 >> 16) & 0xFF), 
                                (byte)((value2 >> 24) & 0xFF),
                                (byte)((value2 >> 32) & 0xFF),
                                (byte)((value2 >> 40) & 0xFF),
                                (byte)((value2 >> 48) & 0xFF), 
                                (byte)((value2 >> 56) & 0xFF) };
                return Compare(value1, val2);
            }

            return false;
        }


        #endregion

        #region "___PRIVATE_METHODS________________________________________________"
        #endregion

    }

}
