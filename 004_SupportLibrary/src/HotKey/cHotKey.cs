using System.Collections.Generic;
using System.Windows.Forms;

namespace SupportLibrary.HotKey
{
    /// <summary>
    /// Hot keys of one form. Mono on X11 has no system-wide hot keys, so the owner form's own key
    /// events (KeyPreview and KeyDown) fire them while the form has the focus, once the key
    /// message is done.
    /// </summary>
    public class cHotKey
    {
        public delegate void HotKeyPressedEventHandler(string ID);
        public event HotKeyPressedEventHandler HotKeyPressed;

        [System.Flags]
        public enum MODKEY
        {
            MOD_ALT = 1,
            MOD_CONTROL = 2,
            MOD_SHIFT = 4
        }

        private readonly Dictionary<Keys, string> m_hotkeys = new Dictionary<Keys, string>();

        public Form OwnerForm
        {
            set
            {
                value.KeyPreview = true;
                value.KeyDown += OwnerKeyDown;
            }
        }

        public void AddHotKey(Keys key, MODKEY modifiers, string id)
        {
            if ((modifiers & MODKEY.MOD_ALT) != 0) key |= Keys.Alt;
            if ((modifiers & MODKEY.MOD_CONTROL) != 0) key |= Keys.Control;
            if ((modifiers & MODKEY.MOD_SHIFT) != 0) key |= Keys.Shift;
            m_hotkeys[key] = id;
        }

        private void OwnerKeyDown(object sender, KeyEventArgs e)
        {
            string id;
            if (m_hotkeys.TryGetValue(e.KeyData, out id))
            {
                // As with a system-wide hot key, the focused control never sees the key. The
                // handler runs after this key message, so a message box it shows cannot let the
                // key's character through to that control first.
                e.SuppressKeyPress = true;
                ((Form)sender).BeginInvoke((MethodInvoker)(() => HotKeyPressed?.Invoke(id)));
            }
        }
    }
}
