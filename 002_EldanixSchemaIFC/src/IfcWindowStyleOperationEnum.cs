/*
 * Window style panel layouts, SINGLE_PANEL 1 through TRIPLE_PANEL_HORIZONTAL 9, with USERDEFINED
 * -1 and NOTDEFINED 0 as the default.
 */
namespace Eldanix.Schema.IFC
{
   public enum IfcWindowStyleOperationEnum
   {
      SINGLE_PANEL = 1,
      DOUBLE_PANEL_VERTICAL = 2,
      DOUBLE_PANEL_HORIZONTAL = 3,
      TRIPLE_PANEL_VERTICAL = 4,
      TRIPLE_PANEL_BOTTOM = 5,
      TRIPLE_PANEL_TOP = 6,
      TRIPLE_PANEL_LEFT = 7,
      TRIPLE_PANEL_RIGHT = 8,
      TRIPLE_PANEL_HORIZONTAL = 9,
      USERDEFINED = -1,
      NOTDEFINED = 0
   }
}
