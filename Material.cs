/*
 * Materials; Steel has value 0, so a default Material is Steel.
 */
namespace DockSample {
    public enum Material {
        Steel,
        Aluminum,
        Plastic
    }
}
