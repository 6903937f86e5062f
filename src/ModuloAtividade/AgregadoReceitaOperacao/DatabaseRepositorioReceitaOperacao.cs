/*
 * Persists recipe-operation links, keyed by the recipe and operation identities together. Every
 * factory and the connection manager go to the versioned base repository, with find, update and
 * delete typed on ReceitaOperacaoSnapshot so the version loaded is available when the link is
 * changed. The single member added here routes the read interface's existence check to the base.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoReceitaOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoReceitaOperacao
{
    /// <summary>
    /// Database repository for ReceitaOperacao, with versioned persistence from the shared base class. Its
    /// key is the pair of ids, so it has no name check and hands out no identities.
    /// </summary>
    internal sealed class DatabaseRepositorioReceitaOperacao : BancoDadosRepositorioVersionadoComIdentidade<ReceitaOperacao, ReceitaOperacaoSnapshot, IdentidadeReceitaOperacao>,
        RepositorioReceitaOperacao, RepositorioLeituraReceitaOperacao
    {
        /// <summary>
        /// The identity generator scoped by ReceitaOperacao only reaches the base constructor. No
        /// method here reads it.
        /// </summary>
        public DatabaseRepositorioReceitaOperacao(
            Int32IdentityGenerator<ByTypeIdentityScope<ReceitaOperacao>> identityGenerator,
            CreateTableFactory<ReceitaOperacao> createTableFactory,
            ExistsFactory<ReceitaOperacao, IdentidadeReceitaOperacao> existsFactory,
            InsertOneEntityFactory<ReceitaOperacao> insertOneFactory,
            FindOneEntityFactory<ReceitaOperacaoSnapshot, IdentidadeReceitaOperacao> findOneFactory,
            UpdateOneEntityFactory<ReceitaOperacaoSnapshot> updateOneFactory,
            DeleteOneEntityFactory<ReceitaOperacaoSnapshot, IdentidadeReceitaOperacao> deleteOneFactory,
            ConnectionManager connectionManager)
            : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
        }

        /// <summary>
        /// Explicit implementation, so code holding only RepositorioLeituraReceitaOperacao gets the
        /// base class's Existe.
        /// </summary>
        Task<bool> RepositorioLeituraReceitaOperacao.Existe(IdentidadeReceitaOperacao identidade, CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
    }
}
