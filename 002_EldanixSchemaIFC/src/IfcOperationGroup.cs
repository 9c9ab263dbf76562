namespace Eldanix.Schema.IFC
{
  using System.ComponentModel;

  [VersionAttribute(Platform.CUSTOM)]
  [DisplayName("Operation Group")]
  public abstract class IfcOperationGroup : IfcGroup
  {
    protected IfcOperationGroup()
      : base()
    {

    }
  }
}
