/*
 * Builds the version-reading SQL once, in the constructor, from the mapping's column and table
 * names quoted by the builder template, and wraps it in a scalar client. Each Execute first asks
 * the connection manager whether the table exists. Only then does it run the query and turn the
 * returned text into a Versao.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVersionamento.AgregadoVersao
{
    using System.Globalization;
    using System.Threading.Tasks;
    using Solribex.Infrastructure.Database.DataAccess;
    using Solribex.Infrastructure.Database.DataMapping;
    using Solribex.Infrastructure.Database.RepositoryServicing;
    using Solribex.Infrastructure.Database.RepositoryServicing.Communication;
    using Solribex.Infrastructure.Database.Sql;

    /// <summary>
    /// Reads the most recent schema version, or null if the version table has not been created yet
    /// or holds no row.
    /// </summary>
    internal sealed class RestaurarVersaoQuery : RepositoryQuery<Void, Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao.Versao>
    {
        /// <summary>
        /// The placeholders are the value column, the table and the ordering column; if
        /// QuoteIdentifier wraps names in double quotes, this becomes SELECT "value" FROM
        /// "gicversion" ORDER BY "lastupdate" DESC.
        /// </summary>
        private const string SqlCommand = "SELECT {0} FROM {1} ORDER BY {2} DESC";

        private readonly ConnectionManager connectionManager;
        private readonly TableMapping tableMapping;
        private readonly ScalarClient<Void, string> getVersionQuery;

        public RestaurarVersaoQuery(ConnectionManager connectionManager, BuilderTemplate builderTemplate)
        {
            this.connectionManager = connectionManager;
            // Only its TableName is used, for the existence check in Execute.
            this.tableMapping = new VersaoGicTableMapping();

            string sql = string.Format(CultureInfo.InvariantCulture, SqlCommand,
                builderTemplate.QuoteIdentifier(VersaoGicTableMapping.Valor),
                builderTemplate.QuoteIdentifier(VersaoGicTableMapping.TableName),
                builderTemplate.QuoteIdentifier(VersaoGicTableMapping.UltimaAtualizacao));

            // The SQL has no parameters, which matches the Void request type.
            this.getVersionQuery = new ScalarClient<Void, string>(connectionManager, builderTemplate, sql,
                EncoderProvider.SetNothing());
        }

        public async Task<Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao.Versao> Execute(Void request,
            DbCommandProvider dbCommandProvider = null, System.Threading.CancellationToken cancellationToken = default)
        {
            // Checking first means that a database without this table returns null rather than
            // failing on the SELECT.
            bool tableExists = await this.connectionManager.CheckIfTableExistsAsync(this.tableMapping.TableName, cancellationToken).NoSync();
            if (!tableExists)
                return null;

            // The caller's command provider and cancellation token are passed through unchanged.
            string version = await this.getVersionQuery.Execute(request, dbCommandProvider, cancellationToken).NoSync();
            // The stored text has to parse as a System.Version, such as "2.1.0"; an empty table yields null.
            return version == null ? null : new Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao.Versao(new System.Version(version));
        }
    }
}
