/*
 * Transport element kinds 1 to 3; NOTDEFINED 0 is the default, USERDEFINED -1.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcTransportElementTypeEnum
   {
      NOTDEFINED = 0,
      USERDEFINED = -1,
      ELEVATOR = 1,
      ESCALATOR = 2,
      MOVINGWALKWAY = 3
   }
}
