using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoReceitaOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoReceitaOperacao
{
    /// <summary>
    /// A recipe-operation link as loaded, holding the version used to detect conflicting edits when it is updated
    /// or deleted.
    /// </summary>
    internal sealed class ReceitaOperacaoSnapshot : ReceitaOperacao, OptimisticallyLocked
    {
        public ReceitaOperacaoSnapshot(IdentidadeReceitaOperacao identidade, EntityVersion version) : base(identidade)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
