/*
 * An accessory component whose main type is chosen by the caller.
 */
namespace DockSample
{
    internal class Option : GenericStaticComponent, IAccessory
    {
        public Option(MainType mainType)
        {
            _mainType = mainType;
        }
    }
}
