/*
 * Pairs a loaded Missao with the EntityVersion read from the version column and exposes it through
 * OptimisticallyLocked. MissaoDatabaseAdapter builds it in FromDataReader, and the repository's
 * find, update and delete factories are typed on it.
 */
using System;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoMissao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloMissao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloMissao.AgregadoMissao
{
    internal sealed class MissaoSnapshot :
        Escritorio.Modelo.ModuloMissao.AgregadoMissao.Missao,
        OptimisticallyLocked
    {
        public MissaoSnapshot(IdentidadeMissao identidade, NomeEntidade nome, DateTime? dataInicio, DateTime? dataFim, bool estaAberta, object mapaAplicacao, EntityVersion version)
            : base(identidade, nome, dataInicio, dataFim, estaAberta, mapaAplicacao)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
