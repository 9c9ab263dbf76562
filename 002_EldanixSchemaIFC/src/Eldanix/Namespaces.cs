// Namespaces the files name in using lines but take nothing from; declared once here so those lines resolve.
namespace Eldanix.Add { }
namespace Eldanix.Attributes { }
namespace Eldanix.Core { }
namespace Eldanix.Data.Xml { }
namespace Eldanix.Extensions { }
namespace Eldanix.Geometry { }
namespace Eldanix.Meta { }
namespace Eldanix.Numeric { }
namespace Eldanix.STEP { }
namespace Eldanix.Schema.IFC.IO { }
namespace Eldanix.Schema.IFC.Resource.DataTypes { }
namespace Eldanix.Schema.OpenBIM { }
namespace OWL { }
namespace BuildingSmart.IFC.UoM { }
namespace DevComponents.DotNetBar { }
namespace Microsoft.Xna.Framework { }
