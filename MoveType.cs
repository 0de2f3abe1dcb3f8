/*
 * Move kinds; Undefined has value 0, so a default MoveType is Undefined.
 */
namespace DockSample {
    public enum MoveType {
        Undefined,

        PreDefined,
        UserDefined
    }
}
