/*
 * Converts the native importer's and engine's records to managed values and back, without keeping
 * any state. Every profile wrapper reads the same header through the small helpers (origin,
 * reference axis, extrusion direction, extrusion length, name) and then passes the record's
 * dimensions array in index order. Contour, property and layer records are walked up to their own
 * counts. Text is read from null-terminated character pointers, with a null pointer kept as null.
 * Colours map 0..255 channels to 0..1 floats; positions are divided by 1000 on the way to the
 * engine and multiplied by 1000 on the way back, while directions pass unscaled. Every pointer
 * argument is dereferenced directly, so it must point to a live record for the whole call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Tekla.Common.Geometry;
using Tekla.Common.Geometry.Topology;
using Tekla.ModelSharingFoundation.Data;

/// <summary>
/// Conversions between the importer's and the engine's native records and the managed types:
/// attribute records to the IFC 2x3 attribute classes, colours to the engine's float colours.
/// </summary>
internal partial class NativeModule
{
    #region Colours

    /// <summary>
    /// Each 0..255 channel becomes 0..1; R = 255 gives 1.0.
    /// </summary>
    internal static dz_color_t ToDzColor(Color color)
    {
        // A half-transparent alpha of 128 becomes 128 / 255 ≈ 0.502.
        return new dz_color_t { red = color.R / 255f, green = color.G / 255f, blue = color.B / 255f, alpha = color.A / 255f };
    }

    /// <summary>
    /// Gives exactly what ToDzColor gives, because it only calls it.
    /// </summary>
    internal static dz_color_t ConvertColor(Color color)
    {
        return ToDzColor(color);
    }

    private static Color ToColor(dz_color_t color)
    {
        // The inverse of ToDzColor, rounding each channel to the nearest integer: red 0.5 gives
        // 127.5, and Math.Round's default to-even rule makes that 128. FromArgb takes alpha first,
        // and it throws ArgumentException when a float outside 0..1 produces a channel outside
        // 0..255.
        return Color.FromArgb((int)Math.Round(color.alpha * 255), (int)Math.Round(color.red * 255), (int)Math.Round(color.green * 255), (int)Math.Round(color.blue * 255));
    }

    #endregion

    #region Attribute records

    private static unsafe string ToText(char* text)
    {
        // A null pointer yields null instead of being read, so a missing text stays
        // distinguishable from an empty one.
        return text == null ? null : ReadNullTerminatedString(text);
    }

    private static LengthMeasure Length(double value)
    {
        return new LengthMeasure(value);
    }

    private static unsafe PositionVector Origin(ForeignObjectAttribute.Profile_s* profile)
    {
        // The three components are copied one by one from the record's origin.
        return new PositionVector(profile->origin.x, profile->origin.y, profile->origin.z);
    }

    private static unsafe UnitVector ReferenceAxis(ForeignObjectAttribute.Profile_s* profile)
    {
        // Unlike ExtrusionDirection, the components reach UnitVector without being normalized
        // here.
        return new UnitVector(profile->referenceAxis.x, profile->referenceAxis.y, profile->referenceAxis.z);
    }

    private static unsafe DirectionVector ExtrusionDirection(ForeignObjectAttribute.Profile_s* profile)
    {
        // The record's direction is normalized before it becomes a DirectionVector, so (0, 0, 2)
        // gives (0, 0, 1).
        return new Vector3(profile->extrusionDirection.x, profile->extrusionDirection.y, profile->extrusionDirection.z).GetNormalized();
    }

    private static unsafe LengthMeasure Dimension(ForeignObjectAttribute.Profile_s* profile, int index)
    {
        // The index is used as given. Each wrapper below passes only the indices its profile type
        // reads, counting from 0.
        return Length(profile->dimensions[index]);
    }

    internal static unsafe Ifc2X3CShapeProfile WrapCShapeProfile(ForeignObjectAttribute.Profile_s* p)
    {
        // Every wrapper passes the five header values first and then the dimensions in index
        // order. The C-shape takes dimensions 0 to 4.
        return new Ifc2X3CShapeProfile(Origin(p), ReferenceAxis(p), ExtrusionDirection(p), Length(p->extrusionLength), ToText(p->name),
            Dimension(p, 0), Dimension(p, 1), Dimension(p, 2), Dimension(p, 3), Dimension(p, 4));
    }

    internal static unsafe Ifc2X3CircleHollowProfile WrapCircleHollowProfile(ForeignObjectAttribute.Profile_s* p)
    {
        return new Ifc2X3CircleHollowProfile(Origin(p), ReferenceAxis(p), ExtrusionDirection(p), Length(p->extrusionLength), ToText(p->name), Dimension(p, 0), Dimension(p, 1));
    }

    internal static unsafe Ifc2X3CircleProfile WrapCircleProfile(ForeignObjectAttribute.Profile_s* p)
    {
        return new Ifc2X3CircleProfile(Origin(p), ReferenceAxis(p), ExtrusionDirection(p), Length(p->extrusionLength), ToText(p->name), Dimension(p, 0));
    }

    internal static unsafe Ifc2X3EllipseProfile WrapEllipseProfile(ForeignObjectAttribute.Profile_s* p)
    {
        return new Ifc2X3EllipseProfile(Origin(p), ReferenceAxis(p), ExtrusionDirection(p), Length(p->extrusionLength), ToText(p->name), Dimension(p, 0), Dimension(p, 1));
    }

    internal static unsafe Ifc2X3IShapeProfile WrapIShapeProfile(ForeignObjectAttribute.Profile_s* p)
    {
        // Reads the same five dimension slots as the C-shape.
        return new Ifc2X3IShapeProfile(Origin(p), ReferenceAxis(p), ExtrusionDirection(p), Length(p->extrusionLength), ToText(p->name),
            Dimension(p, 0), Dimension(p, 1), Dimension(p, 2), Dimension(p, 3), Dimension(p, 4));
    }

    internal static unsafe Ifc2X3LShapeProfile WrapLShapeProfile(ForeignObjectAttribute.Profile_s* p)
    {
        // Six dimensions, 0 to 5.
        return new Ifc2X3LShapeProfile(Origin(p), ReferenceAxis(p), ExtrusionDirection(p), Length(p->extrusionLength), ToText(p->name),
            Dimension(p, 0), Dimension(p, 1), Dimension(p, 2), Dimension(p, 3), Dimension(p, 4), Dimension(p, 5));
    }

    internal static unsafe Ifc2X3RectangleHollowProfile WrapRectangleHollowProfile(ForeignObjectAttribute.Profile_s* p)
    {
        return new Ifc2X3RectangleHollowProfile(Origin(p), ReferenceAxis(p), ExtrusionDirection(p), Length(p->extrusionLength), ToText(p->name),
            Dimension(p, 0), Dimension(p, 1), Dimension(p, 2), Dimension(p, 3), Dimension(p, 4));
    }

    internal static unsafe Ifc2X3RectangleProfile WrapRectangleProfile(ForeignObjectAttribute.Profile_s* p)
    {
        return new Ifc2X3RectangleProfile(Origin(p), ReferenceAxis(p), ExtrusionDirection(p), Length(p->extrusionLength), ToText(p->name), Dimension(p, 0), Dimension(p, 1));
    }

    internal static unsafe Ifc2X3TShapeProfile WrapTShapeProfile(ForeignObjectAttribute.Profile_s* p)
    {
        // Nine dimensions, 0 to 8, the most of any profile here.
        return new Ifc2X3TShapeProfile(Origin(p), ReferenceAxis(p), ExtrusionDirection(p), Length(p->extrusionLength), ToText(p->name),
            Dimension(p, 0), Dimension(p, 1), Dimension(p, 2), Dimension(p, 3), Dimension(p, 4), Dimension(p, 5), Dimension(p, 6), Dimension(p, 7), Dimension(p, 8));
    }

    internal static unsafe Ifc2X3UShapeProfile WrapUShapeProfile(ForeignObjectAttribute.Profile_s* p)
    {
        // Seven dimensions, 0 to 6.
        return new Ifc2X3UShapeProfile(Origin(p), ReferenceAxis(p), ExtrusionDirection(p), Length(p->extrusionLength), ToText(p->name),
            Dimension(p, 0), Dimension(p, 1), Dimension(p, 2), Dimension(p, 3), Dimension(p, 4), Dimension(p, 5), Dimension(p, 6));
    }

    internal static unsafe Ifc2X3ZShapeProfile WrapZShapeProfile(ForeignObjectAttribute.Profile_s* p)
    {
        return new Ifc2X3ZShapeProfile(Origin(p), ReferenceAxis(p), ExtrusionDirection(p), Length(p->extrusionLength), ToText(p->name),
            Dimension(p, 0), Dimension(p, 1), Dimension(p, 2), Dimension(p, 3), Dimension(p, 4), Dimension(p, 5));
    }

    internal static unsafe Ifc2X3ArbitraryClosedProfile WrapCustomProfile(ForeignObjectAttribute.Profile_s* p)
    {
        // The contour is a flat array of x, y pairs. Point i comes from slots 2i and 2i + 1, so a
        // count of 3 reads slots 0 to 5, and a count of 0 gives an empty contour.
        var points = new List<Vector2>();
        for (int index = 0; index < p->contourPointCount; index++)
        {
            points.Add(new Vector2(p->contour[2 * index], p->contour[2 * index + 1]));
        }
        return new Ifc2X3ArbitraryClosedProfile(Origin(p), ReferenceAxis(p), ExtrusionDirection(p), Length(p->extrusionLength), ToText(p->name), new Contour2(points));
    }

    /// <summary>
    /// Each property becomes a single value holding its text.
    /// </summary>
    internal static unsafe Ifc2X3PropertySet WrapCustomPropertySet(ForeignObjectAttribute.PropertySet_s* p)
    {
        var properties = new List<object>();
        for (int index = 0; index < p->propertyCount; index++)
        {
            // Each property passes an empty string as its second argument, and its name and value
            // texts may be null.
            properties.Add(new Ifc2X3PropertySingleValue(ToText(p->properties[index].name), string.Empty, ToText(p->properties[index].value)));
        }
        Guid guid;
        // When the text is null or does not parse, TryParse returns false without throwing and
        // leaves guid at its default value; that return value is not checked.
        Guid.TryParse(ToText(p->guid), out guid);
        return new Ifc2X3PropertySet(guid, ToText(p->name), ToText(p->description), properties);
    }

    internal static unsafe WebViewerXmlAttributes WrapWebViewerXml(ForeignObjectAttribute.WebViewerXml_s* p)
    {
        // All eight texts are read in record order, and each null pointer becomes null.
        return new WebViewerXmlAttributes(ToText(p->profile), ToText(p->name), ToText(p->material), ToText(p->classId), ToText(p->partNumber), ToText(p->partNumberPrefix), ToText(p->partNumberSerie), ToText(p->toolTip));
    }

    internal static unsafe Ifc2X3Material WrapMaterial(ForeignObjectAttribute.Material_s* p)
    {
        // A colour is attached only when hasColor is non-zero; otherwise the material gets a null
        // colour rather than one converted from the record's unused fields.
        return new Ifc2X3Material(ToText(p->name), p->hasColor != 0 ? ToColor(p->color) : (Color?)null);
    }

    internal static unsafe Ifc2X3MaterialLayerSetUsage WrapMaterialLayerSetUsage(ForeignObjectAttribute.MaterialLayerSetUsage_s* p)
    {
        var layers = new List<Ifc2X3MaterialLayer>();
        for (int index = 0; index < p->layerCount; index++)
        {
            // Takes the address of the layer inside the array, so the embedded material is passed
            // to WrapMaterial without copying the record.
            ForeignObjectAttribute.MaterialLayer_s* layer = &p->layers[index];
            // The thickness is null when hasThickness is zero. Ventilation is cast directly, so
            // the native and managed numeric values must agree.
            layers.Add(new Ifc2X3MaterialLayer(layer->hasThickness != 0 ? Length(layer->thickness) : (LengthMeasure?)null, (Ifc2X3MaterialVentilation)layer->ventilation, WrapMaterial(&layer->material)));
        }
        // Direction and sense are also cast directly by number. A layer count of zero gives an
        // empty layer list.
        return new Ifc2X3MaterialLayerSetUsage(ToText(p->name), (Ifc2X3MaterialDirection)p->direction, (Ifc2X3MaterialSense)p->sense, Length(p->offsetFromReferenceLine), layers);
    }

    #endregion

    #region Engine vectors

    /// <summary>
    /// Millimetres to the engine's metres.
    /// </summary>
    internal static dz_vector_t ToDzPoint(Vector3 point)
    {
        // (1500, 0, -250) mm becomes (1.5, 0, -0.25) m.
        return new dz_vector_t { x = point.X / 1000.0, y = point.Y / 1000.0, z = point.Z / 1000.0 };
    }

    internal static Vector3 FromDzPoint(dz_vector_t point)
    {
        // The inverse of ToDzPoint, so 1.5 m returns as 1500 mm, up to floating-point rounding.
        return new Vector3(point.x * 1000.0, point.y * 1000.0, point.z * 1000.0);
    }

    internal static dz_vector_t ToDzDirection(Vector3 direction)
    {
        // A direction only gives a heading, so its components pass unscaled; running it through
        // ToDzPoint would shrink it by a factor of 1000.
        return new dz_vector_t { x = direction.X, y = direction.Y, z = direction.Z };
    }

    #endregion
}
