/*
 * An abstract, serializable SRecord subclass whose protected constructor only calls the SRecord
 * constructor.
 */
namespace Eldanix {
   namespace Schema {


      using OWL;
      using Eldanix.STEP;

      [System.Serializable, System.Runtime.Serialization.DataContract]
      public abstract class SHeader : SRecord {
         protected SHeader() : base() {

         }


      }
   }

}
