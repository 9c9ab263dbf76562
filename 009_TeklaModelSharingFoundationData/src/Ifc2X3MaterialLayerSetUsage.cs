using System.Collections.Generic;
using System.Linq;

namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Represents a read-only data structure that corresponds to the Ifc2X3 IfcMaterialLayerSetUsage
    /// </summary>
    public class Ifc2X3MaterialLayerSetUsage : System.IEquatable<Ifc2X3MaterialLayerSetUsage>
    {
        /// <summary>
        /// All fields are set once in the constructor and never changed, which is what keeps the
        /// type read-only.
        /// </summary>
        private readonly string _layerSetName;
        private readonly Ifc2X3MaterialDirection _direction;
        private readonly Ifc2X3MaterialSense _sense;
        private readonly LengthMeasure _offsetFromReferenceLine;
        private readonly IEnumerable<Ifc2X3MaterialLayer> _materialLayers;

        /// <summary>
        /// Creates an instance of Ifc2X3MaterialLayerSetUsage
        /// </summary>
        /// <param name="layerSetName">The name of the object as it is available in IFC file.</param>
        /// <param name="direction">The layer set direction.</param>
        /// <param name="sense">The direction sense.</param>
        /// <param name="offsetFromReferenceLine">The offset of the Layer Set which is measured orthogonal to the layer set direction.</param>
        /// <param name="materialLayers">The collection of layers in the layer set.</param>
        public Ifc2X3MaterialLayerSetUsage(string layerSetName, Ifc2X3MaterialDirection direction, Ifc2X3MaterialSense sense, LengthMeasure offsetFromReferenceLine, IEnumerable<Ifc2X3MaterialLayer> materialLayers)
        {
            // No argument is checked here; null values are stored as they are.
            _layerSetName = layerSetName;
            _direction = direction;
            _sense = sense;
            _offsetFromReferenceLine = offsetFromReferenceLine;
            // The layer collection is kept as the same reference that was passed, not copied. If a
            // caller later changes that collection, what MaterialLayers returns changes too.
            _materialLayers = materialLayers;
        }

        /// <summary>The name of the object as it is available in IFC file.</summary> 
        public string LayerSetName
        {
            get { return _layerSetName; }
        }

        /// <summary>The layer set direction.</summary> 
        public Ifc2X3MaterialDirection Direction
        {
            get { return _direction; }
        }

        /// <summary>The direction sense.</summary> 
        public Ifc2X3MaterialSense Sense
        {
            get { return _sense; }
        }

        /// <summary>The offset of the Layer Set which is measured orthogonal to the layer set direction.</summary> 
        public LengthMeasure OffsetFromReferenceLine
        {
            get { return _offsetFromReferenceLine; }
        }

        /// <summary>The collection of layers in the layer set.</summary> 
        public IEnumerable<Ifc2X3MaterialLayer> MaterialLayers
        {
            get { return _materialLayers; }
        }

        /// <summary>Evaluates equality with other Ifc2X3MaterialLayerSetUsage instance by comparing the values of all members.</summary>
        public bool Equals(Ifc2X3MaterialLayerSetUsage other)
        {
            return (_layerSetName.Equals(other._layerSetName) &&
                    _direction.Equals(other._direction) &&
                    _sense.Equals(other._sense) &&
                    _offsetFromReferenceLine.Equals(other._offsetFromReferenceLine) &&
                    (_materialLayers == other._materialLayers ||
                     (_materialLayers != null && other._materialLayers != null &&
                      _materialLayers.SequenceEqual(other._materialLayers))));
        }

        /// <summary>Returns the hashcode for this instance.</summary>
        public override int GetHashCode()
        {
            // The hash combines the same five members that Equals compares, the layers by their
            // count. Instances that are equal by Equals therefore hash alike, as long as each
            // member's own Equals and GetHashCode agree.
            return (_layerSetName.GetHashCode() ^
                    _direction.GetHashCode() ^
                    _sense.GetHashCode() ^
                    _offsetFromReferenceLine.GetHashCode() ^
                    _materialLayers.Count().GetHashCode());
        }

        /// <summary>Evaluates equality with other object.</summary>
        public override bool Equals(object obj)
        {
			// The type test also rejects null, so the typed overload is reached only with a
			// non-null instance of this class.
			return obj is Ifc2X3MaterialLayerSetUsage && Equals((Ifc2X3MaterialLayerSetUsage) obj);
        }
    }
}
