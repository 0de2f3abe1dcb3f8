/*
 * Get-only view of an accessory: name, article number, description, Brand and MainType;
 * implementers decide how the values are set.
 */
namespace DockSample {
    public interface IAccessory {
        string Name {   
            get; 
        }

        string ArticleNo {
            get;
        }

        string Description {
            get;
        }

        Brand Brand {
            get;
        }

        MainType MainType {
            get;
        }
    }
}
