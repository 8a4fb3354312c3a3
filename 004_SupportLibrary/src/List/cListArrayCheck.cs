/*
 * Null-safe tests of the element count of any ICollection, such as arrays and lists; a null
 * collection fails every test.
 */
#region USING_DIRECTIVES

using System.Collections;

#endregion

namespace SupportLibrary.List
{

    public static class cListArrayCheck
    {

        #region "___DATA___________________________________________________________"
        #endregion

        #region "___INITIALIZATION_________________________________________________"
        #endregion

        #region "___THREAD_METHODS_________________________________________________"
        #endregion

        #region "___PUBLIC_METHODS_________________________________________________"

        /* IMPORTANT NOTE
         *
         * The methods of this class work with all list and array classes since
         * these classes implement the interface ICollection.
         */

        public static bool ContainsAtLeastOneElement(ICollection list)
        {
            // One or more elements is checked as more than zero.
            return ContainsMoreThanElements(list, 0);
        }

        public static bool ContainsMoreThanElements(ICollection list, int min)
        {
            // Strictly greater than min: a Count of 3 with min 3 gives false.
            return ((list != null) && (list.Count > min));
        }

        public static bool ContainsMinimumElements(ICollection list, int min)
        {
            // Inclusive: a Count of 3 with min 3 gives true, and min 0 is true for any non-null
            // collection, even an empty one.
            return ((list != null) && (list.Count >= min));
        }

        #endregion

        #region "___PRIVATE_METHODS________________________________________________"
        #endregion

    }

}
