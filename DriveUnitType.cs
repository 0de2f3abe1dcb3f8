/*
 * Drive unit kinds; Undefined has value 0 and ServoAmplifier has value 1.
 */
namespace DockSample {
    public enum DriveUnitType { 
        Undefined,

        ServoAmplifier
    }
}
