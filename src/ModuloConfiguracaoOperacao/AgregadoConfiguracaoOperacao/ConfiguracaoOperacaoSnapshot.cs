using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoConfiguracaoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoConfiguracaoOperacao
{
    /// <summary>
    /// An operation set-up as loaded from storage, with the version that optimistic locking compares against
    /// on update and delete.
    /// </summary>
    internal sealed class ConfiguracaoOperacaoSnapshot : ConfiguracaoOperacao, OptimisticallyLocked
    {
        public ConfiguracaoOperacaoSnapshot(IdentidadeConfiguracaoOperacao identidade, IdentidadeOperacao operacao, NomeEntidade nome, EntityVersion version) : base(identidade, operacao, nome)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
