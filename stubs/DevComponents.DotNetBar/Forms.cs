// Stand-in for DevComponents DotNetBar: its Office-styled form bases, here plain WinForms forms.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A form in the suite's Office 2007 look; here a plain Form.</summary>
    public class Office2007Form : Form
    {
    }

    /// <summary>A form that hosts a ribbon in its caption; here a plain Office2007Form.</summary>
    public class Office2007RibbonForm : Office2007Form
    {
    }
}
