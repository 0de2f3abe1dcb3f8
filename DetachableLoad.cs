namespace DockSample
{
    /// <summary>
    /// Base of the loads that hang on the end of the chain (mass, torque, force, inertia); unlike the
    /// transmissions they can be detached, so Detachable reports true.
    /// </summary>
    public abstract class DetachableLoad : GenericStaticComponent, ILoad
    {
        protected DetachableLoad()
        {
            _detachable = true;
        }
    }
}
