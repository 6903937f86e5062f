/*
 * Describes the product_application table: an integer primary key, a name and version column
 * group, and a required association from idoperationconfiguration to the operation configuration
 * mapping. All three descriptions reach the base mapping through the constructor.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Solribex.Infrastructure.Database.DataMapping;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao
{
	public sealed class ProdutoAplicacaoTableMapping : IndexedTableMapping
	{
		#region Classes, Enumeracoes, Structs, Delegates, Events

		private static IEnumerable<ColumnInfo> ColumnsIterator()
		{
			yield return new(Identidade, DbType.Int32, primaryKey: true);
			yield return new(Configuracao, DbType.Int32);
			yield return new(Nome, DbType.String);
			yield return new(Version, DbType.Int32);
		}

		private static TableMappingColumnGroups ColumnGroupsIterator()
		{
			return new TableMappingColumnGroups()
				.AddNameColumn(Nome)
				.AddVersionColumn(Version);
		}

		private static IEnumerable<AssociationInfo> AssociationIterator()
		{
			// The column name idoperationconfiguration equals
			// ConfiguracaoOperacaoTableMapping.Identidade, the primary key column of that table.
			// Each product application row therefore refers to one operation configuration row,
			// and isRequired makes that reference mandatory.
			yield return new(Configuracao, typeof(ConfiguracaoOperacaoTableMapping), Configuracao, isRequired: true);
		}

		#endregion


		#region Constants


		public const string TableName = "product_application";


		// Colunas
		public const string Identidade = "idproductapplication";

		public const string Configuracao = "idoperationconfiguration";
		public const string Nome = "name";
		public const string Version = "version";

		#endregion


		#region Constructors

		public ProdutoAplicacaoTableMapping()
			: base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
		{
		}

		#endregion
	}
}
