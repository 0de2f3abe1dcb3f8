/*
 * Motor families; Undefined is 0 and the named families follow from 1.
 */
namespace DockSample {
    public enum MotorFamily {
        Undefined,
        FB,
        FC,
        FExA,
        FExD,
        FFxA,
        FFxD
    }
}
