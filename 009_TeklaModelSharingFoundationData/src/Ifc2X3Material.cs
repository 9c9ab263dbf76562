/*
 * An immutable material made of a name and an optional color. It has value equality, so two
 * instances with the same name and color are treated as the same material, for example as
 * dictionary keys.
 */
using System;
using System.Drawing;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    public class Ifc2X3Material : IEquatable<Ifc2X3Material>
    {
        private readonly string _materialName;
        private readonly Color? _color;

        /// <summary>
        /// Internal data structure containing information about an Ifc Material.
        /// </summary>
        public Ifc2X3Material(string materialName, Color? color)
        {
            _materialName = materialName;
            _color = color;
        }

        /// <summary>
        /// The name of the material.
        /// </summary>
        public string MaterialName
        {
            get { return _materialName; }
        }

        /// <summary>
        /// The color of the material.
        /// </summary>
        public Color? Color
        {
            get { return _color; }
        }

        #region IEquatable<Ifc2X3Material> Members

        public bool Equals(Ifc2X3Material other)
        {
            // This calls Equals on this material's name, so a null name here throws. Nullable
            // Color equality treats two missing colors as equal and a missing color as unequal to
            // any set color.
            return (this._materialName.Equals(other._materialName) && this._color.Equals(other._color));
        }

        #endregion

        public override int GetHashCode()
        {
            int result = this._materialName.GetHashCode();
            // A missing color hashes to 0 and XOR with 0 changes nothing. So a material without a
            // color hashes the same as its name, which is consistent with Equals.
            result ^= this._color.GetHashCode();
            return result;
        }

        public override bool Equals(Object obj)
        {
            return (obj is Ifc2X3Material) && Equals((Ifc2X3Material)obj);
        }

        public override string ToString()
        {
            return _materialName;
        }
    }
}
