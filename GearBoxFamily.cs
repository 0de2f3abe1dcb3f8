/*
 * Gearbox families; Undefined is 0, then SSO through CP take 1 to 4.
 */
namespace DockSample {
    public enum GearBoxFamily {
        Undefined,

        SSO,
        HSR,
        LP,
        CP
    }
}
