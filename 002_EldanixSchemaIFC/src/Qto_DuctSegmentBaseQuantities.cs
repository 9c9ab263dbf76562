/*
 * Declares an empty Qset subclass distinguished only by its type.
 */
using Eldanix.Schema.IFC;
namespace Eldanix.Schema.IFC
{
    #region Qto_DuctSegmentBaseQuantities Class
    public class Qto_DuctSegmentBaseQuantities : Qset
    { }
    #endregion
}
