/*
 * Stores and loads Veiculo aggregates through a database repository base class. The constructor
 * hands that base the identity generator, the table, exists, insert, find, update and delete
 * factories, and the connection manager. On top of the base it adds three things: allocating a new
 * vehicle identity from a per-type Int32 generator, checking whether a vehicle name is already
 * taken with a query built once in the constructor, and exposing the base class's existence check
 * through the read-side interface.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo.AgregadoVeiculo
{
    using System.Threading.Tasks;
    using Solribex.Capacidade.Dominio.Estrutura.Modelo.Infraestrutura.StaticAdapters;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoPessoa;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoVeiculo;
    using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
    using Solribex.Dominio.Infraestrutura.BancoDados;
    using Solribex.Dominio.Modelo;
    using Solribex.Domain.Infrastructure.Database;
    using Solribex.Domain.Infrastructure.IdentityGeneration;
    using Solribex.Domain.Model;
    using Solribex.Infrastructure.Database.DataAccess;
    using Solribex.Infrastructure.Database.DataTransfer;
    using Solribex.Infrastructure.Database.DataMapping;
    using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
    using Solribex.Infrastructure.Database.RepositoryServicing;
    using Solribex.Infrastructure.IdentityGeneration;
    using Solribex.Infrastructure.Database.RepositoryServicing.Communication;
    using System.Threading;
    using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
    using System;

    internal sealed class DatabaseRepositorioVeiculo :
        BancoDadosRepositorioVersionadoComIdentidade<Veiculo, VeiculoSnapshot, IdentidadeVeiculo>,
        RepositorioVeiculo,
        RepositorioLeituraVeiculo
    {
        /// <summary>
        /// Query that takes the raw name string and answers whether a row with that name exists; it
        /// is created once and reused by every NomeExiste call.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioVeiculo(Int32IdentityGenerator<ByTypeIdentityScope<Veiculo>> identityGenerator,
            CreateTableFactory<Veiculo> createTableFactory, ExistsFactory<Veiculo, IdentidadeVeiculo> existsFactory,
            NameExistsFactory<Veiculo> nameExistsFactory, InsertOneEntityFactory<Veiculo> insertOneFactory,
            FindOneEntityFactory<VeiculoSnapshot, IdentidadeVeiculo> findOneFactory,
            UpdateOneEntityFactory<VeiculoSnapshot> updateOneFactory,
            DeleteOneEntityFactory<VeiculoSnapshot, IdentidadeVeiculo> deleteOneFactory,
            ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory,
                findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            this.nameExistsQuery = nameExistsFactory.Create();
        }

        public async Task<IdentidadeVeiculo> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // The generator is scoped by the Veiculo type, and the int it returns is wrapped into
            // an IdentidadeVeiculo with no further checks.
            int value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeVeiculo(value);
        }

        /// <summary>
        /// Only the Valor string of the name reaches the query.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default) =>
            nameExistsQuery.Execute(nome.Valor, cancellationToken);

        /// <summary>
        /// Explicit implementation, so it can be called only through a RepositorioLeituraVeiculo
        /// reference; it forwards to the base class's Existe, so the read interface uses the same
        /// lookup.
        /// </summary>
        Task<bool> RepositorioLeituraVeiculo.Existe(IdentidadeVeiculo identidade, CancellationToken cancellationToken) =>
            base.Existe(identidade, cancellationToken);
    }
}
