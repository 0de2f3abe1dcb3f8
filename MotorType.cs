/*
 * Motor kinds; Undefined is 0, ServoMotor is 1 and DirectDrive is 2.
 */
namespace DockSample {
    public enum MotorType {
        Undefined,
        ServoMotor,
        DirectDrive,
    }
}
