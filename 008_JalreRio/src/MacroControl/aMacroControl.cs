/*
 * A base WinForms control for macro panels. It holds the macro and sniffer interfaces and a title
 * shown in the designer, is set up for flicker-free painting, and has empty Init and Uninit hooks
 * for subclasses to override.
 */
using System.Windows.Forms;
using System.Threading;

using JalreRio.MacroInterface;
using System.ComponentModel;

namespace JalreRio.MacroControl
{
    public class aMacroControl : UserControl
    {

        public iMacro MacroInterface
        {
            get { return m_macro_interface; }
            set { m_macro_interface = value; }
        }

        public iSniffer SnifferInterface
        {
            get { return m_sniffer_interface; }
            set { m_sniffer_interface = value; }
        }

        /// <summary>
        /// Appears under the MacroControl category in the designer's property grid; defaults to
        /// "Macro control".
        /// </summary>
        [Category("MacroControl")]
        [Description("Title of macro control.")]
        public string Title
        {
            get { return m_title; }
            set { m_title = value; }
        }

        private iMacro m_macro_interface = null;

        private iSniffer m_sniffer_interface = null;

        private string m_title = "Macro control";

        public aMacroControl()
        {
            // Sets the invariant culture on the whole creating thread, not just on this control,
            // so number formatting and parsing there use '.' as the decimal separator.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

            DoubleBuffered = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        public virtual void Init()
        {
            
        }

        public virtual void Uninit()
        {
            
        }
    }
}
