using System.Data.Entity.Migrations;
using MellaRex.DataAccess;

namespace MellaRex.Migrations
{
    /// <summary>The migrations settings that EntitiesContextInitializer applies.</summary>
    internal sealed class Configuration : DbMigrationsConfiguration<EntitiesContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = true;
            AutomaticMigrationDataLossAllowed = true;
            ContextKey = "EntitiesContext";
        }
    }
}
