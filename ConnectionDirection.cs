/*
 * Three connection directions; TowardsShaft has value 0, so it is the default.
 */
namespace DockSample {
    public enum ConnectionDirection {
        TowardsShaft,
        AgainstShaft,
        Sideways
    }
}
