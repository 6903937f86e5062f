/*
 * Represents a job title as loaded from the database. It adds the stored entity version and
 * remembers the responsible persons it was restored with. The repository calls
 * RestaurarResponsaveis after loading the row. Salvar and Remover later pass ResponsaveisOriginais
 * alongside, or instead of, the current list.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoCargo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa.AgregadoCargo
{
    sealed class CargoSnapshot : Cargo,
        OptimisticallyLocked
    {
        private IdentidadePessoa[]? responsaveisSnapshot;

        public CargoSnapshot(
            IdentidadeCargo identidade,
            NomeEntidade nome,
            EntityVersion version
        ) : base(identidade, nome)
        {
            Version = version;
        }

        public IEnumerable<IdentidadePessoa> ResponsaveisOriginais => responsaveisSnapshot.OrEmptyIfNull();

        public EntityVersion Version { get; }

        public void RestaurarResponsaveis(IdentidadePessoa[] responsaveisRecuperados)
        {
            // The caller's array reference is stored as is, so any later change to that array by
            // the caller shows up in ResponsaveisOriginais.
            responsaveisSnapshot = responsaveisRecuperados;

            foreach (var responsavel in responsaveisRecuperados)
                AdicionarResponsavel(responsavel);
        }
    }
}
