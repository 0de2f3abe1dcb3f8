/*
 * Three-way setting; Always has value 0, so a default Criteria is Always.
 */
namespace DockSample {
    public enum Criteria {
        Always,
        Never,
        Auto
    }
}
