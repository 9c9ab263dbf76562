using System.Drawing;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
    /// <summary>
    /// Look of reference objects as the engine takes it when a material is created.
    /// </summary>
    public class Material
    {
        public Color SurfaceColor { get; set; }

        public Color EdgeLineColor { get; set; }

        public MaterialShininess MaterialShininess { get; set; }

        public bool FogEffectEnabled { get; set; }

        public bool DynamicClippingEnabled { get; set; }

        public bool LightingEnabled { get; set; }

        public bool EdgeLineForceDraw { get; set; }
    }
}
