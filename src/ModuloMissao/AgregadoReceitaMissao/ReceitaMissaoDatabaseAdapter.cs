/*
 * Translates ReceitaMissao rows to objects and back using the column names from
 * ReceitaMissaoTableMapping, so renaming a column there changes reads and writes together.
 * FromDataReader builds a snapshot that includes its version. The ToDbParameters overloads emit
 * the four-part key first and then the three optional values, and the snapshot overload reuses the
 * aggregate one.
 */
using System;
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloMissao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloMissao.AgregadoReceitaMissao
{
    internal sealed class ReceitaMissaoDatabaseAdapter :
        DatabaseAdapter<ReceitaMissaoSnapshot>,
        ObjectToDatabaseAdapter<Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao.ReceitaMissao>,
        ObjectToDatabaseAdapter<IdentidadeReceitaMissao>
    {
        public ReceitaMissaoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // The key combines a recipe with the full mission key: the recipe first, then order
            // service and operation forming the contract, then the field.
            var identidade = new IdentidadeReceitaMissao(
                new IdentidadeReceita(reader.GetInt32(ReceitaMissaoTableMapping.Receita)),
                new IdentidadeMissao(
                    new IdentidadeContratoOperacional(
                        new IdentidadeOrdemServico(reader.GetInt32(ReceitaMissaoTableMapping.OrdemServico)),
                        new IdentidadeOperacao(reader.GetInt32(ReceitaMissaoTableMapping.Operacao))),
                    new IdentidadeTalhao(reader.GetInt32(ReceitaMissaoTableMapping.Talhao))));
            // All three measurements are nullable: controlling_number reads as Int16, while dosage
            // and total_product read as float. A missing value yields a null value object, never a
            // zero.
            var numeroControlador = reader.GetNullableInt16(ReceitaMissaoTableMapping.NumeroControlador);
            var dosagem = reader.GetNullableFloat(ReceitaMissaoTableMapping.Dosagem);
            var totalProduto = reader.GetNullableFloat(ReceitaMissaoTableMapping.TotalProduto);

            return new ReceitaMissaoSnapshot(
                identidade,
                numeroControlador.HasValue ? new NumeroControladorConfiguracao(numeroControlador.Value) : null,
                dosagem.HasValue ? new Dosagem(dosagem.Value) : null,
                totalProduto.HasValue ? new QuantidadeProduto(totalProduto.Value) : null,
                reader.GetEntityVersion(ReceitaMissaoTableMapping.Version));
        }

        /// <summary>
        /// Emits the key in the same order as the mapping's columns: idrecipe, idorderservice,
        /// idoperation, idfield. For example, recipe 5 on mission 7, 3, 12 gives 5, 7, 3, 12.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeReceitaMissao value)
        {
            yield return new DbParameterDefinition(ReceitaMissaoTableMapping.Receita, value.Receita.Valor);
            yield return new DbParameterDefinition(ReceitaMissaoTableMapping.OrdemServico, value.Missao.ContratoOperacional.OrdemServico.Valor);
            yield return new DbParameterDefinition(ReceitaMissaoTableMapping.Operacao, value.Missao.ContratoOperacional.Operacao.Valor);
            yield return new DbParameterDefinition(ReceitaMissaoTableMapping.Talhao, value.Missao.Talhao.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao.ReceitaMissao value)
        {
            foreach (var parameter in ToDbParameters(value.Identidade))
                yield return parameter;

            // ?. writes null for an absent value object, which mirrors the null handling in
            // FromDataReader. No version parameter is produced.
            yield return new DbParameterDefinition(ReceitaMissaoTableMapping.NumeroControlador, value.NumeroControlador?.Valor);
            yield return new DbParameterDefinition(ReceitaMissaoTableMapping.Dosagem, value.Dosagem?.Valor);
            yield return new DbParameterDefinition(ReceitaMissaoTableMapping.TotalProduto, value.TotalProduto?.Valor);
        }

        /// <summary>
        /// Upcasting the snapshot to its base type reuses the aggregate overload, so the snapshot's
        /// Version is not among the parameters.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(ReceitaMissaoSnapshot value)
            => ToDbParameters((Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao.ReceitaMissao)value);
    }
}
