/*
 * Gearbox construction kinds; Undefined has value 0, so it is the default.
 */
namespace DockSample {
    public enum GearBoxType {
        Undefined,

        PlanetaryStraight,
        PlanetaryRightAngle,
        WormGear
    }
}
