// Stand-in EF6 provider for PostgreSQL over Npgsql, written for this project: the provider services
// that EF6 finds under the invariant name "Npgsql" (registered in <entityFramework><providers>).
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using Npgsql;

namespace NpgsqlEF6Provider
{
    public sealed class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token is the server's major version, e.g. "15".
            var conn = (NpgsqlConnection)connection;
            if (conn.State == System.Data.ConnectionState.Open)
                return conn.PostgreSqlVersion.Major.ToString();
            using (var probe = new NpgsqlConnection(conn.ConnectionString))
            {
                probe.Open();
                return probe.PostgreSqlVersion.Major.ToString();
            }
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return NpgsqlProviderManifest.Instance;
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return CreateCommandDefinition(SqlGenerator.CreateCommand(commandTree));
        }
    }
}
