namespace Eldanix.Schema {
   using System;
   using System.Collections.Generic;
   using System.Runtime.Serialization;

   /// <summary>
   /// Base of every record the schema stores: header records and entities.
   /// </summary>
   [Serializable, DataContract]
   public abstract class SRecord {
      /// <summary>
      /// The schema this assembly implements, as a file's schema header names it.
      /// </summary>
      public const string ASSEMBLY_SCHEMA = "IFC2X4";

      protected SRecord() {
      }
   }

   /// <summary>
   /// A record that is an object of the model, as opposed to a header record.
   /// </summary>
   [Serializable, DataContract]
   public abstract class SEntity : SRecord {
      protected SEntity() : base() {
      }
   }

   /// <summary>
   /// An entity known by a globally unique id, as the broker finds it.
   /// </summary>
   [Serializable, DataContract]
   public abstract class SRoot : SEntity {
      protected SRoot() : base() {
      }
   }

   /// <summary>
   /// An entity shared by value between roots.
   /// </summary>
   [Serializable, DataContract]
   public abstract class SResource : SEntity {
      protected SResource() : base() {
      }
   }

   /// <summary>
   /// The header record naming the exchange file: its name, when, by whom and with what it was made.
   /// </summary>
   [Serializable, DataContract]
   public class FILE_NAME : SHeader {
      [DataMember(Order = 0)] public string name;
      [DataMember(Order = 1)] public string time_stamp;
      [DataMember(Order = 2)] public List<string> author;
      [DataMember(Order = 3)] public List<string> organization;
      [DataMember(Order = 4)] public string preprocessor_version;
      [DataMember(Order = 5)] public string originating_system;
      [DataMember(Order = 6)] public string authorization;

      public FILE_NAME() : base() {
      }
   }

   /// <summary>
   /// The header record describing the exchange file's content and its conformance level.
   /// </summary>
   [Serializable, DataContract]
   public class FILE_DESCRIPTION : SHeader {
      [DataMember(Order = 0)] public List<string> description;
      [DataMember(Order = 1)] public string implementation_level;

      public FILE_DESCRIPTION() : base() {
      }
   }

   /// <summary>
   /// Implemented by a window that reports on objects being executed.
   /// </summary>
   public interface IObjectExecuteFeedback {
   }
}

namespace Eldanix.Data {
   using System;
   using System.Reflection;
   using Eldanix.Schema;

   /// <summary>
   /// A group of changes undone and redone together.
   /// </summary>
   public class STransaction {
   }

   /// <summary>
   /// A change of one field of an entity: the value put in and the value it displaces.
   /// </summary>
   public abstract class CommandChange {
      protected readonly SEntity Host;
      protected readonly FieldInfo Field;
      protected readonly object New;
      protected readonly object Victim;

      protected CommandChange( SEntity host, FieldInfo field, object newValue, object victim ) {
         Host = host;
         Field = field;
         New = newValue;
         Victim = victim;
      }
   }

   /// <summary>
   /// Names the file extension, the root type and the operations of a format.
   /// </summary>
   [AttributeUsage( AttributeTargets.Class )]
   public class FormatInfoAttribute : Attribute {
      public FormatInfoAttribute( string extension, Type type, FormatOperations operations ) {
         Extension = extension;
         Type = type;
         Operations = operations;
      }

      public string Extension { get; private set; }
      public Type Type { get; private set; }
      public FormatOperations Operations { get; private set; }
   }
}
