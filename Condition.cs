/*
 * Three choices; OnlyNew has value 0, so a default Condition is OnlyNew.
 */
namespace DockSample {
    public enum Condition {
        OnlyNew,
        NewAndCampaign,
        OnlyCampaign
    }
}
