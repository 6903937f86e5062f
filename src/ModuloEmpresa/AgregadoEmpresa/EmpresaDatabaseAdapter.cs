/*
 * Maps company rows to EmpresaSnapshot objects and companies back to database parameters, and
 * defines that snapshot type. A company has an integer identity, a required name and a simplified
 * address stored in country, state and city columns. The snapshot keeps the row version. Once
 * RestaurarResponsaveis is called, it also keeps the responsible persons as loaded while adding
 * them to the entity.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa.AgregadoEmpresa
{
    internal sealed class EmpresaDatabaseAdapter : DatabaseAdapter<EmpresaSnapshot>,
        ObjectToDatabaseAdapter<IdentidadeEmpresa>,
        ObjectToDatabaseAdapter<Empresa>
    {
        public EmpresaSnapshot FromDataReader(MappedDbDataReader reader)
        {
            var identidade = new IdentidadeEmpresa(reader.GetInt32("idcompany"));
            // The name is read with GetNotNullString, while the three address parts are read as
            // plain strings and combined by EnderecoSimplificado.Construir.
            var nome = new NomeEntidade(reader.GetNotNullString("name"));
            var endereco = EnderecoSimplificado.Construir(
                reader.GetString("country"),
                reader.GetString("state"),
                reader.GetString("city"));

            return new EmpresaSnapshot(identidade,
                nome,
                endereco,
                reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeEmpresa value)
        {
            yield return new DbParameterDefinition("idcompany", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Empresa value)
        {
            yield return new DbParameterDefinition("idcompany", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            // A null Endereco writes null to all three address columns.
            yield return new DbParameterDefinition("country", value.Endereco?.Pais);
            yield return new DbParameterDefinition("state", value.Endereco?.Estado);
            yield return new DbParameterDefinition("city", value.Endereco?.Cidade);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(EmpresaSnapshot value)
        {
            return ToDbParameters((Empresa)value);
        }
    }

    internal sealed class EmpresaSnapshot : Empresa, OptimisticallyLocked
    {
        #region Fields

        /// <summary>
        /// Stays null until RestaurarResponsaveis runs; FromDataReader never fills it.
        /// </summary>
        private IdentidadePessoa[] responsaveisSnapshot;

        #endregion

        public EmpresaSnapshot(IdentidadeEmpresa identidade,
            NomeEntidade nome,
            EnderecoSimplificado endereco,
            EntityVersion version) : base(identidade, nome, endereco)
        {
            Version = version;
        }

        #region Properties

        public IEnumerable<IdentidadePessoa> ResponsaveisOriginais
        {
            // Exposes the restored array as passed in, with OrEmptyIfNull covering the state
            // before any restore.
            get => responsaveisSnapshot.OrEmptyIfNull();
        }

        public EntityVersion Version { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Stores the given array itself, not a copy, as the original list, then passes each person
        /// to AdicionarResponsavel in array order. Because the array is kept by reference, later
        /// writes to it by the caller show up in ResponsaveisOriginais.
        /// </summary>
        public void RestaurarResponsaveis(IdentidadePessoa[] responsaveisRecuperados)
        {
            responsaveisSnapshot = responsaveisRecuperados;

            foreach (var pessoa in responsaveisRecuperados)
                AdicionarResponsavel(pessoa);
        }

        #endregion
    }
}
