/*
 * Generic helpers that build List<T> instances from values or repetition counts and copy whole
 * lists or index ranges. Copies are shallow: items are added with AddRange, so reference-type
 * items are shared with the source. Range overloads clamp a negative start to 0, cap count at the
 * list size and cut a range that runs past the end, giving a shorter or empty list instead of
 * throwing. The returning overloads build a new list, while the bool overloads clear and refill a
 * list the caller supplies.
 */
#region USING_DIRECTIVES

using System.Collections.Generic;

#endregion

namespace SupportLibrary.List
{

    public static class cList<T>
    {

        #region "___DATA___________________________________________________________"
        #endregion

        #region "___INITIALIZATION_________________________________________________"
        #endregion

        #region "___THREAD_METHODS_________________________________________________"
        #endregion

        #region "___PUBLIC_METHODS_________________________________________________"

        /// <summary>
        /// Expands each sElement into m_num copies of its m_value, in order. Null entries are
        /// skipped, and a zero or negative m_num adds nothing. Example: (2, "a") and (1, "b") give
        /// [a, a, b].
        /// </summary>
        public static List<T> CreateList(params sElement[] elements)
        {
            List<T> list = new List<T>();

            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    if (elements[i] != null)
                    {
                        for (int j = 0; j < elements[i].m_num; j++)
                        {
                            list.Add(elements[i].m_value);
                        }
                    }
                }
            }

            return list;
        }

        public static List<T> CreateList()
        {
            return new List<T>();
        }

        /// <summary>
        /// Copies the arguments in order; a null array gives an empty list.
        /// </summary>
        public static List<T> CreateList(params T[] elements)
        {
            List<T> list = new List<T>();

            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    list.Add(elements[i]);
                }
            }

            return list;
        }

        /// <summary>
        /// A null source gives an empty list rather than null.
        /// </summary>
        public static List<T> CopyList(List<T> origin_list)
        {
            List<T> copy_list = new List<T>();

            if (origin_list != null)
            {
                copy_list.AddRange(origin_list);
            }

            copy_list.TrimExcess();
            return copy_list;
        }

        /// <summary>
        /// Copies from start_index to the end. Example on [a, b, c, d]: start 1 gives [b, c, d],
        /// start 4 or more gives an empty list, and start -2 is treated as 0 and copies everything.
        /// </summary>
        public static List<T> CopyList(List<T> origin_list, int start_index)
        {
            List<T> copy_list = new List<T>();

            if (origin_list != null)
            {
                if (start_index < 0)
                {
                    start_index = 0;
                }

                if ((origin_list.Count > 0) &&
                    (start_index < origin_list.Count))
                {
                    if (start_index == 0)
                    {
                        copy_list.AddRange(origin_list);
                    }
                    else
                    {
                        copy_list.AddRange(origin_list.GetRange(start_index, origin_list.Count - start_index));
                    }
                }

                copy_list.TrimExcess();
            }

            return copy_list;
        }

        /// <summary>
        /// Copies up to count items from start_index. count is first capped at the list size, and a
        /// range that would pass the end is cut there. Example on [a, b, c, d]: start 1 with count
        /// 2 gives [b, c]. Start 2 with count 9 caps count at 4, and since 2 + 4 &gt;= 4 the result
        /// is [c, d]. A count of 0 or less gives an empty list.
        /// </summary>
        public static List<T> CopyList(List<T> origin_list, int start_index, int count)
        {
            List<T> copy_list = new List<T>();

            if (origin_list != null)
            {
                if (count > origin_list.Count)
                {
                    count = origin_list.Count;
                }

                if (start_index < 0)
                {
                    start_index = 0;
                }

                if ((count > 0) &&
                    (start_index < origin_list.Count))
                {
                    if ((start_index == 0) &&
                        (count == origin_list.Count))
                    {
                        copy_list.AddRange(origin_list);
                    }
                    else if (start_index + count >= origin_list.Count)
                    {
                        copy_list.AddRange(origin_list.GetRange(start_index, origin_list.Count - start_index));
                    }
                    else
                    {
                        copy_list.AddRange(origin_list.GetRange(start_index, count));
                    }
                }

                copy_list.TrimExcess();
            }

            return copy_list;
        }

        /// <summary>
        /// Fills the caller's list instead of creating one. When either list is null it returns
        /// false and leaves result untouched.
        /// </summary>
        public static bool CopyList(List<T> origin_list, List<T> result)
        {
            if ((origin_list != null) && (result != null))
            {
                result.Clear();
                result.AddRange(origin_list);
                result.TrimExcess();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same range rules as CopyList(origin, start), writing into result. result is
        /// cleared first, so an out-of-range start leaves it empty and still returns true.
        /// </summary>
        public static bool CopyList(List<T> origin_list, int start_index, List<T> result)
        {
            if ((origin_list != null) && (result != null))
            {
                result.Clear();

                if (start_index < 0)
                {
                    start_index = 0;
                }

                if ((origin_list.Count > 0) &&
                    (start_index < origin_list.Count))
                {
                    if (start_index == 0)
                    {
                        result.AddRange(origin_list);
                    }
                    else
                    {
                        result.AddRange(origin_list.GetRange(start_index, origin_list.Count - start_index));
                    }
                }

                result.TrimExcess();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same clamping as CopyList(origin, start, count), writing into result. true only
        /// means both lists were non-null, not that anything was copied.
        /// </summary>
        public static bool CopyList(List<T> origin_list, int start_index, int count, List<T> result)
        {
            if ((origin_list != null) && (result != null))
            {
                result.Clear();

                if (count > origin_list.Count)
                {
                    count = origin_list.Count;
                }

                if (start_index < 0)
                {
                    start_index = 0;
                }

                if ((count > 0) &&
                    (start_index < origin_list.Count))
                {
                    if ((start_index == 0) &&
                        (count == origin_list.Count))
                    {
                        result.AddRange(origin_list);
                    }
                    else if (start_index + count >= origin_list.Count)
                    {
                        result.AddRange(origin_list.GetRange(start_index, origin_list.Count - start_index));
                    }
                    else
                    {
                        result.AddRange(origin_list.GetRange(start_index, count));
                    }
                }

                result.TrimExcess();

                return true;
            }

            return false;
        }

        #endregion

        #region "___PRIVATE_METHODS________________________________________________"

        /// <summary>
        /// Pair read by CreateList(params sElement[]): m_num is how many times m_value is added.
        /// The class is public, so callers write new cList&lt;T&gt;.sElement(count, value).
        /// </summary>
        public class sElement
        {
            public int m_num;
            public T m_value;

            public sElement(int num, T value)
            {
                m_num = num;
                m_value = value;
            }
        }

        #endregion

    }

}
