/*
 * Two-way setting like Criteria but without Never; Always is 0 and the default.
 */
namespace DockSample {
    public enum UseGearBoxCriteria {
        Always,
        Auto,
    }
}
