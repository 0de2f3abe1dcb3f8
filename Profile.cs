/*
 * Profile kinds; Undefined has value 0, so a default Profile is Undefined.
 */
namespace DockSample {
    public enum Profile {
        Undefined,
        Triangular,
        Symmetric,
        Asymmetric,
    }
}
