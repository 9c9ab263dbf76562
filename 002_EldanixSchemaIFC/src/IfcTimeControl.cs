using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
namespace Eldanix.Schema.IFC
{
/// <summary>
/// Information about time requirements.
/// IFC2x4 CHANGE  Moved to IfcSharedMgmtElements.
/// </summary>
// HISTORY : New entity in IFC2.0.
[Version(Platform.CUSTOM)]
[DisplayName("Time Control")]
public abstract class IfcTimeControl 
                 : IfcControl
{
#region Constructor

/// <summary>
/// Callable only from subclasses because the class is abstract; IfcControl's parameterless
/// constructor runs implicitly.
/// </summary>
public
IfcTimeControl() 
{
}

/// <summary>
/// Only the name is passed on, and this class has no full-argument form.
/// </summary>
public
IfcTimeControl(IfcLabel? name): 
                               base(name) 
{
}
#endregion

}
}
