/*
 * One layer of a layered material: an optional thickness, a ventilation value and a material.
 * Equality and hashing combine all three fields, with the material compared through
 * Ifc2X3Material's own value equality. ToString builds a one-line description and leaves out the
 * thickness when it is absent.
 */
using System;
using System.Linq;
using System.Text;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    public class Ifc2X3MaterialLayer : IEquatable<Ifc2X3MaterialLayer>
    {
        /// <summary>
        /// The thickness is nullable, so an unknown thickness stays distinguishable from a
        /// thickness of zero.
        /// </summary>
        private readonly LengthMeasure? _layerThickness;
        private readonly Ifc2X3MaterialVentilation _ventilation;
        /// <summary>
        /// Internal data structure containing information about the Ifc Material.
        /// </summary>
        private readonly Ifc2X3Material _material;

        public Ifc2X3MaterialLayer(LengthMeasure? layerThickness, Ifc2X3MaterialVentilation ventilation, Ifc2X3Material material)
        {
            _layerThickness = layerThickness;
            _ventilation = ventilation;
            _material = material;
        }

        /// <summary>
        /// The layer thickness.
        /// </summary>
        public LengthMeasure? LayerThickness
        {
            get { return _layerThickness; }
        }

        /// <summary>
        /// The layer ventilation.
        /// </summary>
        public Ifc2X3MaterialVentilation Ventilated
        {
            get { return _ventilation; }
        }

        /// <summary>
        /// The material.
        /// </summary>
        public Ifc2X3Material Material
        {
            get { return _material; }
        }

        #region IEquatable<Ifc2X3MaterialLayer> Members

        public bool Equals(Ifc2X3MaterialLayer other)
        {
            // All three parts must match. Two layers with no thickness compare equal on that part,
            // while a missing thickness never equals a present one, even one of zero.
            return this._layerThickness.Equals(other._layerThickness) &&
                this._ventilation.Equals(other._ventilation) &&
                this._material.Equals(other._material);
        }

        #endregion

        public override int GetHashCode()
        {
            // The hash XORs the three parts' hashes. A missing thickness contributes 0, so it
            // matches Equals: equal layers always hash the same.
            int result = this._layerThickness.GetHashCode();
            result ^= this._ventilation.GetHashCode();
            result ^= this._material.GetHashCode();
            return result;
        }

        public override bool Equals(Object obj)
        {
            return (obj is Ifc2X3MaterialLayer) && Equals((Ifc2X3MaterialLayer)obj);
        }

        public override String ToString()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append(_material);
            // The thickness text is added only when a value is present. A layer without thickness
            // therefore goes from the material text straight to the ventilation text.
            if (_layerThickness.HasValue)
                builder.AppendFormat(" LayerThickness {0}", _layerThickness.Value);
            builder.AppendFormat(" {0}", _ventilation);
            builder.AppendFormat(" {0}", _material);

            return builder.ToString();
        }
    }
}
