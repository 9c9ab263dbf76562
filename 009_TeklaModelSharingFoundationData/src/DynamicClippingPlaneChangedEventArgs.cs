/*
 * Event data for DynamicClippingPlaneChanged, holding only a reference to the plane that raised
 * it. Handlers read the plane's current Position and Direction through that reference.
 */
using System;

#pragma warning disable 1591 //there is a lot of public API without XML comments

namespace Tekla.ModelSharingFoundation.Data
{
    public class DynamicClippingPlaneChangedEventArgs : EventArgs
    {
        private readonly DynamicClippingPlane _dynamicClippingPlane;

        public DynamicClippingPlaneChangedEventArgs(DynamicClippingPlane dynamicClippingPlane)
        {
            _dynamicClippingPlane = dynamicClippingPlane;
        }

        public DynamicClippingPlane DynamicClippingPlane
        {
            get { return _dynamicClippingPlane; }
        }
    }
}
