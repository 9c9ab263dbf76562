/*
 * Declares a quantity set class that adds no members to Qset.
 */
using DevComponents.DotNetBar;
using Eldanix.Schema;



namespace Eldanix.Schema.IFC
{
    public class Qto_InterceptorBaseQuantities : Qset
    {


    }
}
