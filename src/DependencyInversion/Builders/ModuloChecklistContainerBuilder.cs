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
    /// <summary>
    /// Holds the database registrations for implement and vehicle checklists and their items, all
    /// as singletons.
    /// </summary>
    internal sealed class ModuloChecklistContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// The iterator is passed unevaluated, so registrations are produced only when the base
        /// class enumerates them.
        /// </summary>
        public ModuloChecklistContainerBuilder() : base(GetRegistrations(), true)
        {
        }
        
        /// <summary>
        /// Each of the four aggregates registers a model mapping, a snapshot mapping, an adapter
        /// and a repository. None of them has an association registration.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // ModuloChecklist - ChecklistImplemento
            yield return CreateSingleton<ModelTableMappingProvider<ChecklistImplemento, ChecklistImplementoTableMapping>>((string)null);
            // The snapshot shares ChecklistImplementoTableMapping with the model.
            yield return CreateSingleton<ModelTableMappingProvider<ChecklistImplementoSnapshot, ChecklistImplementoTableMapping>>((string)null);
            // The (string)null cast selects the string-name overload, with no name given.
            yield return CreateSingleton<ChecklistImplementoDatabaseAdapter>((string)null);
            // Repository for ChecklistImplemento.
            yield return CreateSingleton<DatabaseRepositorioChecklistImplemento>((string)null);
            
            // ModuloChecklist - ItemChecklistImplemento
            yield return CreateSingleton<ModelTableMappingProvider<ItemChecklistImplemento, ItemChecklistImplementoTableMapping>>((string)null);
            // Items have their own table mapping, separate from their checklist's.
            yield return CreateSingleton<ModelTableMappingProvider<ItemChecklistImplementoSnapshot, ItemChecklistImplementoTableMapping>>((string)null);
            // Adapter for ItemChecklistImplemento.
            yield return CreateSingleton<ItemChecklistImplementoDatabaseAdapter>((string)null);
            // Repository for ItemChecklistImplemento.
            yield return CreateSingleton<DatabaseRepositorioItemChecklistImplemento>((string)null);
            
            // ModuloChecklist - ChecklistVeiculo
            yield return CreateSingleton<ModelTableMappingProvider<ChecklistVeiculo, ChecklistVeiculoTableMapping>>((string)null);
            // The snapshot shares ChecklistVeiculoTableMapping.
            yield return CreateSingleton<ModelTableMappingProvider<ChecklistVeiculoSnapshot, ChecklistVeiculoTableMapping>>((string)null);
            // Adapter for ChecklistVeiculo.
            yield return CreateSingleton<ChecklistVeiculoDatabaseAdapter>((string)null);
            // Repository for ChecklistVeiculo.
            yield return CreateSingleton<DatabaseRepositorioChecklistVeiculo>((string)null);
            
            // ModuloChecklist - ItemChecklistVeiculo
            yield return CreateSingleton<ModelTableMappingProvider<ItemChecklistVeiculo, ItemChecklistVeiculoTableMapping>>((string)null);
            // The snapshot shares ItemChecklistVeiculoTableMapping.
            yield return CreateSingleton<ModelTableMappingProvider<ItemChecklistVeiculoSnapshot, ItemChecklistVeiculoTableMapping>>((string)null);
            // Adapter for ItemChecklistVeiculo.
            yield return CreateSingleton<ItemChecklistVeiculoDatabaseAdapter>((string)null);
            // Repository for ItemChecklistVeiculo, the last registration in this sequence.
            yield return CreateSingleton<DatabaseRepositorioItemChecklistVeiculo>((string)null);
        }
    }
}
