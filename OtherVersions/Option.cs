/*
 * Accessory component storing the main type passed to its constructor.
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
