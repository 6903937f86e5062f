#region Usings

using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoCategoriaProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

#endregion

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoCategoriaProduto
{
    /// <summary>
    /// Represents a database repository for the <see cref="CategoriaProduto"/> aggregate root.
    /// </summary>
    internal sealed class DatabaseRepositorioCategoriaProduto :
        BancoDadosRepositorioVersionadoComIdentidade<CategoriaProduto, CategoriaProdutoSnapshot,
            IdentidadeCategoriaProduto>, RepositorioCategoriaProduto, RepositorioLeituraCategoriaProduto
    {
        /// <summary>
        /// Built once in the constructor and reused by every NomeExiste call, so the name check
        /// never goes back to the factory.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseRepositorioCategoriaProduto"/> class.
        /// </summary>
        /// <param name="identityGenerator">
        /// The <see cref="IIdentityGenerator{T}"/> used to generate identities for the
        /// <see cref="CategoriaProduto"/> aggregate root.
        /// </param>
        /// <param name="createTableFactory">
        /// The <see cref="CreateTableFactory{TAggregateRoot}"/> used to create executable "CREATE TABLE" statements to
        /// perform in a database for its respective aggregate root type.
        /// </param>
        /// <param name="existsFactory">
        /// The <see cref="ExistsFactory{TAggregateRoot,TIdentity}"/> used to create executable, repository query
        /// statements that checks whether an aggregate root, whom the identity specified, exists in the database.
        /// </param>
        /// <param name="nameExistsFactory">
        /// The <see cref="NameExistsFactory{TAggregateRoot}"/> used to create executable, repository query statements
        /// that return whether a name already exists.
        /// </param>
        /// <param name="insertOneFactory">
        /// The <see cref="InsertOneEntityFactory{TAggregateRoot}"/> used to create executable, repository command
        /// statements that insert a row representing an aggregate root.
        /// </param>
        /// <param name="findOneFactory">
        /// The <see cref="FindOneEntityFactory{TSnapshot,TIdentity}"/> used to create executable, repository query
        /// statements that find, if exists, a row representing the aggregate root whom the identity was given.
        /// </param>
        /// <param name="updateOneFactory">
        /// The <see cref="UpdateOneEntityFactory{TSnapshot}"/> used to create executable, repository command statements
        /// that update a row representing an aggregate root.
        /// </param>
        /// <param name="deleteOneFactory">
        /// The <see cref="DeleteOneEntityFactory{TSnapshot,TIdentity}"/> used to create executable, repository command
        /// statements that delete, if exists, a row representing the aggregate root whom the identity was given.
        /// </param>
        /// <param name="connectionManager">
        /// The <see cref="ConnectionManager"/> used to acquire database connections.
        /// </param>
        public DatabaseRepositorioCategoriaProduto(
            Int32IdentityGenerator<ByTypeIdentityScope<CategoriaProduto>> identityGenerator,
            CreateTableFactory<CategoriaProduto> createTableFactory,
            ExistsFactory<CategoriaProduto, IdentidadeCategoriaProduto> existsFactory,
            NameExistsFactory<CategoriaProduto> nameExistsFactory, InsertOneEntityFactory<CategoriaProduto> insertOneFactory,
            FindOneEntityFactory<CategoriaProdutoSnapshot, IdentidadeCategoriaProduto> findOneFactory,
            UpdateOneEntityFactory<CategoriaProdutoSnapshot> updateOneFactory,
            DeleteOneEntityFactory<CategoriaProdutoSnapshot, IdentidadeCategoriaProduto> deleteOneFactory,
            ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory,
            insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // The factory runs only here, so a factory that fails makes the repository fail to
            // construct rather than fail on its first name check.
            this.nameExistsQuery = nameExistsFactory.Create();
        }

        /// <see cref="RepositorioCategoriaProduto.CriarNovaIdentidade"/>
        public async Task<IdentidadeCategoriaProduto> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Every new identity comes from the shared generator instead of from the table, so
            // callers can hold an identity before the category row is inserted.
            Int32 nextId = await base.IdentityGenerator.NextId(cancellationToken).NoSync();
            // The generated Int32 is wrapped unchanged, so identity values are exactly the values
            // the generator returns.
            return new IdentidadeCategoriaProduto(nextId);
        }

        /// <see cref="RepositorioLeituraCategoriaProduto.NomeExiste"/>
        public Task<Boolean> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Only the raw string value of the name reaches the query. A null nome throws here
            // before the query runs, and a name is taken or free purely by how the query compares
            // that string.
            return this.nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit implementation so the read interface's Existe is reachable through that
        /// interface and is satisfied by the versioned base repository's check.
        /// </summary>
        Task<Boolean> RepositorioLeituraCategoriaProduto.Existe(IdentidadeCategoriaProduto identidade, CancellationToken cancellationToken)
        {
            // Calls base explicitly so the check goes to the inherited identity lookup and never
            // back into this interface method.
            return base.Existe(identidade, cancellationToken);
        }
    }
}
