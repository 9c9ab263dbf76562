/*
 * Declares read-only time series of plane angles for a shading device, named TiltAngle and
 * Aximuth.
 */
#pragma warning disable 1591
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Pset_ProjectionElementShadingDevicePHistory
/// </summary>
public interface Pset_ProjectionElementShadingDevicePHistory { 

  PTimeSeries<IfcPlaneAngleMeasure> TiltAngle { get; }
  PTimeSeries<IfcPlaneAngleMeasure> Aximuth { get; }
}

}
