/*
 * Adds the EntityVersion read with the row to an alarm event, giving persistence an
 * OptimisticallyLocked form of the entity; it holds no other state.
 */
using System;
using Solribex.Capacidade.Dominio.Escritorio.Modelo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoAlarme;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Mathematics.Model.Dimensions.Time;
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoAlarme
{
    internal sealed class EventoAlarmeSnapshot : EventoAlarme, OptimisticallyLocked
    {
        /// <summary>
        /// Passes the five domain values to EventoAlarme unchanged and keeps only the version
        /// itself.
        /// </summary>
        public EventoAlarmeSnapshot(
            IdentidadeEventoAlarme identidade,
            IdentidadeTipoEventoAlarme identidadeTipoEventoAlarme,
            NomeEntidade nome,
            UnidadeMedida unidadeMedida,
            ValorPadrao valorPadrao,
            EntityVersion version)
            : base(identidade, identidadeTipoEventoAlarme, nome, unidadeMedida, valorPadrao)
        {
            Version = version;
        }

        /// <summary>
        /// Set once in the constructor and read-only afterwards, so the snapshot always reports the
        /// version it was loaded with.
        /// </summary>
        public EntityVersion Version { get; }
    }
}
