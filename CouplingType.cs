/*
 * Coupling kinds; Undefined has value 0, so default(CouplingType) is Undefined.
 */
namespace DockSample {
    public enum CouplingType {
        Undefined,
        Bellow
    }
}
