namespace Eldanix {
   namespace Schema {


      using OWL;
      using Eldanix.STEP;

      /// <summary>
      /// Abstract base; only concrete header records such as FILE_SCHEMA get instantiated.
      /// </summary>
      public abstract class SHeader : SRecord {
         protected SHeader() : base() {

         }


      }
   }

}
