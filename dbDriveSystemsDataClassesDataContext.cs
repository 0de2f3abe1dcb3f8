using System.Data;
using System.Data.Linq;

namespace DockSample
{
    /// <summary>
    /// LINQ to SQL context over the DriveSystems database; opened on the connection it is handed.
    /// </summary>
    public class dbDriveSystemsDataClassesDataContext : DataContext
    {
        public dbDriveSystemsDataClassesDataContext(IDbConnection connection)
            : base(connection)
        {
        }
    }
}
