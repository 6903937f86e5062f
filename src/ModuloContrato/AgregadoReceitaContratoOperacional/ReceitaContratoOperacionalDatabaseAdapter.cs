/*
 * Turns rows of the recipe-to-operational-contract table into ReceitaContratoOperacionalSnapshot
 * objects and turns identities, entities and snapshots into database parameters. The identity has
 * three integer parts: the recipe, plus the operational contract formed by service order and
 * operation. The controller number, dosage and product total are all optional and map to nullable
 * columns. The snapshot subclass adds the row version read from the table. It is what the reader
 * produces and what the snapshot overload writes.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoReceitaContratoOperacional;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoReceitaContratoOperacional
{
    internal sealed class ReceitaContratoOperacionalDatabaseAdapter : DatabaseAdapter<ReceitaContratoOperacionalSnapshot>,
        ObjectToDatabaseAdapter<IdentidadeReceitaContratoOperacional>,
        ObjectToDatabaseAdapter<ReceitaContratoOperacional>
    {
        public ReceitaContratoOperacionalSnapshot FromDataReader(MappedDbDataReader reader)
        {
            var identidade = new IdentidadeReceitaContratoOperacional(
                new Estrutura.Modelo.ModuloProduto.IdentidadeReceita(
                    reader.GetInt32("idrecipe")),

                new IdentidadeContratoOperacional(
                    new Estrutura.Modelo.ModuloPlanejamento.IdentidadeOrdemServico(
                        reader.GetInt32("idorderservice")),

                    new Estrutura.Modelo.ModuloAtividade.IdentidadeOperacao(
                        reader.GetInt32("idoperation"))));

            // Each optional value is read as a nullable number and becomes default when the column
            // is null. For example, a row with dosage null and total_product 12.5 gives a default
            // Dosagem and a QuantidadeProduto of 12.5.
            var numeroControlador = reader.GetNullableInt16("controlling_number");
            var dosagem = reader.GetNullableFloat("dosage");
            var totalProduto = reader.GetNullableFloat("total_product");

            return new ReceitaContratoOperacionalSnapshot(identidade,
                numeroControlador is null ? default : new Estrutura.Modelo.NumeroControladorConfiguracao(numeroControlador.Value),
                dosagem is null ? default : new Estrutura.Modelo.Dosagem(dosagem.Value),
                totalProduto is null ? default : new QuantidadeProduto(totalProduto.Value),
                reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeReceitaContratoOperacional value)
        {
            yield return new DbParameterDefinition("idrecipe", value.Receita.Valor);
            // The contract part of the identity is flattened into two columns that together match
            // the key of the operational contract table.
            yield return new DbParameterDefinition("idorderservice", value.ContratoOperacional.OrdemServico.Valor);
            yield return new DbParameterDefinition("idoperation", value.ContratoOperacional.Operacao.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(ReceitaContratoOperacional value)
        {
            foreach (var parameter in ToDbParameters(value.Identidade))
                yield return parameter;

            // Null-conditional access writes a null column for each missing optional value,
            // mirroring how the reader turns null back into default.
            yield return new DbParameterDefinition("controlling_number", value.NumeroControlador?.Valor);
            yield return new DbParameterDefinition("dosage", value.Dosagem?.Valor);
            yield return new DbParameterDefinition("total_product", value.TotalProduto?.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(ReceitaContratoOperacionalSnapshot value)
        {
            // The cast selects the entity overload; calling ToDbParameters on the snapshot
            // directly would resolve to this method and recurse.
            return ToDbParameters((ReceitaContratoOperacional)value);
        }
    }

    /// <summary>
    /// Holds the entity state as loaded from a row, together with the version read with it, which
    /// it exposes through Version to satisfy OptimisticallyLocked.
    /// </summary>
    internal sealed class ReceitaContratoOperacionalSnapshot : ReceitaContratoOperacional, OptimisticallyLocked
    {
        public ReceitaContratoOperacionalSnapshot(IdentidadeReceitaContratoOperacional identidade,
            NumeroControladorConfiguracao numeroControlador,
            Dosagem dosagem,
            QuantidadeProduto totalProduto,
            EntityVersion version)
            : base(identidade, numeroControlador, dosagem, totalProduto)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
