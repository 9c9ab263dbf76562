namespace Eldanix.Schema.IFC
{
  using System;
  using System.ComponentModel;
  using System.Runtime.Serialization;

  [Serializable]
  [Representation(RepresentationIdentifier.Undefined,RepresentationType.Edge,typeof(IfcEdge))]
  [DataContract, DisplayName("Structural Linear Action")]
  public class IfcStructuralLinearAction : IfcStructuralCurveAction
  {
    public IfcStructuralLinearAction()
      : base()
    {

    }
  }
}
