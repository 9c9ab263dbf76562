/*
 * Time series data kinds 1 to 6; NOTDEFINED is 0, the default, and there is no USERDEFINED member.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcTimeSeriesDataTypeEnum
   {
      CONTINUOUS = 1,
      DISCRETE = 2,
      DISCRETEBINARY = 3,
      PIECEWISEBINARY = 4,
      PIECEWISECONSTANT = 5,
      PIECEWISECONTINUOUS = 6,
      NOTDEFINED = 0
   }
}
