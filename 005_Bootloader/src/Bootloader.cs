using System.Windows.Forms;
using BravilixAPI;
namespace Bootloader
{
    /// <summary>
    /// Runs on the invoking thread; marshal to the UI thread before touching controls.
    /// </summary>
    public delegate void dUpdateCallback(int id, string str);

    /// <summary>
    /// Takes the whole log text each time it changes.
    /// </summary>
    public delegate void dUpdate(string str);
}
