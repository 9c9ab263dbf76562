/*
 * Declares an abstract command list built on CommandChange, and a class attribute that records
 * which part type a class may be composed with. The attribute keeps an optional subcategory for
 * the host and for the part, plus optional documentation, and exposes them only through read-only
 * properties.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using Eldanix.Schema;

namespace Eldanix.Data {
    public abstract class CommandList : CommandChange {
        #region Construction

        /// <summary>
        /// Forwards to the four-argument base constructor with null as the last argument.
        /// </summary>
        public CommandList( SEntity host, FieldInfo field, object newValue ) : base( host, field, newValue, null ) {
        }

        public CommandList( SEntity host, FieldInfo field, object newValue, object victim ) : base( host, field, newValue, victim ) {
        }
        #endregion
    } //CommandList
} //Eldanix.Data

namespace Eldanix.Schema {
    /// <summary>
    /// AllowMultiple lets one class carry several composition uses, one per part type or
    /// subcategory pairing; Inherited makes them visible on derived classes through reflection.
    /// </summary>
    [AttributeUsage( AttributeTargets.Class, AllowMultiple = true, Inherited=true )]
    public class CompositionUseAttribute : Attribute {
        /*** Fields ***/
        object SubCategory;
        Type PartType;
        object PartSubCategory;
        string Docs;

        /*** Construction ***/
        public CompositionUseAttribute( Type partType ) {
            PartType = partType;
            SubCategory = null;
            PartSubCategory = null;
            Docs = null;
        }

        public CompositionUseAttribute( Type partType, string docs ) {
            PartType = partType;
            SubCategory = null;
            PartSubCategory = null;
            Docs = docs;
        }

        public CompositionUseAttribute( object subCat, Type partType, object partSubCat ) {
            SubCategory = subCat;
            PartType = partType;
            PartSubCategory = partSubCat;
            Docs = null;
        }

        public CompositionUseAttribute( object subCat, Type partType, object partSubCat, string docs ) {
            SubCategory = subCat;
            PartType = partType;
            PartSubCategory = partSubCat;
            Docs = docs;
        }

        /// <summary>
        /// PartSubCategory is never assigned here, so it keeps its default of null.
        /// </summary>
        public CompositionUseAttribute( object subCat, Type partType ) {
            SubCategory = subCat;
            PartType = partType;
            Docs = null;
        }

        /*** Access ***/
        public object ApplicableSubCategory {
            // Null when built with one of the two constructors that take no subCat.
            get {
                return SubCategory;
            }
        }

        public Type PartDefinitionType {
            get {
                return PartType;
            }
        }

        public object PartDefinitionSubCategory {
            // Non-null only when a constructor taking partSubCat received a non-null value.
            get {
                return PartSubCategory;
            }
        }

        public string Documentation {
            // Null unless a constructor taking docs was used.
            get {
                return Docs;
            }
        }
    } //CompositionUseAttribute
} //Eldanix.Schema
