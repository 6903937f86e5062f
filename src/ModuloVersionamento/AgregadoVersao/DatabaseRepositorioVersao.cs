/*
 * Keeps the application's version record in the gicversion table. The repository reads the current
 * version through RestaurarVersaoQuery, writes it with an insert command and creates the table
 * with a create-table command, all built from factories in its constructor. VersaoDatabaseAdapter
 * turns a row into a VersaoSnapshot and turns a version into the value and lastupdate parameters.
 * Both Adicionar and Salvar insert, so each stored version adds a row, and reading picks the
 * newest by lastupdate.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVersionamento.AgregadoVersao
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao;
    using Solribex.Domain.Infrastructure.Database;
    using Solribex.Domain.Model;
    using Solribex.Infrastructure.Database.DataTransfer;
    using Solribex.Infrastructure.Database.DataMapping;
    using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
    using Solribex.Infrastructure.Database.RepositoryServicing;
    using System.Threading;
    using Capacidade.Dominio.Estrutura.Modelo.Infraestrutura.StaticAdapters;
    using Solribex.Dominio.Aplicacao.Versionamento;

    internal sealed class DatabaseRepositorioVersao : RepositorioVersao, RepositorioLeituraVersao,
        RepositorioInicializavel
    {
        /// <summary>
        /// These are created once in the constructor and reused by every call; none of these fields
        /// is reassigned.
        /// </summary>
        private readonly RestaurarVersaoQuery restaurarVersaoQuery;
        private readonly RepositoryCommand<Void> createTableCommand;
        private readonly RepositoryCommand<Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao.Versao> insertCommand;

        public DatabaseRepositorioVersao(CreateTableFactory<Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao.Versao> createTableFactory,
            RestaurarVersaoQuery restaurarVersaoQuery,
            InsertOneFactory<Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao.Versao> insertOneFactory)
        {
            this.restaurarVersaoQuery = restaurarVersaoQuery;
            this.createTableCommand = createTableFactory.Create();
            this.insertCommand = insertOneFactory.Create();
        }

        /// <summary>
        /// Passes a default Void request and no command provider; the query returns null when the
        /// table does not exist or holds no row.
        /// </summary>
        public Task<Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao.Versao> Restaurar(CancellationToken cancellationToken = default) =>
            this.restaurarVersaoQuery.Execute(default, null, cancellationToken);

        public Task Adicionar(Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao.Versao versao, WorkContext context = null) =>
            this.insertCommand.Execute(versao, context);

        /// <summary>
        /// Uses the same insert as Adicionar, so saving never updates an existing row; the optional
        /// context goes to the command as given, null included.
        /// </summary>
        public Task Salvar(Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao.Versao versao, WorkContext context = null) =>
            this.insertCommand.Execute(versao, context);

        /// <summary>
        /// Reachable only through RepositorioInicializavel. Restaurar checks for the table itself,
        /// but the insert command shown here does not.
        /// </summary>
        Task RepositorioInicializavel.CriarEstrutura(CancellationToken cancellationToken) =>
            this.createTableCommand.Execute(cancellationToken);
    }

    internal sealed class VersaoDatabaseAdapter : DatabaseAdapter<Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao.Versao>
    {
        /// <summary>
        /// Unlike RestaurarVersaoQuery, which builds a Versao from the value alone, this reads both
        /// columns; the System.Version constructor throws if the stored text does not parse.
        /// </summary>
        public Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao.Versao FromDataReader(MappedDbDataReader reader) =>
            new VersaoSnapshot(new System.Version(reader.GetString(VersaoGicTableMapping.Valor)),
                DateTimeAdapter.FromDataReaderNotNull(reader, VersaoGicTableMapping.UltimaAtualizacao));

        public IEnumerable<DbParameterDefinition> ToDbParameters(Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao.Versao value)
        {
            // System.Version.ToString writes the defined parts: new Version(2, 1, 0) gives
            // "2.1.0", which the reading constructor parses back to the same value.
            yield return new DbParameterDefinition(VersaoGicTableMapping.Valor, value.Valor.ToString());
            // lastupdate is declared Int64 in VersaoGicTableMapping, so converting the DateTime to
            // and from that form is left to DateTimeAdapter.
            yield return DateTimeAdapter.ToDbParameter(VersaoGicTableMapping.UltimaAtualizacao, value.UltimaAtualizacao);
        }
    }

    /// <summary>
    /// This is the concrete subtype the adapter returns, and it forwards both values to the
    /// two-argument Versao constructor.
    /// </summary>
    internal sealed class VersaoSnapshot(System.Version valor, System.DateTime ultimaAtualizacao) : Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao.Versao(valor, ultimaAtualizacao);
}
