/*
 * Extends the implement-type-in-activity limits with a row version, giving the type that the
 * adapter's FromDataReader builds from a row. Every limit and the recommendation go unchanged to
 * the base constructor, and only the version is stored here.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplementoAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Mathematics.Model.Dimensions.Speed;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoTipoImplementoAtividade
{
    /// <summary>
    /// The limits of an implement type in an activity as loaded from storage, holding the version that update checks
    /// compare against.
    /// </summary>
    internal sealed class TipoImplementoAtividadeSnapshot : TipoImplementoAtividade, OptimisticallyLocked
    {
        public TipoImplementoAtividadeSnapshot(IdentidadeTipoImplementoAtividade identidade,
            float? rpmMinimoTranslado,
            float? rpmMaximoTranslado,
            KilometrePerHour? velocidadeMinimaTranslado,
            KilometrePerHour? velocidadeMaximaTranslado,
            float? rpmMinimoTrabalho,
            float? rpmMaximoTrabalho,
            KilometrePerHour? velocidadeMinimaTrabalho,
            KilometrePerHour? velocidadeMaximaTrabalho,
            string recomendacao,
            EntityVersion version)
            : base(identidade, rpmMinimoTranslado, rpmMaximoTranslado, velocidadeMinimaTranslado, velocidadeMaximaTranslado,
                rpmMinimoTrabalho, rpmMaximoTrabalho, velocidadeMinimaTrabalho, velocidadeMaximaTrabalho, recomendacao)
        {
            // The version is set once in the constructor and has no setter, so it stays the value
            // that was read for as long as the snapshot lives.
            Version = version;
        }

        /// <summary>
        /// Implements the OptimisticallyLocked member that versioned updates read.
        /// </summary>
        public EntityVersion Version { get; }
    }
}
