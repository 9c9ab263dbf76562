/*
 * Main ribbon shell window; this part only releases its components container during disposal.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Eldanix.Shell.Forms
{
    public partial class FormMain : Office2007RibbonForm, IShellWindow, Schema.IObjectExecuteFeedback
    {
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true and the container exists; the
            // base call still runs either way.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
