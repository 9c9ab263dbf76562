/*
 * Declares four material property-set classes and two pairs of reinforcing element occurrence and
 * type classes, none of which adds fields or logic. Every constructor only chains to its base, so
 * all behaviour comes from Pset_Material, IfcReinforcingElement and IfcReinforcingElementType.
 * Within each pair, the occurrence class names its type class through TypeUse and the type class
 * names the occurrence back through Occurrence. Renaming one class therefore means updating the
 * attribute on its partner.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using Eldanix.Schema;
////////////////////////////////////////////////////////////////////////////////////////

namespace Eldanix.Schema.IFC
{

///////////////////////////////////////////////////////////////////////////////////////
/// <summary>
///  Pset_MaterialWater
/// </summary>

public  class Pset_MaterialWater : Pset_Material
{

/// <summary>
/// Adds nothing to Pset_Material, so an instance differs from the base only in its runtime type;
/// the next three property sets are built the same way.
/// </summary>
public Pset_MaterialWater() :
base() { } // end constructor

}
// end class

///////////////////////////////////////////////////////////////////////////////////////
/// <summary>
///  Pset_MaterialFuel
/// </summary>

public  class Pset_MaterialFuel : Pset_Material
{

/// <summary>
/// Any initial state comes from the Pset_Material constructor.
/// </summary>
public Pset_MaterialFuel() :
base() { } // end constructor

}
// end class

///////////////////////////////////////////////////////////////////////////////////////
/// <summary>
///  Pset_MaterialCombustion
/// </summary>

public  class Pset_MaterialCombustion : Pset_Material
{

public Pset_MaterialCombustion() :
base() { } // end constructor

}
// end class

///////////////////////////////////////////////////////////////////////////////////////
/// <summary>
///  Pset_MaterialEnergyCalculation
/// </summary>

public  class Pset_MaterialEnergyCalculation : Pset_Material
{

public Pset_MaterialEnergyCalculation() :
base() { } // end constructor

}
// end class

///////////////////////////////////////////////////////////////////////////////////////
/// <summary>
///  Tendon
/// </summary>

[System.Serializable]
[System.ComponentModel.DisplayName("Tendon")]
[TypeUse(typeof(IfcTendonType))]
[DataContractAttribute]
[Specialization("PredefinedType", "ObjectType")]
[DomainSchema(Division.IfcStructuralElementsDomain)]
[System.Obsolete]
[Version(Platform.UNSET, Platform.IFC2x4)]

public  class IfcTendon : IfcReinforcingElement
{

/// <summary>
/// System.Obsolete without an error flag makes code that uses this class compile with warnings
/// rather than fail.
/// </summary>
public IfcTendon() :
base() { } // end constructor

}
// end class

///////////////////////////////////////////////////////////////////////////////////////
/// <summary>
///  Tendon
/// </summary>

[System.Serializable]
[System.Obsolete]
[Specialization("PredefinedType", "ObjectType")]
[System.ComponentModel.DisplayName("Tendon")]
[Occurrence(typeof(IfcTendon))]
[DataContractAttribute]

public  class IfcTendonType : IfcReinforcingElementType
{

/// <summary>
/// Mirrors IfcTendon's TypeUse entry through its Occurrence attribute; the constructor sets
/// nothing.
/// </summary>
public IfcTendonType() :
base() { } // end constructor

}
// end class

///////////////////////////////////////////////////////////////////////////////////////
/// <summary>
///  ReinforcingMesh
/// </summary>

[System.Serializable]
[System.ComponentModel.DisplayName("Reinforcing Mesh")]
[DataContractAttribute]
[System.Obsolete]
[PropertyUse(typeof(Pset_ReinforcingBarBendingsBECCommon))]
[TypeUse(typeof(IfcReinforcingMeshType))]
[DomainSchema(Division.IfcStructuralElementsDomain)]

public  class IfcReinforcingMesh : IfcReinforcingElement
{

/// <summary>
/// Besides its type pairing, the PropertyUse attribute links this element to
/// Pset_ReinforcingBarBendingsBECCommon.
/// </summary>
public IfcReinforcingMesh() :
base() { } // end constructor

}
// end class

///////////////////////////////////////////////////////////////////////////////////////
/// <summary>
///  ReinforcingMesh
/// </summary>

[System.Serializable]
[DataContractAttribute]
[System.ComponentModel.DisplayName("Reinforcing Mesh")]
[Occurrence(typeof(IfcReinforcingMesh))]

public  class IfcReinforcingMeshType : IfcReinforcingElementType
{

/// <summary>
/// Unlike IfcTendonType, this class has no Obsolete attribute, so using it raises no obsolete
/// warning.
/// </summary>
public IfcReinforcingMeshType() :
base() { } // end constructor

}
// end class

///////////////////////////////////////////////////////////////////////////////////////
// END NAMESPACE
}

// EOF
