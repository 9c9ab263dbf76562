namespace Eldanix.Schema.IFC {
   using System;

   /// <summary>
   /// The divisions of the schema a definition belongs to.
   /// </summary>
   public enum Division {
      IfcBuildingControlsDomain,
      IfcElectricalDomain,
      IfcGeometricModelResource,
      IfcHvacDomain,
      IfcPlumbingFireProtectionDomain,
      IfcRepresentationResource,
      IfcSharedBldgServiceElements,
      IfcSharedMgmtElements,
      IfcStructuralElementsDomain,
   }

   public enum RepresentationIdentifier {
      Undefined,
      Body,
   }

   public enum TopologyRepresentationIdentifier {
   }

   public enum RepresentationType {
      Edge,
      SolidModel,
   }

   /// <summary>
   /// Names the division of the schema that defines a class or enumeration.
   /// </summary>
   [AttributeUsage( AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Interface )]
   public class DomainSchemaAttribute : Attribute {
      public DomainSchemaAttribute( Division division ) {
         Division = division;
      }

      public Division Division { get; private set; }
   }

   /// <summary>
   /// On an occurrence class: the type class that describes it.
   /// </summary>
   [AttributeUsage( AttributeTargets.Class )]
   public class TypeUseAttribute : Attribute {
      public TypeUseAttribute( Type type ) {
         Type = type;
      }

      public Type Type { get; private set; }
   }

   /// <summary>
   /// On a type class: the occurrence class it describes.
   /// </summary>
   [AttributeUsage( AttributeTargets.Class )]
   public class OccurrenceAttribute : Attribute {
      public OccurrenceAttribute( Type type ) {
         Type = type;
      }

      public Type Type { get; private set; }
   }

   /// <summary>
   /// A property set that applies to the class; one attribute per set.
   /// </summary>
   [AttributeUsage( AttributeTargets.Class, AllowMultiple = true )]
   public class PropertyUseAttribute : Attribute {
      public PropertyUseAttribute( Type propertySet ) {
         PropertySet = propertySet;
      }

      public Type PropertySet { get; private set; }
   }

   /// <summary>
   /// The fields that specialise an instance: the predefined type and the user-defined type.
   /// </summary>
   [AttributeUsage( AttributeTargets.Class )]
   public class SpecializationAttribute : Attribute {
      public SpecializationAttribute( string predefinedField, string userDefinedField ) {
         PredefinedField = predefinedField;
         UserDefinedField = userDefinedField;
      }

      public string PredefinedField { get; private set; }
      public string UserDefinedField { get; private set; }
   }

   /// <summary>
   /// The release a definition was added in and, if given, the release it was deprecated in.
   /// </summary>
   [AttributeUsage( AttributeTargets.Class )]
   public class VersionAttribute : Attribute {
      public VersionAttribute( Platform added ) : this( added, Platform.UNSET ) {
      }

      public VersionAttribute( Platform added, Platform deprecated ) {
         Added = added;
         Deprecated = deprecated;
      }

      public Platform Added { get; private set; }
      public Platform Deprecated { get; private set; }
   }

   /// <summary>
   /// A shape representation the class takes: its identifier, its type and the item class it holds.
   /// </summary>
   [AttributeUsage( AttributeTargets.Class, AllowMultiple = true )]
   public class RepresentationAttribute : Attribute {
      public RepresentationAttribute( RepresentationIdentifier identifier, RepresentationType type, Type itemType ) {
         Identifier = identifier;
         Type = type;
         ItemType = itemType;
      }

      public RepresentationIdentifier Identifier { get; private set; }
      public RepresentationType Type { get; private set; }
      public Type ItemType { get; private set; }
   }
}
