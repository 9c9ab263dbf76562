/*
 * Declares four subclasses of Pset named for dimmer, selector, momentary and keypad switching
 * devices; none adds members, so each instance carries only what Pset itself defines.
 */
namespace Eldanix.Schema.IFC
{
    public class Pset_SwitchingDeviceTypeDimmerSwitch : Pset
    {
        /// <summary>
        /// This constructor only makes the implicit call to Pset's parameterless constructor, as do
        /// the other three.
        /// </summary>
        public Pset_SwitchingDeviceTypeDimmerSwitch()
        {
        }
    }

    public class Pset_SwitchingDeviceTypeSelectorSwitch : Pset
    {
        public Pset_SwitchingDeviceTypeSelectorSwitch()
        {
        }
    }

    public class Pset_SwitchingDeviceTypeMomentarySwitch : Pset
    {
        public Pset_SwitchingDeviceTypeMomentarySwitch()
        {
        }
    }

    public class Pset_SwitchingDeviceTypeKeypad : Pset
    {
        public Pset_SwitchingDeviceTypeKeypad()
        {
        }
    }
}
