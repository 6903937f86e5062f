/*
 * Converts AssociacaoResponsavel values (a monitored identity paired with a responsible person's
 * identity) to and from database rows, using two column names resolved once from the table mapping
 * in the constructor. FromDataReader and ToDbParameters both use those cached names, so reads and
 * writes always target the same two columns.
 */
using System.Collections.Generic;
using System.Linq;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa;
using Solribex.Infrastructure.Database.DataMapping;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping
{
	internal sealed class AssociacaoResponsavelDatabaseAdapter<TModel>
		: DatabaseAdapter<AssociacaoResponsavel<TModel>>
			, DatabaseToObjectAdapter<AssociacaoResponsavel<TModel>>
			, ObjectToDatabaseAdapter<AssociacaoResponsavel<TModel>>
	{
		private readonly string nomeColunaMonitorado;
		private readonly string nomeColunaPessoa;
		
		public AssociacaoResponsavelDatabaseAdapter(ModelTableMappingProvider<AssociacaoResponsavel<TModel>> tableMappingProvider)
		{
			var tableMapping = tableMappingProvider.TableMapping;
			// The cast throws if the mapping does not implement AssociationMapping. Single throws
			// unless exactly one association points to a table other than PessoaTableMapping, and
			// exactly one points to PessoaTableMapping.
			this.nomeColunaMonitorado = ((AssociationMapping)tableMapping).GetAssociations().Single(x => x.ForeignTableMappingType != typeof(PessoaTableMapping)).ColumnName;
			this.nomeColunaPessoa = ((AssociationMapping)tableMapping).GetAssociations().Single(x => x.ForeignTableMappingType == typeof(PessoaTableMapping)).ColumnName;
		}
		
		public AssociacaoResponsavel<TModel> FromDataReader(MappedDbDataReader reader)
			=> new AssociacaoResponsavel<TModel>(
				reader.GetInt32(this.nomeColunaMonitorado),
				reader.GetInt32(this.nomeColunaPessoa));

		public IEnumerable<DbParameterDefinition> ToDbParameters(AssociacaoResponsavel<TModel> value)
		{
			yield return new DbParameterDefinition(this.nomeColunaMonitorado, value.IdentidadeMonitorado);
			// Parameters come out monitored first, then person, and only as the caller enumerates
			// the sequence.
			yield return new DbParameterDefinition(this.nomeColunaPessoa, value.IdentidadeResponsavel);
		}
	}

	internal sealed class AssociacaoResponsavel<TModel>
	{
		public AssociacaoResponsavel(int identidadeMonitorado, int identidadeResponsavel)
		{
			IdentidadeMonitorado = identidadeMonitorado;
			IdentidadeResponsavel = identidadeResponsavel;
		}

		public int IdentidadeMonitorado { get; }
		public int IdentidadeResponsavel { get; }
	}
}
