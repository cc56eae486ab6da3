/*
 * Adds the nullable, maximum-length text column PNFileNames to PN; AutoReversingMigration derives
 * the rollback, which drops it.
 */
using FluentMigrator;

namespace ZaldaRel.Migrations.DefaultDB
{
    [Migration(20170628)]
    public class UpdatePN20170628 : AutoReversingMigration
    {
        public override void Up()
        {
            Alter.Table("PN")
                .AddColumn("PNFileNames").AsString(int.MaxValue).Nullable();
        }
    }
}
