/*
 * Registers the activity module's data-access types with a container builder. For each aggregate
 * it yields a table-mapping provider for the model type, a second one for its snapshot type, a
 * database adapter and a database repository, each made through CreateSingleton with a null
 * argument. The static iterator GetRegistrations produces these entries, and the constructor
 * passes the sequence, together with the flag true, to the ImmutableContainerBuilder base.
 * Atividade and Operacao also get an AssociacaoResponsavel database adapter and a mapping provider
 * for their association type.
 */
using System.Collections.Generic;
using Solribex.Infrastructure.DependencyInversion;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoAplicativo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoAplicativo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoAtividade;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoAtividade;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoImplemento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoImplemento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoOperacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoOperacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoImplementoOperacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoImplementoOperacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoReceitaOperacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoReceitaOperacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoAtividade;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoTipoAtividade;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplemento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoTipoImplemento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplementoAtividade;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoTipoImplementoAtividade;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoFrotaAtividade;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoFrotaAtividade;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    /// <summary>
    /// Sealed, so the list of registrations can only change in this class and no subclass can
    /// extend it.
    /// </summary>
    internal sealed class ModuloAtividadeContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// GetRegistrations is an iterator, so calling it here runs none of its body. The
        /// CreateSingleton calls execute only when the base enumerates the sequence, and they run
        /// again each time it is enumerated.
        /// </summary>
        public ModuloAtividadeContainerBuilder() : base(GetRegistrations(), true)
        {
        }
        
        /// <summary>
        /// Yields 44 entries in all. Ten aggregates give four each, which makes 40, and Atividade
        /// and Operacao add two association entries each, which makes 4 more. Within every
        /// aggregate the entries come in the same order: model mapping, snapshot mapping, adapter,
        /// repository.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // ModuloAtividade - Aplicativo
            yield return CreateSingleton<ModelTableMappingProvider<Aplicativo, AplicativoTableMapping>>(null);
            // The snapshot type is paired with the same AplicativoTableMapping as the aggregate,
            // so any change to that mapping class affects both providers.
            yield return CreateSingleton<ModelTableMappingProvider<AplicativoSnapshot, AplicativoTableMapping>>(null);
            yield return CreateSingleton<AplicativoDatabaseAdapter>(null);
            // The repository is yielded after its adapter and mapping providers. Every block below
            // follows the same order.
            yield return CreateSingleton<DatabaseRepositorioAplicativo>(null);
            
            // ModuloAtividade - Atividade
            yield return CreateSingleton<ModelTableMappingProvider<Atividade, AtividadeTableMapping>>(null);
            // AtividadeSnapshot also shares the aggregate's table mapping class, as in every block
            // of this method.
            yield return CreateSingleton<ModelTableMappingProvider<AtividadeSnapshot, AtividadeTableMapping>>(null);
            yield return CreateSingleton<AtividadeDatabaseAdapter>(null);
            // The association adapter and its mapping provider come right after this repository.
            // They are two separate blocks, not part of the standard four-entry group.
            yield return CreateSingleton<DatabaseRepositorioAtividade>(null);
            
            // ModuloAtividade - Atividade (Associações)
            yield return CreateSingleton<DatabaseMapping.AssociacaoResponsavelDatabaseAdapter<Atividade>>(null);
            
            // Associacoes: Responsaveis
            yield return CreateSingleton<ModelTableMappingProvider<DatabaseMapping.AssociacaoResponsavel<Atividade>, AssociacaoAtividadeResponsavelTableMapping>>(null);
            
            // ModuloAtividade - Implemento
            yield return CreateSingleton<ModelTableMappingProvider<Implemento, ImplementoTableMapping>>(null);
            // Implemento has no association entries, only the standard four.
            yield return CreateSingleton<ModelTableMappingProvider<ImplementoSnapshot, ImplementoTableMapping>>(null);
            yield return CreateSingleton<ImplementoDatabaseAdapter>(null);
            yield return CreateSingleton<DatabaseRepositorioImplemento>(null);
            
            // ModuloAtividade - Operacao
            yield return CreateSingleton<ModelTableMappingProvider<Operacao, OperacaoTableMapping>>(null);
            // Operacao has the same shape as Atividade: four standard entries, then an adapter and
            // a mapping provider closed over Operacao instead of Atividade. Its association uses
            // its own table mapping class, AssociacaoOperacaoResponsavelTableMapping.
            yield return CreateSingleton<ModelTableMappingProvider<OperacaoSnapshot, OperacaoTableMapping>>(null);
            yield return CreateSingleton<OperacaoDatabaseAdapter>(null);
            yield return CreateSingleton<DatabaseRepositorioOperacao>(null);
            
            // ModuloAtividade - Operacao (Associações)
            yield return CreateSingleton<DatabaseMapping.AssociacaoResponsavelDatabaseAdapter<Operacao>>(null);
            
            // Associacoes: Responsaveis
            yield return CreateSingleton<ModelTableMappingProvider<DatabaseMapping.AssociacaoResponsavel<Operacao>, AssociacaoOperacaoResponsavelTableMapping>>(null);
            
            // ModuloAtividade - ImplementoOperacao
            yield return CreateSingleton<ModelTableMappingProvider<ImplementoOperacao, ImplementoOperacaoTableMapping>>(null);
            // From ImplementoOperacao to the end of the method, each aggregate has only the four
            // standard entries and no association entries.
            yield return CreateSingleton<ModelTableMappingProvider<ImplementoOperacaoSnapshot, ImplementoOperacaoTableMapping>>(null);
            yield return CreateSingleton<ImplementoOperacaoDatabaseAdapter>(null);
            yield return CreateSingleton<DatabaseRepositorioImplementoOperacao>(null);
            
            // ModuloAtividade - ReceitaOperacao
            yield return CreateSingleton<ModelTableMappingProvider<ReceitaOperacao, ReceitaOperacaoTableMapping>>(null);
            yield return CreateSingleton<ModelTableMappingProvider<ReceitaOperacaoSnapshot, ReceitaOperacaoTableMapping>>(null);
            // The adapter is registered as a concrete class, not behind an interface, as is every
            // adapter and repository here.
            yield return CreateSingleton<ReceitaOperacaoDatabaseAdapter>(null);
            yield return CreateSingleton<DatabaseRepositorioReceitaOperacao>(null);
            
            // ModuloAtividade - TipoAtividade
            yield return CreateSingleton<ModelTableMappingProvider<TipoAtividade, TipoAtividadeTableMapping>>(null);
            yield return CreateSingleton<ModelTableMappingProvider<TipoAtividadeSnapshot, TipoAtividadeTableMapping>>(null);
            // TipoAtividade follows the same pattern: snapshot mapping, then adapter, then
            // repository.
            yield return CreateSingleton<TipoAtividadeDatabaseAdapter>(null);
            yield return CreateSingleton<DatabaseRepositorioTipoAtividade>(null);
            
            // ModuloAtividade - TipoImplemento
            yield return CreateSingleton<ModelTableMappingProvider<TipoImplemento, TipoImplementoTableMapping>>(null);
            yield return CreateSingleton<ModelTableMappingProvider<TipoImplementoSnapshot, TipoImplementoTableMapping>>(null);
            // TipoImplemento's adapter and repository come after both of its mapping providers,
            // the same order as the blocks above.
            yield return CreateSingleton<TipoImplementoDatabaseAdapter>(null);
            yield return CreateSingleton<DatabaseRepositorioTipoImplemento>(null);
            
            // ModuloAtividade - TipoImplementoAtividade
            yield return CreateSingleton<ModelTableMappingProvider<TipoImplementoAtividade, TipoImplementoAtividadeTableMapping>>(null);
            yield return CreateSingleton<ModelTableMappingProvider<TipoImplementoAtividadeSnapshot, TipoImplementoAtividadeTableMapping>>(null);
            // The TipoImplementoAtividade adapter comes directly after the snapshot mapping it
            // shares with the model type.
            yield return CreateSingleton<TipoImplementoAtividadeDatabaseAdapter>(null);
            yield return CreateSingleton<DatabaseRepositorioTipoImplementoAtividade>(null);
            
            // ModuloAtividade - FrotaAtividade
            yield return CreateSingleton<ModelTableMappingProvider<FrotaAtividade, FrotaAtividadeTableMapping>>(null);
            yield return CreateSingleton<ModelTableMappingProvider<FrotaAtividadeSnapshot, FrotaAtividadeTableMapping>>(null);
            yield return CreateSingleton<FrotaAtividadeDatabaseAdapter>(null);
            // This is the last of the 44 yields. Adding an aggregate means adding its four yields
            // in this method and its using directives at the top, because the types are named
            // without namespace qualification.
            yield return CreateSingleton<DatabaseRepositorioFrotaAtividade>(null);
        }
    }
}
