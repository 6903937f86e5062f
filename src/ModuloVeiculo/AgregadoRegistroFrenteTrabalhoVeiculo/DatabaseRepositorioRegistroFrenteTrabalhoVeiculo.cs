/*
 * Stores and loads records that tie a vehicle to a work front at a point in time, using a database
 * repository base plus command and query objects built by factories. The constructor builds one
 * insert, find, update and delete object up front, and each public method hands its argument to
 * one of them, so every call reuses the same four objects. The record has no columns of its own
 * beyond its three-part identity: a millisecond timestamp, a work front id and a vehicle id. The
 * adapter turns that identity to and from those three columns, and it sends the same three
 * parameters whether it is given a whole record or only its identity.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoRegistroFrenteTrabalhoVeiculo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Domain.Model;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo.AgregadoRegistroFrenteTrabalhoVeiculo
{
    internal sealed class DatabaseRepositorioRegistroFrenteTrabalhoVeiculo :
        BancoDadosRepositorio<RegistroFrenteTrabalhoVeiculo, IdentidadeRegistroFrenteTrabalhoVeiculo>,
        RepositorioRegistroFrenteTrabalhoVeiculo,
        RepositorioLeituraRegistroFrenteTrabalhoVeiculo
    {
        /// <summary>
        /// Built once in the constructor and reused by every call; Adicionar sends the whole record
        /// to it, while Remover passes only the identity to the delete object.
        /// </summary>
        private readonly RepositoryCommand<RegistroFrenteTrabalhoVeiculo> insertCommand;
        private readonly RepositoryQuery<IdentidadeRegistroFrenteTrabalhoVeiculo, RegistroFrenteTrabalhoVeiculo> findOneQuery;
        private readonly RepositoryCommand<RegistroFrenteTrabalhoVeiculo> updateCommand;
        private readonly RepositoryCommand<IdentidadeRegistroFrenteTrabalhoVeiculo> deleteCommand;

        /// <summary>
        /// The table and existence factories go to the base class; the other four are used only
        /// here, each being asked for its object exactly once.
        /// </summary>
        public DatabaseRepositorioRegistroFrenteTrabalhoVeiculo(
            CreateTableFactory<RegistroFrenteTrabalhoVeiculo> createTableFactory,
            ExistsFactory<RegistroFrenteTrabalhoVeiculo, IdentidadeRegistroFrenteTrabalhoVeiculo> existsFactory,
            InsertOneFactory<RegistroFrenteTrabalhoVeiculo> insertOneFactory,
            FindOneFactory<RegistroFrenteTrabalhoVeiculo, IdentidadeRegistroFrenteTrabalhoVeiculo> findOneFactory,
            UpdateOneFactory<RegistroFrenteTrabalhoVeiculo> updateOneFactory,
            DeleteOneFactory<RegistroFrenteTrabalhoVeiculo, IdentidadeRegistroFrenteTrabalhoVeiculo> deleteOneFactory) : base(createTableFactory, existsFactory)
        {
            insertCommand = insertOneFactory.Create();
            findOneQuery = findOneFactory.Create();
            updateCommand = updateOneFactory.Create();
            deleteCommand = deleteOneFactory.Create();
        }

        public Task Adicionar(RegistroFrenteTrabalhoVeiculo registroFrenteTrabalhoVeiculo, WorkContext? context = null)
        {
            // The null check runs before the insert object is reached, so a null record never
            // becomes a database call.
            Requires.NotNull(registroFrenteTrabalhoVeiculo, nameof(registroFrenteTrabalhoVeiculo));

            return insertCommand.Execute(registroFrenteTrabalhoVeiculo, context);
        }

        public Task Remover(RegistroFrenteTrabalhoVeiculo registroFrenteTrabalhoVeiculo, WorkContext? context = null)
        {
            Requires.NotNull(registroFrenteTrabalhoVeiculo, nameof(registroFrenteTrabalhoVeiculo));

            // Deletion works by identity alone, so any record whose timestamp, work front and
            // vehicle all match is the one removed.
            return deleteCommand.Execute(registroFrenteTrabalhoVeiculo.Identidade, context);
        }

        /// <summary>
        /// No null check is made here, and the result is nullable, so a caller must handle a
        /// missing row.
        /// </summary>
        public async Task<RegistroFrenteTrabalhoVeiculo?> Restaurar(IdentidadeRegistroFrenteTrabalhoVeiculo identidade, CancellationToken cancellationToken = default)
        {
            return await findOneQuery.Execute(identidade, cancellationToken).NoSync();
        }

        public Task Salvar(RegistroFrenteTrabalhoVeiculo registroFrenteTrabalhoVeiculo, WorkContext? context = null)
        {
            Requires.NotNull(registroFrenteTrabalhoVeiculo, nameof(registroFrenteTrabalhoVeiculo));

            // Salvar goes through the update object, while Adicionar uses the insert object, so
            // the caller chooses between them; this method never adds a row that is missing.
            return updateCommand.Execute(registroFrenteTrabalhoVeiculo, context);
        }

        /// <summary>
        /// An explicit interface member that sends the read interface's existence check straight to
        /// the base class's check, which uses the existence factory passed to the base constructor.
        /// </summary>
        Task<bool> RepositorioLeituraRegistroFrenteTrabalhoVeiculo.Existe(IdentidadeRegistroFrenteTrabalhoVeiculo identidade, CancellationToken cancellationToken)
            => base.Existe(identidade, cancellationToken);
    }

    internal sealed class RegistroFrenteTrabalhoVeiculoDatabaseAdapter : DatabaseAdapter<RegistroFrenteTrabalhoVeiculo>,
        ObjectToDatabaseAdapter<RegistroFrenteTrabalhoVeiculo>,
        ObjectToDatabaseAdapter<IdentidadeRegistroFrenteTrabalhoVeiculo>
    {
        /// <summary>
        /// Rebuilds the record from one row; the row's three columns are all of the record's state,
        /// since the record is built from its identity alone.
        /// </summary>
        public RegistroFrenteTrabalhoVeiculo FromDataReader(MappedDbDataReader reader)
        {
            // The timestamp column holds milliseconds since the Unix epoch as an Int64, so any
            // part of the original time finer than a millisecond does not come back on read.
            return new RegistroFrenteTrabalhoVeiculo(new IdentidadeRegistroFrenteTrabalhoVeiculo(
                DateTimeTransform.FromUnixTimeMilliseconds(
                    reader.GetInt64("idhistory_workfront_vehicle")
                ),
                new IdentidadeFrenteTrabalho(reader.GetInt32("idworkfront")),
                new IdentidadeVeiculo(reader.GetInt32("idvehicle"))
            ));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeRegistroFrenteTrabalhoVeiculo value)
        {
            yield return new DbParameterDefinition("idhistory_workfront_vehicle", DateTimeTransform.ToUnixTimeMillisecondsUtc(value.Data));
            yield return new DbParameterDefinition("idworkfront", value.FrenteTrabalho.Valor);
            yield return new DbParameterDefinition("idvehicle", value.Veiculo.Valor);
        }

        /// <summary>
        /// Sends exactly the same three parameters as the identity overload, read through
        /// value.Identidade, so a command that needs a whole record binds the same columns as one
        /// that needs only its identity.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(RegistroFrenteTrabalhoVeiculo value)
        {
            yield return new DbParameterDefinition("idhistory_workfront_vehicle", DateTimeTransform.ToUnixTimeMillisecondsUtc(value.Identidade.Data));
            yield return new DbParameterDefinition("idworkfront", value.Identidade.FrenteTrabalho.Valor);
            yield return new DbParameterDefinition("idvehicle", value.Identidade.Veiculo.Valor);
        }
    }
}
