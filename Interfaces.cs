/*
 * Declares read-only views of accessories and loads; both expose a name and a MainType, and loads
 * add selection and detach flags.
 */
namespace DockSample
{
    public interface IAccessory
    {
        string Name { get; }
        string ArticleNo { get; }
        string Description { get; }
        Brand Brand { get; }
        MainType MainType { get; }
    }

    public interface ILoad
    {
        string Name { get; }
        string OldName { get; }
        bool AutoSelect { get; }
        MainType MainType { get; }
        bool Detachable { get; }
    }
}
