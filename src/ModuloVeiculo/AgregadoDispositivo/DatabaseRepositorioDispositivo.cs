/*
 * Persists devices through the shared versioned, identity-keyed base repository and adds three
 * device-specific operations: issuing a new identity from a per-type integer generator, checking
 * whether a name is already in use, and answering the read-only existence check. Insert, find,
 * update, delete and table creation are handled by the base through the factories passed to the
 * constructor. The name check uses its own query, built once here.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoDispositivo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo.AgregadoDispositivo
{
    internal sealed class DatabaseRepositorioDispositivo : BancoDadosRepositorioVersionadoComIdentidade<Dispositivo, DispositivoSnapshot, IdentidadeDispositivo>, RepositorioDispositivo, RepositorioLeituraDispositivo
    {
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioDispositivo(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<Dispositivo>> identityGenerator, CreateTableFactory<Dispositivo> createTableFactory, ExistsFactory<Dispositivo, IdentidadeDispositivo> existsFactory, NameExistsFactory<Dispositivo> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<Dispositivo> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<DispositivoSnapshot, IdentidadeDispositivo> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<DispositivoSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<DispositivoSnapshot, IdentidadeDispositivo> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // The query is built once and reused by every NomeExiste call; the factory itself is
            // not kept.
            nameExistsQuery = nameExistsFactory.Create();
        }

        public async Task<IdentidadeDispositivo> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // The generator is scoped by the Dispositivo type, so devices draw from a sequence of
            // their own; the raw integer is then wrapped in the typed identity.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeDispositivo(value);
        }

        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Only the underlying string of the name reaches the query; how names are compared is
            // left to that query.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// The read-only interface's Existe is implemented explicitly and forwards to the base
        /// class's Existe, so both interfaces share one check.
        /// </summary>
        Task<bool> RepositorioLeituraDispositivo.Existe(IdentidadeDispositivo identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
