/*
 * Translates a tree of Windows Forms controls in place, using each control's current Text as the
 * key into the string resources tied to the type that is passed in.
 */
#region USING_DIRECTIVES

using System;
using System.Resources;
using System.Windows.Forms;

#endregion

namespace SupportLibrary.LanguageReplace
{

    public static class cLanguageReplace
    {

        #region "___DATA___________________________________________________________"
        #endregion

        #region "___INITIALIZATION_________________________________________________"
        #endregion

        #region "___THREAD_METHODS_________________________________________________"
        #endregion

        #region "___PUBLIC_METHODS_________________________________________________"

        /// <summary>
        /// Walks the control and all its descendants depth-first. A control whose Text has a
        /// matching string resource gets that string, and any other control keeps its text
        /// unchanged. A new ResourceManager is created for every control visited, and a null
        /// control simply ends that branch.
        /// </summary>
        public static void Replace(System.Windows.Forms.Control c, Type t)
        {
            if (c != null)
            {
                ResourceManager resource_manager = new ResourceManager(t);

                string resource_value = resource_manager.GetString(c.Text);
                if (resource_value != null)
                {
                    c.Text = resource_value;
                }

                foreach (System.Windows.Forms.Control control in c.Controls)
                {
                    Replace(control, t);
                }
            }
        }

        #endregion

        #region "___PRIVATE_METHODS________________________________________________"
        #endregion

    }

}
