using System.Collections.Generic;
using System.Data;

using Solribex.Infrastructure.Database.DataMapping;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao
{
	/// <summary>
	/// Table layout for the sensors of a operation set-up. Each sensor belongs to one operation set-up.
	/// </summary>
	public sealed class SensorConfiguracaoOperacaoTableMapping : IndexedTableMapping
	{
		#region Classes, Enumeracoes, Structs, Delegates, Events

		private static IEnumerable<ColumnInfo> ColumnsIterator()
		{
			yield return new(Identidade, DbType.Int32, primaryKey: true);
			yield return new(ConfiguracaoOperacao, DbType.Int32);
			yield return new(Version, DbType.Int32);
		}

		private static TableMappingColumnGroups ColumnGroupsIterator()
		{
			// The version column serves optimistic locking.
			return new TableMappingColumnGroups()
				.AddVersionColumn(Version);
		}

		private static IEnumerable<AssociationInfo> AssociationIterator()
		{
			// Foreign key to the operation configuration table, where the column has the same name.
			yield return new(ConfiguracaoOperacao, typeof(ConfiguracaoOperacaoTableMapping), ConfiguracaoOperacao, isRequired: true);
		}

		#endregion


		#region Constants


		public const string TableName = "operation_configuration_sensor";


		// Colunas
		public const string Identidade = "idoperationconfigurationsensor";

		public const string ConfiguracaoOperacao = "idoperationconfiguration";
		public const string Version = "version";

		#endregion


		#region Constructors

		public SensorConfiguracaoOperacaoTableMapping()
			: base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
		{
		}

		#endregion
	}
}
