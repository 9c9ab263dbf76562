using System;
using System.ComponentModel;
using System.Runtime.Serialization;


namespace Eldanix.Schema.IFC
{
  [Serializable]
  [Specialization("PredefinedType", "ObjectType")]
  [DataContract, DisplayName("Structural Planar Action")]
  public class IfcStructuralPlanarAction : IfcStructuralSurfaceAction
  {
    public IfcStructuralPlanarAction(IfcStructuralLoadPlanarForce load)
      : base(load)
    {

    }
  }
}
