using System.Windows.Forms;

namespace SupportLibrary.MessageBox
{
    public static class cMessageBox
    {
        /// <summary>
        /// Blocks until the user closes the box.
        /// </summary>
        public static DialogResult Show(string text, string caption)
        {
            return System.Windows.Forms.MessageBox.Show(text, caption);
        }
    }
}
