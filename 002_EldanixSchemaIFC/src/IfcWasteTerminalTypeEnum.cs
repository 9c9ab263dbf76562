/*
 * Waste terminal kinds marked for the plumbing and fire protection domain; NOTDEFINED 0 is the
 * default.
 */
namespace Eldanix.Schema.IFC
{
   [DomainSchema(Division.IfcPlumbingFireProtectionDomain)]
   public enum IfcWasteTerminalTypeEnum
   {
      FLOORTRAP = 1,
      FLOORWASTE = 2,
      GULLYSUMP = 3,
      GULLYTRAP = 4,
      /// <summary>
      /// Numbering jumps from 4 to 8, so integers 5 to 7 cast to this type have no name.
      /// </summary>
      ROOFDRAIN = 8,
      WASTEDISPOSALUNIT = 9,
      WASTETRAP = 10,
      USERDEFINED = -1,
      NOTDEFINED = 0
   }
}
