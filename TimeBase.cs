/*
 * Each value is ten times the previous; none is 0, so default(TimeBase) matches no member.
 */
namespace DockSample {
    public enum TimeBase {
        MilliSecond = 1000,
        HundredMicroSeconds = 10000,
        TenMicroSeconds = 100000,
        MicroSecond = 1000000
    }
}
