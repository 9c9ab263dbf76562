using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Eldanix.Schema.IFC
{
/// <summary>
///		Information about costs.
///	IFC2x4 CHANGE: Moved to IfcSharedMgmtElements.
///	</summary>
    /// <remarks>
    /// <para> HISTORY : New entity in IFC2.0
    ///	Definition from IAI: The IfcCostControl class defines a 
    /// control object that specifies either forecast or actual 
    /// monetary information concerning the progress of an activity. 
    /// The cost information can be represented either in summary 
    /// form (to which an attached IfcCostValue is assigned) or by 
    /// the amounts of a specified IfcCostSchedule.
    /// </para>
    /// </remarks>
[Version(Platform.CUSTOM)]
[DisplayName("Cost Control")]
public abstract class IfcCostControl 
                 : IfcControl
{
#region Constructor

/// <summary>
/// Runs IfcControl's parameterless constructor implicitly and sets nothing else.
/// </summary>
public
IfcCostControl() 
{
}

	
/// <summary>
/// Arguments reach IfcControl in IfcScopeControl's order. With no name-only constructor here,
/// subclasses use this form or the parameterless one.
/// </summary>
public
IfcCostControl  ( IfcGloballyUniqueId   globalId ,	IfcLabel? name ,
		          IfcText? desc , IfcLabel? type , 
                  IfcIdentifier? id )
	: base(globalId, name, desc, type,id)

{
}



#endregion

}
}
