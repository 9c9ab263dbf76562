using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
namespace Eldanix.Schema.IFC
{
/// <summary>
/// Information about quality control,
/// </summary>
// HISTORY : New entity in IFC 2.0
[DisplayName("Quality Control")]

[DomainSchema(Division.IfcSharedMgmtElements)]
[Version(Platform.CUSTOM)]

public abstract class IfcQualityControl : IfcControl
{
#region Constructor

/// <summary>
/// Runs IfcControl's parameterless constructor implicitly and sets nothing of its own.
/// </summary>
public
IfcQualityControl() 
{
}

/// <summary>
/// Only the name reaches IfcControl.
/// </summary>
public
IfcQualityControl(IfcLabel? name): 
                               base(name) 
{
}


#endregion

}
}
