/*
 * Get-only view of a load: current and old name, MainType, and the AutoSelect and Detachable
 * flags.
 */
namespace DockSample
{
    public interface ILoad
    {
        string Name {
            get;
        }

        string OldName {
            get;
        }

        bool AutoSelect {
            get;
        }

        MainType MainType {
            get;
        }

        bool Detachable {
            get;
        }
    }
}
