/*
 * Builds an immutable dependency container of table mappings for every domain module, each one
 * registered through CreateSingleton. The constructor passes the base builder the sequence from
 * GetRegistrations along with a true flag. Every Register method is an iterator, so no
 * registration exists until the base enumerates the sequence. Registrations then arrive module by
 * module in the order of the Concat chain, and within a module in the order of its yield
 * statements.
 */
using System.Collections.Generic;
using System.Linq;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloMissao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVersionamento;
using Solribex.Infrastructure.DependencyInversion;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
	internal sealed class TableMappingsContainerBuilder
		: ImmutableContainerBuilder
	{
		/// <summary>
		/// GetRegistrations must be static because the base-constructor initializer runs before the
		/// instance exists, and instance members cannot be called there.
		/// </summary>
		public TableMappingsContainerBuilder() 
			: base(GetRegistrations(), true)
		{
		}

		/// <summary>
		/// Starting from an empty sequence lets every module join the same way. To add a module,
		/// write a Register method and append one Concat here; otherwise its mappings never reach
		/// the container. The chain is lazy, and each enumeration reruns every iterator, calling
		/// CreateSingleton again for each mapping type.
		/// </summary>
		private static IEnumerable<ContainerRegistration> GetRegistrations()
			=> Enumerable.Empty<ContainerRegistration>()
				.Concat(RegisterModuloAtividade())
				.Concat(RegisterModuloChecklist())
				.Concat(RegisterModuloContrato())
				.Concat(RegisterModuloEmpresa())
				.Concat(RegisterModuloEvento())
				.Concat(RegisterModuloLocal())
				.Concat(RegisterModuloMissao())
				.Concat(RegisterModuloPessoa())
				.Concat(RegisterModuloPlanejamento())
				.Concat(RegisterModuloProduto())
				.Concat(RegisterModuloVeiculo())
				.Concat(RegisterModuloConfiguracaoOperacao())
				.Concat(RegisterModuloVersionamento());

		/// <summary>
		/// Each module method yields one registration per mapping type, in declaration order.
		/// Association mappings are listed right after the entity mapping they relate, for example
		/// AtividadeTableMapping followed by AssociacaoAtividadeResponsavelTableMapping.
		/// </summary>
		private static IEnumerable<ContainerRegistration> RegisterModuloAtividade()
		{
			yield return CreateSingleton<AplicativoTableMapping>();
			yield return CreateSingleton<AtividadeTableMapping>();
			yield return CreateSingleton<AssociacaoAtividadeResponsavelTableMapping>();
			yield return CreateSingleton<ImplementoTableMapping>();
			yield return CreateSingleton<OperacaoTableMapping>();
			yield return CreateSingleton<AssociacaoOperacaoResponsavelTableMapping>();
			yield return CreateSingleton<ImplementoOperacaoTableMapping>();
			yield return CreateSingleton<TipoImplementoAtividadeTableMapping>();
			yield return CreateSingleton<FrotaAtividadeTableMapping>();
			yield return CreateSingleton<ReceitaOperacaoTableMapping>();
			yield return CreateSingleton<TipoAtividadeTableMapping>();
			yield return CreateSingleton<TipoImplementoTableMapping>();
		}

		/// <summary>
		/// Implemento and Veiculo each yield their item mapping before the checklist mapping.
		/// Within a module, this order is only the enumeration order.
		/// </summary>
		private static IEnumerable<ContainerRegistration> RegisterModuloChecklist()
		{
			yield return CreateSingleton<ItemChecklistImplementoTableMapping>();
			yield return CreateSingleton<ChecklistImplementoTableMapping>();
			yield return CreateSingleton<ItemChecklistVeiculoTableMapping>();
			yield return CreateSingleton<ChecklistVeiculoTableMapping>();
		}

		/// <summary>
		/// The three contract levels come first, followed by the mapping for their receitas.
		/// </summary>
		private static IEnumerable<ContainerRegistration> RegisterModuloContrato()
		{
			yield return CreateSingleton<ContratoEstrategicoTableMapping>();
			yield return CreateSingleton<ContratoTaticoTableMapping>();
			yield return CreateSingleton<ContratoOperacionalTableMapping>();
			yield return CreateSingleton<ReceitaContratoOperacionalTableMapping>();
		}

		/// <summary>
		/// Empresa, FrenteTrabalho and Turno each pair an entity mapping with an
		/// association-to-responsible mapping.
		/// </summary>
		private static IEnumerable<ContainerRegistration> RegisterModuloEmpresa()
		{
			yield return CreateSingleton<EmpresaTableMapping>();
			yield return CreateSingleton<AssociacaoEmpresaResponsavelTableMapping>();
			yield return CreateSingleton<FrenteTrabalhoTableMapping>();
			yield return CreateSingleton<AssociacaoFrenteTrabalhoResponsavelTableMapping>();
			yield return CreateSingleton<TurnoTableMapping>();
			yield return CreateSingleton<AssociacaoTurnoResponsavelTableMapping>();
		}

		/// <summary>
		/// All five tipo mappings are yielded before the five evento mappings, in the same sequence
		/// of kinds: Alarme, Gasto, Manutencao, Ocupacao, Sensor.
		/// </summary>
		private static IEnumerable<ContainerRegistration> RegisterModuloEvento()
		{
			yield return CreateSingleton<TipoEventoAlarmeTableMapping>();
			yield return CreateSingleton<TipoEventoGastoTableMapping>();
			yield return CreateSingleton<TipoEventoManutencaoTableMapping>();
			yield return CreateSingleton<TipoEventoOcupacaoTableMapping>();
			yield return CreateSingleton<TipoEventoSensorTableMapping>();
			yield return CreateSingleton<EventoAlarmeTableMapping>();
			yield return CreateSingleton<EventoGastoTableMapping>();
			yield return CreateSingleton<EventoManutencaoTableMapping>();
			yield return CreateSingleton<EventoOcupacaoTableMapping>();
			yield return CreateSingleton<EventoSensorTableMapping>();
		}

		/// <summary>
		/// Fazenda, Bloco and Talhao follow the same pattern of entity mapping, then
		/// responsible-association mapping.
		/// </summary>
		private static IEnumerable<ContainerRegistration> RegisterModuloLocal()
		{
			yield return CreateSingleton<FazendaTableMapping>();
			yield return CreateSingleton<AssociacaoFazendaResponsavelTableMapping>();
			yield return CreateSingleton<BlocoTableMapping>();
			yield return CreateSingleton<AssociacaoBlocoResponsavelTableMapping>();
			yield return CreateSingleton<TalhaoTableMapping>();
			yield return CreateSingleton<AssociacaoTalhaoResponsavelTableMapping>();
		}

		private static IEnumerable<ContainerRegistration> RegisterModuloMissao()
		{
			yield return CreateSingleton<MissaoTableMapping>();
			yield return CreateSingleton<ReceitaMissaoTableMapping>();
		}

		private static IEnumerable<ContainerRegistration> RegisterModuloPessoa()
		{
			yield return CreateSingleton<CargoTableMapping>();
			yield return CreateSingleton<AssociacaoCargoResponsavelTableMapping>();
			// PessoaTableMapping is the type that AssociacaoResponsavelDatabaseAdapter compares
			// each association's ForeignTableMappingType against to find the person column.
			yield return CreateSingleton<PessoaTableMapping>();
		}

		private static IEnumerable<ContainerRegistration> RegisterModuloPlanejamento()
		{
			// In this module, each association mapping is yielded before its entity mapping, the
			// reverse of other modules. The pattern repeats for Planejamento, MicroPlanejamento
			// and OrdemServico, each followed by its FrenteTrabalho link mapping.
			yield return CreateSingleton<AssociacaoPlanejamentoResponsavelTableMapping>();
			yield return CreateSingleton<PlanejamentoTableMapping>();
			yield return CreateSingleton<FrenteTrabalhoPlanejamentoTableMapping>();
			yield return CreateSingleton<AssociacaoMicroPlanejamentoResponsavelTableMapping>();
			yield return CreateSingleton<MicroPlanejamentoTableMapping>();
			yield return CreateSingleton<FrenteTrabalhoMicroPlanejamentoTableMapping>();
			yield return CreateSingleton<AssociacaoOrdemServicoResponsavelTableMapping>();
			yield return CreateSingleton<OrdemServicoTableMapping>();
			yield return CreateSingleton<FrenteTrabalhoOrdemServicoTableMapping>();
			yield return CreateSingleton<MotoristaTableMapping>();
		}

		/// <summary>
		/// The product mappings are registered in this module, not in the modules that also use
		/// receitas.
		/// </summary>
		private static IEnumerable<ContainerRegistration> RegisterModuloProduto()
		{
			yield return CreateSingleton<CategoriaProdutoTableMapping>();
			yield return CreateSingleton<ProdutoTableMapping>();
			yield return CreateSingleton<ReceitaTableMapping>();
			yield return CreateSingleton<ItemReceitaTableMapping>();
			yield return CreateSingleton<TipoProdutoTableMapping>();
		}

		/// <summary>
		/// FrotaTableMapping is followed by its responsible-association mapping; the other three
		/// mappings here have none.
		/// </summary>
		private static IEnumerable<ContainerRegistration> RegisterModuloVeiculo()
		{
			yield return CreateSingleton<DispositivoTableMapping>();
			yield return CreateSingleton<FrotaTableMapping>();
			yield return CreateSingleton<AssociacaoFrotaResponsavelTableMapping>();
			yield return CreateSingleton<RegistroFrenteTrabalhoVeiculoTableMapping>();
			yield return CreateSingleton<VeiculoTableMapping>();
		}

		/// <summary>
		/// Mappings cover the configuration, its application products and their sections, and
		/// controllers and their sections. These are followed by one sensor mapping for each of
		/// those five levels.
		/// </summary>
		private static IEnumerable<ContainerRegistration> RegisterModuloConfiguracaoOperacao()
		{
			yield return CreateSingleton<ConfiguracaoOperacaoTableMapping>();
			yield return CreateSingleton<ProdutoAplicacaoTableMapping>();
			yield return CreateSingleton<SecaoProdutoAplicacaoTableMapping>();
			yield return CreateSingleton<ControladorTableMapping>();
			yield return CreateSingleton<SecaoControladorTableMapping>();
			yield return CreateSingleton<SensorConfiguracaoOperacaoTableMapping>();
			yield return CreateSingleton<SensorProdutoAplicacaoTableMapping>();
			yield return CreateSingleton<SensorSecaoProdutoAplicacaoTableMapping>();
			yield return CreateSingleton<SensorControladorTableMapping>();
		}

		private static IEnumerable<ContainerRegistration> RegisterModuloVersionamento()
		{
			// Even a single mapping is wrapped in an iterator, so this module joins the Concat
			// chain the same way as the others.
			yield return CreateSingleton<VersaoGicTableMapping>();
		}
	}
}
