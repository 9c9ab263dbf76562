/*
 * Valve kinds numbered consecutively 1 to 21, marked for the HVAC domain.
 */
namespace Eldanix.Schema.IFC
{
   [DomainSchema(Division.IfcHvacDomain)]
   public enum IfcValveTypeEnum
   {
      AIRRELEASE = 1,
      ANTIVACUUM = 2,
      CHANGEOVER = 3,
      CHECK = 4,
      COMMISSIONING = 5,
      DIVERTING = 6,
      DRAWOFFCOCK = 7,
      DOUBLECHECK = 8,
      DOUBLEREGULATING = 9,
      FAUCET = 10,
      FLUSHING = 11,
      GASCOCK = 12,
      GASTAP = 13,
      ISOLATING = 14,
      MIXING = 15,
      PRESSUREREDUCING = 16,
      PRESSURERELIEF = 17,
      REGULATING = 18,
      SAFETYCUTOFF = 19,
      STEAMTRAP = 20,
      STOPCOCK = 21,
      /// <summary>
      /// USERDEFINED is -1 and NOTDEFINED 0, so a new valve kind takes 22 to leave every stored
      /// number unchanged.
      /// </summary>
      USERDEFINED = -1,
      NOTDEFINED = 0
   }
}
