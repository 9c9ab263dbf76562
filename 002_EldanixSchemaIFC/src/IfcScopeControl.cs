using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
namespace Eldanix.Schema.IFC
{
/// <summary>
///		"HISTORY : Abstract entity type newly introduced in IFC 1.0.
///		IFC2x4 CHANGE  Applies to resources entitled IfcProject, 
///		IfcProjectLibrary, and IfcProjectOrder.
///		</summary>
///	<remarks>
///	Definition from IAI: 
///	The IfcScopeControl class defines a control object 
///	that specifies the main scope of a project, the constraints 
///	associated with that scope, 
///	and a recommended way of quantifying and pricing that scope.
///	</remarks>
    
	[DomainSchema(Division.IfcSharedMgmtElements)]
    [Version(Platform.CUSTOM)]
	[DisplayName("Scope Control")]
public abstract class IfcScopeControl : IfcControl
{
#region Constructor

/// <summary>
/// The class is abstract, so this public constructor runs only from subclasses.
/// </summary>
public
IfcScopeControl() 
{
}

/// <summary>
/// The name-only form passes no identifier, description, type or identification.
/// </summary>
public
IfcScopeControl(IfcLabel? name): 
                               base(name) 
{
}

/// <summary>
/// Arguments go to IfcControl unchanged and in the same order; the nullable ones can be null here.
/// </summary>
public
IfcScopeControl
        ( IfcGloballyUniqueId    globalId ,
          IfcLabel?     name ,
          IfcText?      desc ,
          IfcLabel?     type , 
          IfcIdentifier? identification )
	: base(globalId, name, desc, type, identification)

{
}


#endregion

}
}
