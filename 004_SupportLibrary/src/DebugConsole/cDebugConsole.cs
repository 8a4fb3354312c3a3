/*
 * Static Output and Clear entry points; both method bodies are empty, so calls have no effect.
 */
using SupportLibrary.Time;

namespace SupportLibrary.DebugConsole
{
    public class cDebugConsole
    {
        private static object debug_lock = new object();
        public static void Output(string text)
        {

        }
        public static void Clear()
        {
        }
    }
}
