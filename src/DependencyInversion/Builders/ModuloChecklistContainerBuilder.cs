/*
 * Registers the checklist module's data-access types in the same way. For each of four aggregates,
 * ChecklistImplemento, ItemChecklistImplemento, ChecklistVeiculo and ItemChecklistVeiculo, the
 * iterator yields a model mapping provider, a snapshot mapping provider with the same table
 * mapping class, a database adapter and a repository. That makes 16 entries, which the constructor
 * passes to the ImmutableContainerBuilder base with the flag true.
 */
using System.Collections.Generic;
using Solribex.Infrastructure.DependencyInversion;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoChecklistImplemento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoItemChecklistImplemento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoChecklistVeiculo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoItemChecklistVeiculo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoChecklistImplemento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoItemChecklistImplemento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoChecklistVeiculo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoItemChecklistVeiculo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    internal sealed class ModuloChecklistContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// No CreateSingleton call runs here. The calls execute only when the base enumerates the
        /// iterator.
        /// </summary>
        public ModuloChecklistContainerBuilder() : base(GetRegistrations(), true)
        {
        }
        
        /// <summary>
        /// No aggregate here has association entries, so each block is exactly four yields in the
        /// order model mapping, snapshot mapping, adapter, repository.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // ModuloChecklist - ChecklistImplemento
            yield return CreateSingleton<ModelTableMappingProvider<ChecklistImplemento, ChecklistImplementoTableMapping>>(null);
            yield return CreateSingleton<ModelTableMappingProvider<ChecklistImplementoSnapshot, ChecklistImplementoTableMapping>>(null);
            yield return CreateSingleton<ChecklistImplementoDatabaseAdapter>(null);
            yield return CreateSingleton<DatabaseRepositorioChecklistImplemento>(null);
            
            // ModuloChecklist - ItemChecklistImplemento
            yield return CreateSingleton<ModelTableMappingProvider<ItemChecklistImplemento, ItemChecklistImplementoTableMapping>>(null);
            // The item aggregate has its own block, separate from its parent checklist, with its
            // own adapter and repository.
            yield return CreateSingleton<ModelTableMappingProvider<ItemChecklistImplementoSnapshot, ItemChecklistImplementoTableMapping>>(null);
            yield return CreateSingleton<ItemChecklistImplementoDatabaseAdapter>(null);
            yield return CreateSingleton<DatabaseRepositorioItemChecklistImplemento>(null);
            
            // ModuloChecklist - ChecklistVeiculo
            yield return CreateSingleton<ModelTableMappingProvider<ChecklistVeiculo, ChecklistVeiculoTableMapping>>(null);
            // Both vehicle-checklist mapping providers use ChecklistVeiculoTableMapping.
            yield return CreateSingleton<ModelTableMappingProvider<ChecklistVeiculoSnapshot, ChecklistVeiculoTableMapping>>(null);
            yield return CreateSingleton<ChecklistVeiculoDatabaseAdapter>(null);
            yield return CreateSingleton<DatabaseRepositorioChecklistVeiculo>(null);
            
            // ModuloChecklist - ItemChecklistVeiculo
            yield return CreateSingleton<ModelTableMappingProvider<ItemChecklistVeiculo, ItemChecklistVeiculoTableMapping>>(null);
            yield return CreateSingleton<ModelTableMappingProvider<ItemChecklistVeiculoSnapshot, ItemChecklistVeiculoTableMapping>>(null);
            yield return CreateSingleton<ItemChecklistVeiculoDatabaseAdapter>(null);
            // This is the last of the 16 yields, and the sequence ends after it.
            yield return CreateSingleton<DatabaseRepositorioItemChecklistVeiculo>(null);
        }
    }
}
