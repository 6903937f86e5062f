/*
 * Provides the database-backed repository for operational-contract recipes, with all storage work
 * done by the versioned base repository through the injected factories and connection manager. The
 * constructor only forwards the identity generator and the create-table, exists, insert, find,
 * update and delete factories to the base class. That class uses
 * ReceitaContratoOperacionalSnapshot as the stored form and IdentidadeReceitaContratoOperacional
 * as the key. The same instance serves both the writable and the read-only repository interfaces.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoReceitaContratoOperacional;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoReceitaContratoOperacional
{
    internal sealed class DatabaseRepositorioReceitaContratoOperacional : BancoDadosRepositorioVersionadoComIdentidade<ReceitaContratoOperacional, ReceitaContratoOperacionalSnapshot, IdentidadeReceitaContratoOperacional>, RepositorioReceitaContratoOperacional, RepositorioLeituraReceitaContratoOperacional
    {
        /// <summary>
        /// The generator is scoped per entity type through ByTypeIdentityScope. Every argument goes
        /// unchanged to the base constructor in the same order, so a change to the base signature
        /// means reordering these.
        /// </summary>
        public DatabaseRepositorioReceitaContratoOperacional(Int32IdentityGenerator<ByTypeIdentityScope<ReceitaContratoOperacional>> identityGenerator,
			CreateTableFactory<ReceitaContratoOperacional> createTableFactory,
			ExistsFactory<ReceitaContratoOperacional, IdentidadeReceitaContratoOperacional> existsFactory,
			Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<ReceitaContratoOperacional> insertOneFactory,
			Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<ReceitaContratoOperacionalSnapshot, IdentidadeReceitaContratoOperacional> findOneFactory,
			Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<ReceitaContratoOperacionalSnapshot> updateOneFactory,
			Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<ReceitaContratoOperacionalSnapshot, IdentidadeReceitaContratoOperacional> deleteOneFactory,
			ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
        }

        /// <summary>
        /// The read interface's Existe is implemented explicitly and delegates to the base class,
        /// so callers holding only RepositorioLeituraReceitaContratoOperacional get the same
        /// existence check as the full repository.
        /// </summary>
        Task<Boolean> RepositorioLeituraReceitaContratoOperacional.Existe(IdentidadeReceitaContratoOperacional identidade, CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
    }
}
