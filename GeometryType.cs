/*
 * Solid shapes; Cylinder has value 0, so a default GeometryType is Cylinder.
 */
namespace DockSample {
    public enum GeometryType {
        Cylinder,
        Sphere,
        Cone
    }
}
