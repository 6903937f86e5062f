/*
 * Extends a workshift loaded from storage with two things persistence needs beyond the domain
 * object. One is the EntityVersion read with the row. The other is the responsible list as it
 * stood when loaded. The adapter creates the snapshot, and the repository then calls
 * RestaurarResponsaveis once the links have been read, so the original list and the entity's
 * current list start out equal.
 */
using System;
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoTurno;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Mathematics.Model.TimeDate;
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa.AgregadoTurno
{
    internal sealed class TurnoSnapshot : 
        Turno, 
        OptimisticallyLocked
    {
        /// <summary>
        /// Null until RestaurarResponsaveis runs. It holds the same array that was passed in, not a
        /// copy.
        /// </summary>
        private IdentidadePessoa[] responsaveisSnapshot;
        
        public TurnoSnapshot(
            IdentidadeTurno identidade, 
            NomeEntidade nome, 
            IdentidadeEmpresa empresa, 
            TimeOfDay inicio, 
            TimeOfDay fim, 
            EntityVersion version)
            : base(
                identidade,
                nome,
                empresa,
                inicio,
                fim)
        {
            Version = version;
        }

        /// <summary>
        /// Yields an empty sequence instead of null before RestaurarResponsaveis has been called.
        /// </summary>
        public IEnumerable<IdentidadePessoa> ResponsaveisOriginais =>
            this.responsaveisSnapshot.OrEmptyIfNull();

        public EntityVersion Version { get; }

        /// <summary>
        /// Stores the array as the original set, then adds each id to the entity. A null array is
        /// stored first and then makes the foreach throw.
        /// </summary>
        public void RestaurarResponsaveis(
            IdentidadePessoa[] responsaveisRecuperados)
        {
            this.responsaveisSnapshot = responsaveisRecuperados;

            foreach (var responsavel in responsaveisRecuperados)
                base.AdicionarResponsavel(responsavel);
        }
    }
}
