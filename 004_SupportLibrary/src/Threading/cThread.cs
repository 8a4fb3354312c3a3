using System.Threading;

namespace SupportLibrary.Threading
{
    public static class cThread
    {
        /// <summary>
        /// Creates the thread unstarted; the caller starts it.
        /// </summary>
        public static Thread Create(ThreadStart start, bool is_background)
        {
            Thread thread = new Thread(start);
            thread.IsBackground = is_background;
            return thread;
        }
    }
}
