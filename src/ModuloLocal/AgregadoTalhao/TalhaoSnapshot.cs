namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal.AgregadoTalhao {
    using System.Collections.Generic;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoTalhao;
    using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
    using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
    using Solribex.Domain.Infrastructure.Database;
    using Solribex.Domain.Model;
    using Solribex.Mathematics.Model.Dimensions.Area;
    using Solribex.Dominio.Modelo;

    internal sealed class TalhaoSnapshot: Talhao, OptimisticallyLocked {
        private IdentidadePessoa[] responsaveisSnapshot;

        public TalhaoSnapshot(IdentidadeTalhao identidade, IdentidadeBloco identidadeBloco, NomeEntidade nome, Hectare? area, Geometria contorno, EntityVersion version)
            : base (identidade, identidadeBloco, nome, area, contorno) {
            this.Version = version;
        }

        /// <summary>
        /// Reads the array kept by RestaurarResponsaveis, not the live list that
        /// AdicionarResponsavel changes.
        /// </summary>
        public IEnumerable<IdentidadePessoa> ResponsaveisOriginais { get => this.responsaveisSnapshot.OrEmptyIfNull(); }

        public EntityVersion Version { get; }

        /// <summary>
        /// Stores the given array as the original set, then adds each person to the entity. The
        /// array is kept by reference, not copied, so later changes to it show in
        /// ResponsaveisOriginais. A null argument is stored first and then throws at the loop.
        /// </summary>
        public void RestaurarResponsaveis(IdentidadePessoa[] responsaveisRecuperados) {
            this.responsaveisSnapshot = responsaveisRecuperados;
            foreach (var responsavel in responsaveisRecuperados)
                this.AdicionarResponsavel(responsavel);
        }
    }
}
