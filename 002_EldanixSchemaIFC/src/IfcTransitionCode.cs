/*
 * Transition codes 1 to 4, from DISCONTINUOUS to CONTSAMEGRADIENTSAMECURVATURE; no member is 0, so
 * the default has no name.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcTransitionCode
   {
      DISCONTINUOUS = 1,
      CONTINUOUS = 2,
      CONTSAMEGRADIENT = 3,
      CONTSAMEGRADIENTSAMECURVATURE = 4
   }
}
