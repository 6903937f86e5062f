/*
 * Represents an implement type as loaded from storage, adding an entity version to the domain
 * object. The identity, name and implement checklist pass straight to the base type, and the
 * version is kept beside them for optimistic locking.
 */
using System;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplemento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoTipoImplemento
{
    internal sealed class TipoImplementoSnapshot : TipoImplemento, OptimisticallyLocked
    {
        public TipoImplementoSnapshot(IdentidadeTipoImplemento identidade, NomeEntidade nome, IdentidadeChecklistImplemento checklistImplemento,
            EntityVersion version)
        : base (identidade, nome, checklistImplemento) => Version = version;

        /// <summary>
        /// Assigned only by the constructor and read-only afterwards, so the snapshot keeps the
        /// version it was created with.
        /// </summary>
        public EntityVersion Version { get; }
    }
}
