/*
 * Window panel operations numbered 1 to 13, with NOTDEFINED as 0 and thus the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcWindowPanelOperationEnum
   {
      SIDEHUNGRIGHTHAND = 1,
      SIDEHUNGLEFTHAND = 2,
      TILTANDTURNRIGHTHAND = 3,
      TILTANDTURNLEFTHAND = 4,
      TOPHUNG = 5,
      BOTTOMHUNG = 6,
      PIVOTHORIZONTAL = 7,
      PIVOTVERTICAL = 8,
      SLIDINGHORIZONTAL = 9,
      SLIDINGVERTICAL = 10,
      REMOVABLECASEMENT = 11,
      FIXEDCASEMENT = 12,
      /// <summary>
      /// OTHEROPERATION is an ordinary value, 13; this enum has no USERDEFINED -1 member.
      /// </summary>
      OTHEROPERATION = 13,
      NOTDEFINED = 0
   }
}
