using System;
using System.Windows.Forms;
using Eldanix.Shell.Forms;

namespace Eldanix.Shell
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FormMain());
        }
    }
}
