/*
 * Gearbox makers; Undefined has value 0, so an unset value reads Undefined.
 */
namespace DockSample {
    public enum GearBoxBrand
    {
        Undefined,

        Wittenstein,
        LSIS
    }
}
