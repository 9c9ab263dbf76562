/*
 * Air-side system kinds: constant volume variants 1 to 4 and variable air volume variants 5 to 11.
 */
namespace Eldanix.Schema.IFC
{
   public enum PEnum_AirSideSystemType
   {
      CONSTANTVOLUME = 1,
      CONSTANTVOLUMESINGLEZONE = 2,
      CONSTANTVOLUMEMULTIPLEZONEREHEAT = 3,
      CONSTANTVOLUMEBYPASS = 4,
      VARIABLEAIRVOLUME = 5,
      VARIABLEAIRVOLUMEREHEAT = 6,
      VARIABLEAIRVOLUMEINDUCTION = 7,
      VARIABLEAIRVOLUMEFANPOWERED = 8,
      VARIABLEAIRVOLUMEDUALCONDUIT = 9,
      VARIABLEAIRVOLUMEVARIABLEDIFFUSERS = 10,
      VARIABLEAIRVOLUMEVARIABLETEMPERATURE = 11,
      /// <summary>
      /// OTHER -1, NOTKNOWN -2 and UNSET 0 match PEnum_AirHandlerConstruction, so UNSET is the
      /// default.
      /// </summary>
      OTHER = -1,
      NOTKNOWN = -2,
      UNSET = 0
   }
}
