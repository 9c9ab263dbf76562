/*
 * Registers display materials with a geometric model at most once for each distinct material
 * value, and defines the immutable material value and a typed container of markup entities.
 * ReferenceObjectMaterials.Add first looks the Material up in a dictionary. On a miss it copies
 * the material's settings into an interop material, asks the geometric model to create a reference
 * object material, and adds the resulting pair to an observable collection. That collection's
 * change handler is what fills both lookup dictionaries. Material's value equality and hash code
 * are what let a later equal material find the earlier registration.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.Data.Interop;

namespace Tekla.ModelSharingFoundation.GeometricModel
{
    internal class ReferenceObjectMaterials
    {
        /// <summary>
        /// Interop model that creates materials and issues their ids; it is set once by the
        /// constructor.
        /// </summary>
        private readonly Tekla.ModelSharingFoundation.Data.Interop.GeometricModel _geometricModel;
        /// <summary>
        /// Master list of registered materials; additions and removals here drive both dictionaries
        /// through the handler hooked in the constructor.
        /// </summary>
        private readonly ObservableCollection<ReferenceObjectMaterial> _referenceObjectMaterials = new ObservableCollection<ReferenceObjectMaterial>();
        /// <summary>
        /// Keyed by Material's value equality, so two separately built Materials with identical
        /// settings map to the same entry.
        /// </summary>
        private readonly Dictionary<Material, ReferenceObjectMaterial> _referenceObjectMaterialsByMaterial = new Dictionary<Material, ReferenceObjectMaterial>();
        /// <summary>
        /// Reverse index from model id to entry, filled and emptied alongside the by-material
        /// index.
        /// </summary>
        private readonly Dictionary<ReferenceObjectMaterialId, ReferenceObjectMaterial> _referenceObjectMaterialsById = new Dictionary<ReferenceObjectMaterialId, ReferenceObjectMaterial>();

        internal ReferenceObjectMaterials(Tekla.ModelSharingFoundation.Data.Interop.GeometricModel geometricModel)
        {
            _geometricModel = geometricModel;
            // Hooking the handler before any Add makes every later addition reach both
            // dictionaries; without it the lookup in Add would never hit, and each call would
            // create a new model material.
            _referenceObjectMaterials.CollectionChanged += ReferenceObjectMaterialsCollectionChanged;
        }

        /// <summary>
        /// Returns the id for a material, creating it in the model only on the first request for
        /// that value. For example, two calls with equal Materials: the first creates and caches an
        /// entry, and the second returns the cached id without touching the model.
        /// </summary>
        internal ReferenceObjectMaterialId Add(Material material)
        {
            ReferenceObjectMaterial referenceObjectMaterial;

            if (_referenceObjectMaterialsByMaterial.TryGetValue(material, out referenceObjectMaterial))
            {
                return referenceObjectMaterial.ReferenceObjectMaterialId;
            }
            else
            {
                // Copies every setting except shininess, which is mapped below because the interop
                // side has its own enum.
                var materialData = new Data.Interop.Material
                                       {
                                           SurfaceColor = material.SurfaceColor,
                                           EdgeLineColor = material.EdgelineColor,
                                           FogEffectEnabled = material.FogEffectEnabled,
                                           DynamicClippingEnabled = material.DynamicClippingEnabled,
                                           LightingEnabled = material.LightingEnabled,
                                           EdgeLineForceDraw = material.EdgelineForceDrawEnabled
                                       };

                // Maps each shininess member by name; any other value, such as an integer cast to
                // the enum, throws before the model is called, so nothing is created or cached.
                switch (material.Shininess)
                {
                    case MaterialShininess.None:
                        materialData.MaterialShininess = Data.Interop.MaterialShininess.None;
                        break;
                    case MaterialShininess.Low:
                        materialData.MaterialShininess = Data.Interop.MaterialShininess.Low;
                        break;
                    case MaterialShininess.Medium:
                        materialData.MaterialShininess = Data.Interop.MaterialShininess.Medium;
                        break;
                    case MaterialShininess.High:
                        materialData.MaterialShininess = Data.Interop.MaterialShininess.High;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("material");
                }

                // The model call comes before caching; if it throws, nothing is added, so a later
                // Add with the same material calls the model again.
                ReferenceObjectMaterialId referenceObjectMaterialId = _geometricModel.CreateReferenceObjectMaterial(materialData);

                // Adding raises CollectionChanged synchronously, so both dictionaries hold the new
                // entry before the id is returned.
                _referenceObjectMaterials.Add(new ReferenceObjectMaterial(material, referenceObjectMaterialId));

                return referenceObjectMaterialId;
            }
        }

        /// <summary>
        /// Mirrors the collection into the two dictionaries: Add indexes each new item and Remove
        /// unindexes each old one, while Replace, Move and Reset leave the dictionaries as they
        /// are.
        /// </summary>
        private void ReferenceObjectMaterialsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // An item that is not a ReferenceObjectMaterial throws; indexer assignment
                    // overwrites an existing key rather than throwing on a duplicate.
                    foreach (object o in e.NewItems)
                    {
                        var referenceObjectMaterial = o as ReferenceObjectMaterial;

                        if (referenceObjectMaterial == null)
                            throw new ArgumentException("invalid argument", "e");

                        _referenceObjectMaterialsByMaterial[referenceObjectMaterial.Material] = referenceObjectMaterial;
                        _referenceObjectMaterialsById[referenceObjectMaterial.ReferenceObjectMaterialId] = referenceObjectMaterial;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (object o in e.OldItems)
                    {
                        var referenceObjectMaterial = o as ReferenceObjectMaterial;

                        if (referenceObjectMaterial == null)
                            throw new ArgumentException("invalid argument", "e");

                        // Dictionary.Remove returns false instead of throwing when the key is
                        // absent.
                        _referenceObjectMaterialsByMaterial.Remove(referenceObjectMaterial.Material);
                        _referenceObjectMaterialsById.Remove(referenceObjectMaterial.ReferenceObjectMaterialId);
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("e");
            }
        }
    }

    /// <summary>
    /// Pairs a markup entity type with the entities given for it.
    /// </summary>
    public class MarkupEntityContainer
    {
        private readonly List<MarkupEntity> _markupEntities = new List<MarkupEntity>();

        public MarkupEntityContainer(MarkupEntityType markupEntityType, IEnumerable<MarkupEntity> markupEntities)
        {
            Type = markupEntityType;
            // The entities are copied when the container is built, so later changes to the source
            // sequence do not show here; a null sequence throws ArgumentNullException from the
            // List constructor.
            _markupEntities.AddRange(new List<MarkupEntity>(markupEntities));
        }

        public MarkupEntityType Type
        {
            get; private set;
        }

        /// <summary>
        /// Yields the entities in the order they were supplied.
        /// </summary>
        public IEnumerable<MarkupEntity> MarkupEntityCollection
        {
            get
            {
                return _markupEntities;
            }
        }

        /// <summary>
        /// Linear scan that uses MarkupEntity's own equality.
        /// </summary>
        public bool Contains(MarkupEntity markupEntity)
        {
            return _markupEntities.Contains(markupEntity);
        }
    }

    /// <summary>
    /// Immutable set of rendering settings with value semantics; two instances are equal only when
    /// all seven fields match, which lets it serve as a dictionary key.
    /// </summary>
    [Serializable]
    public struct Material : IEquatable<Material>
    {
        private readonly Color _surfaceColor;
        private readonly Color _edgelineColor;
        private readonly MaterialShininess _materialShininess;
        private readonly bool _fogEffectEnabled;
        private readonly bool _dynamicClippingEnabled;
        private readonly bool _lightingEnabled;
        private readonly bool _edgelineForceDrawEnabled;

        public Material(Color surfaceColor, Color edgelineColor, MaterialShininess materialShininess, bool fogEffectEnabled,
                        bool dynamicClippingEnabled, bool lightingEnabled, bool edgelineForceDrawEnabled)
        {
            _surfaceColor = surfaceColor;
            _edgelineColor = edgelineColor;
            _materialShininess = materialShininess;
            _fogEffectEnabled = fogEffectEnabled;
            _dynamicClippingEnabled = dynamicClippingEnabled;
            _lightingEnabled = lightingEnabled;
            _edgelineForceDrawEnabled = edgelineForceDrawEnabled;
        }

        public bool EdgelineForceDrawEnabled
        {
            get
            {
                return _edgelineForceDrawEnabled;
            }
        }

        public bool LightingEnabled
        {
            get
            {
                return _lightingEnabled;
            }
        }

        public bool DynamicClippingEnabled
        {
            get
            {
                return _dynamicClippingEnabled;
            }
        }

        public bool FogEffectEnabled
        {
            get
            {
                return _fogEffectEnabled;
            }
        }

        public MaterialShininess Shininess
        {
            get
            {
                return _materialShininess;
            }
        }

        public Color EdgelineColor
        {
            get
            {
                return _edgelineColor;
            }
        }

        public Color SurfaceColor
        {
            get
            {
                return _surfaceColor;
            }
        }

        /// <summary>
        /// Both operators forward to the typed Equals, so == and != agree with dictionary lookups.
        /// </summary>
        public static bool operator ==(Material self, Material other)
        {
            return self.Equals(other);
        }

        public static bool operator !=(Material self, Material other)
        {
            return !self.Equals(other);
        }

        public override bool Equals(object obj)
        {
            // Null or a boxed value of another type gives false.
            return obj is Material && Equals((Material)obj);
        }

        /// <summary>
        /// XORs the two colour hashes, the shininess integer and each flag on its own bit from 0x01
        /// to 0x08. Equal materials always hash alike because the same fields are compared in
        /// Equals; two materials differing only in the fog flag differ by 0x01.
        /// </summary>
        public override int GetHashCode()
        {
            return _surfaceColor.GetHashCode() ^
                   _edgelineColor.GetHashCode() ^
                   ((int)_materialShininess) ^
                   (_fogEffectEnabled ? 0x01 : 0x00) ^
                   (_dynamicClippingEnabled ? 0x02 : 0x00) ^
                   (_lightingEnabled ? 0x04 : 0x00) ^
                   (_edgelineForceDrawEnabled ? 0x08 : 0x00);
        }

        /// <summary>
        /// Compares field by field and returns false at the first difference.
        /// </summary>
        public bool Equals(Material other)
        {
            if (_surfaceColor != other._surfaceColor)
                return false;

            if (_edgelineColor != other._edgelineColor)
                return false;

            if (_materialShininess != other._materialShininess)
                return false;

            if (_fogEffectEnabled != other._fogEffectEnabled)
                return false;

            if (_dynamicClippingEnabled != other._dynamicClippingEnabled)
                return false;

            if (_lightingEnabled != other._lightingEnabled)
                return false;

            if (_edgelineForceDrawEnabled != other._edgelineForceDrawEnabled)
                return false;

            return true;
        }
    }
}
