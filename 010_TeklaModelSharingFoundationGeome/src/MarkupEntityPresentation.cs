using System.Drawing;
using Tekla.ModelSharingFoundation.Data;

namespace Tekla.ModelSharingFoundation.GeometricModel
{
    /// <summary>
    /// Holder struct for passing colors and line widths for markup entities.
    /// </summary>
    public struct MarkupEntityPresentation
    {
        /// <summary>
        /// Each slot pairs a colour with a line width, so the light and dark variants can differ in
        /// thickness as well as colour.
        /// </summary>
        public MarkupEntityPresentation(Material primary, Material primaryLight, Material primaryDark, Material secondary, Material secondaryLight, Material secondaryDark)
            : this()
        {
            Primary = primary;
            PrimaryLight = primaryLight;
            PrimaryDark = primaryDark;
            Secondary = secondary;
            SecondaryLight = secondaryLight;
            SecondaryDark = secondaryDark;
        }
        /// <summary>
        /// Primary color.
        /// </summary>
        public Material Primary { get; private set; }

        /// <summary>
        /// Primary color light thickness version.
        /// </summary>
        public Material PrimaryLight { get; private set; }

        /// <summary>
        /// Primary color dark thickness version.
        /// </summary>
        public Material PrimaryDark { get; private set; }

        /// <summary>
        /// Secondary color.
        /// </summary>
        public Material Secondary { get; private set; }

        /// <summary>
        /// Secondary color light thickness version.
        /// </summary>
        public Material SecondaryLight { get; private set; }

        /// <summary>
        /// Secondary color dark thickness version.
        /// </summary>
        public Material SecondaryDark { get; private set; }

        /// <summary>
        /// Color by material type.
        /// </summary>
        /// <param name="materialType">Material type.</param>
        /// <returns>Color.</returns>
        public Material this[MarkupMaterialType materialType]
        {
            get
            {
                // Any value not matched below, including Primary itself and undefined enum values,
                // falls back to Primary rather than throwing.
                switch (materialType)
                {
                    case MarkupMaterialType.PrimaryLight:
                        return PrimaryLight;
                    case MarkupMaterialType.PrimaryDark:
                        return PrimaryDark;
                    case MarkupMaterialType.Secondary:
                        return Secondary;
                    case MarkupMaterialType.SecondaryLight:
                        return SecondaryLight;
                    case MarkupMaterialType.SecondaryDark:
                        return SecondaryDark;
                    default:
                        return Primary;
                }
            }
        }

        /// <summary>
        /// Immutable colour and line width pair; a default instance carries the default Color and
        /// the zero value of MarkupEntityLineWidth.
        /// </summary>
        public struct Material
        {
            public Material(Color color, MarkupEntityLineWidth lineWidth)
                : this()
            {
                MarkupColor = color;
                LineWidth = lineWidth;
            }

            public Color MarkupColor { get; private set; }

            public MarkupEntityLineWidth LineWidth { get; private set; }
        }
    }
}
