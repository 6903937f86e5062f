using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoTipoAtividade
{
    /// <summary>
    /// An activity type as loaded from storage, carrying the version it was read at so that later
    /// writes can be checked against it.
    /// </summary>
    internal sealed class TipoAtividadeSnapshot : TipoAtividade, OptimisticallyLocked
    {
        public TipoAtividadeSnapshot(
            IdentidadeTipoAtividade identidade,
            NomeEntidade nome,
            EntityVersion version) : base(identidade, nome)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
