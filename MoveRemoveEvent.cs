/*
 * Events for inserting, moving up or down, or removing an entry; Insert is 0.
 */
namespace DockSample {
    public enum MoveRemoveEvent {
        Insert,
        MoveDown,
        MoveUp,
        Remove,
    }
}
