/*
 * An expandable object type converter that stores the container type passed to its constructor.
 */
namespace Eldanix {
   namespace Schema {
      using System;
      using System.ComponentModel;

      public class SEntityConverter : ExpandableObjectConverter {
         private Type containerType;
         public SEntityConverter(Type type) : base() {

            containerType = type;
         }
      }
   }
}
