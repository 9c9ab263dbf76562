using System;
using System.Windows.Forms;

namespace HelpView
{
    /// <summary>
    /// Starts the help viewer on its own: the page given on the command line, relative to the help folder,
    /// else the home page.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main( string[] args )
        {
            Application.Run( new FormHelp( args.Length > 0 ? args[0] : null ) );
        }
    }
}
