/*
 * Accessory component that stores its constructor's main type in an inherited field.
 */
namespace DockSample
{
    internal class Filter : GenericStaticComponent, IAccessory
    {
        public Filter(MainType mainType)
        {
            _mainType = mainType;
        }
    }
}
