/*
 * Turns on double buffering for any Windows Forms control by setting its non-public DoubleBuffered
 * property through reflection.
 */
using System.Windows.Forms;
using System.Reflection;

namespace SupportLibrary.Control
{
    public static class cControl
    {
        /// <summary>
        /// http://stackoverflow.com/questions/228930/how-do-you-reduce-the-flicker-in-windows-forms-applications
        /// </summary>
        /// <param name="control">Control that gets double buffering switched on.</param>
        public static void SetDoubleBuffered(System.Windows.Forms.Control control)
        {
            // DoubleBuffered is not public on Control, so NonPublic with Instance is needed for
            // SetProperty to find it.
            typeof(System.Windows.Forms.Control).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, control, new object[] { true });
        }
    }
}
