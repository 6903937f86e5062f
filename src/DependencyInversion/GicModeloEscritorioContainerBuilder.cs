/*
 * Builds the top-level container for this model from one child builder per area: the table and
 * database mappings first, then one builder per module. GetRegistrations is an iterator, so the
 * child builders are only constructed when the base constructor enumerates the sequence.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders;
using Solribex.Infrastructure.DependencyInversion;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion
{
    public sealed class GicModeloEscritorioContainerBuilder : ImmutableContainerBuilder
    {
        public GicModeloEscritorioContainerBuilder() : base(GetRegistrations())
        {
        }

        /// <summary>
        /// A new module's repositories reach the container only if its builder is yielded here.
        /// </summary>
        private static IEnumerable<ContainerBuilder> GetRegistrations()
        {
            yield return new TableMappingsContainerBuilder();
            yield return new DatabaseMappingContainerBuilder();
            yield return new ModuloAtividadeContainerBuilder();
            yield return new ModuloChecklistContainerBuilder();
            yield return new ModuloContratoContainerBuilder();
            yield return new ModuloEmpresaContainerBuilder();
            yield return new ModuloEventoContainerBuilder();
            yield return new ModuloLocalContainerBuilder();
            yield return new ModuloMissaoContainerBuilder();
            yield return new ModuloPessoaContainerBuilder();
            yield return new ModuloPlanejamentoContainerBuilder();
            yield return new ModuloProdutoContainerBuilder();
            yield return new ModuloVeiculoContainerBuilder();
            yield return new ModuloConfiguracaoOperacaoContainerBuilder();
            yield return new ModuloVersionamentoContainerBuilder();
        }
    }
}
