/*
 * A serializable header record carrying a list of schema names; each new instance starts with one
 * entry, ASSEMBLY_SCHEMA.
 */
namespace Eldanix.Schema {
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;

   using System.Runtime.Serialization;

   using OWL;

   [Serializable(),
    DataContract(),
    DisplayName("Schema")]

   public class FILE_SCHEMA : SHeader {

      /// <summary>
      /// Order 0 puts this list first when serialized by data contract.
      /// </summary>
      [DataMember(Order = 0)]
      public List<string> schema;




      public FILE_SCHEMA()
         : base() {
         schema = new List<string>();
         schema.Add(ASSEMBLY_SCHEMA);
      }


   }
}
