/*
 * Declares five classes that each derive from Pset_Material and add no fields or methods of their
 * own, so every instance carries only what the base class defines and the type alone tells them
 * apart.
 */
#region Namespaces


using System.Windows.Forms;

#endregion
#region Pset_MaterialWood
namespace Eldanix.Schema.IFC
{
    public class Pset_MaterialWood : Pset_Material
    {

        #region Constructors

        /// <summary>
        /// The empty body means construction does nothing beyond the implicit call to the
        /// parameterless Pset_Material constructor.
        /// </summary>
        public Pset_MaterialWood()
        {
        }

        #endregion

    } // end of class Pset_MaterialWood
}
#endregion

#region Pset_MaterialWoodBeam
namespace Eldanix.Schema.IFC
{
    public class Pset_MaterialWoodBeam : Pset_Material
    {

        #region Constructors

        public Pset_MaterialWoodBeam()
        {
        }

        #endregion

    } // end of class Pset_MaterialWoodBeam
}
#endregion

#region Pset_MaterialWoodPanel
namespace Eldanix.Schema.IFC
{
    public class Pset_MaterialWoodPanel : Pset_Material
    {

        #region Constructors

        public Pset_MaterialWoodPanel()
        {
        }

        #endregion

    } // end of class Pset_MaterialWoodPanel
}
#endregion

#region Pset_MaterialHygroscopic
namespace Eldanix.Schema.IFC
{

    /// <summary>
    /// Like the wood classes above, it declares no members.
    /// </summary>
    public class Pset_MaterialHygroscopic : Pset_Material
    {

        #region Constructors

        public Pset_MaterialHygroscopic()
        {
        }

        #endregion

    } // end of class Pset_MaterialHygroscopic
}
#endregion

#region Pset_MaterialOptical
namespace Eldanix.Schema.IFC
{

    /// <summary>
    /// Its only difference from Pset_Material and the other classes here is its type name.
    /// </summary>
    public class Pset_MaterialOptical : Pset_Material
    {

        #region Constructors

        public Pset_MaterialOptical()
        {
        }

        #endregion

    } // end of class Pset_MaterialOptical
}
#endregion
