/*
 * Shaft and mounting interface kinds; Undefined has value 0, so it is the default.
 */
namespace DockSample {
    /// <summary>
    /// German: Wellenart
    /// </summary>
    public enum MechInterface {
        Undefined,
        
        SmoothShaft,

        KeyedShaft,

        SmoothHollow,

        KeyedHollow,

        Flange,
    }
}
