// Stand-in for the native types of the outside model importer (foreign object import): object ids,
// the attribute and hierarchy cursors, and the attribute records the cursors hand out. The records
// are laid out by this stand-in; strings are zero-terminated UTF-16 owned by the import database.
using System.Runtime.InteropServices;

#pragma warning disable 0649

internal struct ForeignObjectImport
{
    internal enum ForeignObjectID_e { }

    internal enum AttributeCursorContentType_e
    {
        ACCT_None,
        ACCT_CShapeProfile,
        ACCT_CircleHollowProfile,
        ACCT_CircleProfile,
        ACCT_EllipseProfile,
        ACCT_IShapeProfile,
        ACCT_LShapeProfile,
        ACCT_RectangleHollowProfile,
        ACCT_RectangleProfile,
        ACCT_TShapeProfile,
        ACCT_UShapeProfile,
        ACCT_ZShapeProfile,
        ACCT_CustomProfile,
        ACCT_CustomPropertySet,
        ACCT_WebViewerXml,
        ACCT_Material,
        ACCT_MaterialLayerSetUsage
    }

    internal enum HierarchyRelationType_e
    {
        HRT_Unknown,
        HRT_Aggregation,
        HRT_Composition,
        HRT_Expands,
        HRT_Extends,
        HRT_Grouping,
        HRT_Implementation,
        HRT_Specification
    }

    /// <summary>One imported object: id, file format and class number in that format, 128-bit id and
    /// its kind, bounding box in file units and layer (null when the format has none).</summary>
    internal unsafe struct ForeignObject_s
    {
        public ForeignObjectID_e id;
        public int format;
        public int objectClass;
        public fixed byte guid[16];
        public int guidType;
        public dz_vector_t boundingBoxMin;
        public dz_vector_t boundingBoxMax;
        public char* layer;
    }

    internal struct AttributeCursor { }
    internal struct HierarchyCursor { }
}

internal struct ForeignObjectAttribute
{
    /// <summary>Object class of a CAD (DWG) object, 0 to 48.</summary>
    internal enum AttributeClassDWG_e { }

    /// <summary>A parametric profile: placement, extrusion, name and up to nine dimensions in the order the
    /// profile's IFC definition lists them.</summary>
    internal unsafe struct Profile_s
    {
        public dz_vector_t origin;
        public dz_vector_t referenceAxis;
        public dz_vector_t extrusionDirection;
        public double extrusionLength;
        public char* name;
        public fixed double dimensions[9];
        /// <summary>Contour of a custom profile (x, y pairs), or null.</summary>
        public double* contour;
        public int contourPointCount;
    }

    internal unsafe struct Property_s
    {
        public char* name;
        public char* value;
    }

    internal unsafe struct PropertySet_s
    {
        public char* guid;
        public char* name;
        public char* description;
        public Property_s* properties;
        public int propertyCount;
    }

    /// <summary>The eight texts of a web viewer object: profile, name, material, class, part number,
    /// its prefix and serie, and tool tip.</summary>
    internal unsafe struct WebViewerXml_s
    {
        public char* profile;
        public char* name;
        public char* material;
        public char* classId;
        public char* partNumber;
        public char* partNumberPrefix;
        public char* partNumberSerie;
        public char* toolTip;
    }

    internal unsafe struct Material_s
    {
        public char* name;
        public int hasColor;
        public dz_color_t color;
    }

    internal unsafe struct MaterialLayer_s
    {
        public int hasThickness;
        public double thickness;
        public int ventilation;
        public Material_s material;
    }

    internal unsafe struct MaterialLayerSetUsage_s
    {
        public char* name;
        public int direction;
        public int sense;
        public double offsetFromReferenceLine;
        public MaterialLayer_s* layers;
        public int layerCount;
    }
}
