using System.Windows.Forms;

namespace Eldanix.Shell
{
    /// <summary>
    /// The main window as the program drives it: it shows one task view at a time.
    /// </summary>
    public interface IShellWindow
    {
        /// <summary>Shows the view in the window's work area in place of the one shown before.</summary>
        void ShowTask(Control view);
    }
}
