using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoFrotaAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoFrotaAtividade
{
    /// <summary>
    /// A fleet-activity link as loaded, holding the version used to detect conflicting edits when it is updated
    /// or deleted.
    /// </summary>
    internal sealed class FrotaAtividadeSnapshot : FrotaAtividade, OptimisticallyLocked
    {
        public FrotaAtividadeSnapshot(IdentidadeFrotaAtividade identidade, EntityVersion version) : base(identidade)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
