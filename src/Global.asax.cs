/*
 * Registers the attribute routes of the MVC controllers at application start and then applies
 * FluentMigrator migrations to the database named by the "Default" connection string. The
 * migrations use the MySQL 5 dialect and are found by scanning this assembly, filtered to the
 * ZaldaRel.Migrations.DefaultDB namespace.
 */
using System.Configuration;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Initialization;
using Microsoft.Extensions.DependencyInjection;

namespace ZaldaRel
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapMvcAttributeRoutes();
            RunMigrations(ConfigurationManager.ConnectionStrings["Default"].ConnectionString);
        }

        public static void RunMigrations(string connectionString)
        {
            using (var services = new ServiceCollection().AddFluentMigratorCore()
                .ConfigureRunner(rb => rb.AddMySql5().WithGlobalConnectionString(connectionString)
                    .ScanIn(typeof(MvcApplication).Assembly).For.Migrations())
                .Configure<TypeFilterOptions>(o => o.Namespace = "ZaldaRel.Migrations.DefaultDB")
                .BuildServiceProvider(false))
            {
                // MigrateUp applies, in version order, each migration not yet recorded in the
                // version table, so a database that is already current is left unchanged.
                services.GetRequiredService<IMigrationRunner>().MigrateUp();
            }
        }
    }
}
