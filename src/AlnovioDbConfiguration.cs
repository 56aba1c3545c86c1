using System.Collections;
using System.Data.Entity;
using System.Reflection;
using MySql.Data.MySqlClient;

namespace Alnovio.Models
{
    // MariaDB names the charset of NVARCHAR columns utf8mb3, which MySql.Data 6.9 does not know: read it as utf8.
    public class AlnovioDbConfiguration : DbConfiguration
    {
        public AlnovioDbConfiguration()
        {
            var mapping = (IDictionary)typeof(MySqlConnection).Assembly.GetType("MySql.Data.MySqlClient.CharSetMap")
                .GetField("mapping", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            mapping["utf8mb3"] = mapping["utf8"];
        }
    }
}
