/*
 * Extends Fazenda with what persistence needs after a load: the row version used for optimistic
 * locking and the responsible-person list as it was read from storage. The constructor sets only
 * the row data. RestaurarResponsaveis must then be called to fill both the original list and the
 * entity's current list, and the repository later compares the two when saving or removing.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoFazenda;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal.AgregadoFazenda
{
    internal sealed class FazendaSnapshot : Fazenda, OptimisticallyLocked
    {
        #region Campos

        /// <summary>
        /// Stays null until RestaurarResponsaveis runs; ResponsaveisOriginais then reads it through
        /// OrEmptyIfNull.
        /// </summary>
        private IdentidadePessoa[] responsaveisSnapshot;

        #endregion Campos

        #region Construtores

        public FazendaSnapshot(
            IdentidadeFazenda identidade,
            NomeEntidade nome,
            IdentidadeEmpresa empresa,
            Hectare? area,
            Geometria contorno,
            EntityVersion version)
            : base(
                    identidade,
                    nome,
                    empresa,
                    area,
                    contorno)
        {
            // Holds the version read from the row, for later updates and deletes.
            this.Version = version;
        }

        #endregion Construtores

        #region Propriedades

        public IEnumerable<IdentidadePessoa> ResponsaveisOriginais => this.responsaveisSnapshot.OrEmptyIfNull();

        public EntityVersion Version { get; }

        #endregion Propriedades

        #region Métodos Públicos

        public void RestaurarResponsaveis(IdentidadePessoa[] responsaveisRecuperados)
        {
            // Keeps the same array reference that was passed in, not a copy.
            this.responsaveisSnapshot = responsaveisRecuperados;

            // Each loaded identity is also added to the entity's current list through the base
            // method, so the current list starts equal to the originals; a null array is stored
            // and then throws here.
            foreach (IdentidadePessoa identidade in responsaveisRecuperados)
                base.AdicionarResponsavel(identidade);
        }

        #endregion Métodos Públicos
    }}
