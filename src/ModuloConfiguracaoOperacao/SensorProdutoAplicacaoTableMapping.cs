using System.Collections.Generic;
using System.Data;

using Solribex.Infrastructure.Database.DataMapping;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao
{
	/// <summary>
	/// Table layout for the sensors of a product application. Each sensor belongs to one product application.
	/// </summary>
	public sealed class SensorProdutoAplicacaoTableMapping : IndexedTableMapping
	{
		#region Classes, Enumeracoes, Structs, Delegates, Events

		private static IEnumerable<ColumnInfo> ColumnsIterator()
		{
			yield return new(Identidade, DbType.Int32, primaryKey: true);
			yield return new(ProdutoAplicacao, DbType.Int32);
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
			// Foreign key to the product application table, where the column has the same name.
			yield return new(ProdutoAplicacao, typeof(ProdutoAplicacaoTableMapping), ProdutoAplicacao, isRequired: true);
		}

		#endregion


		#region Constants


		public const string TableName = "product_application_sensor";


		// Colunas
		public const string Identidade = "idproductapplicationsensor";

		public const string ProdutoAplicacao = "idproductapplication";
		public const string Version = "version";

		#endregion


		#region Constructors

		public SensorProdutoAplicacaoTableMapping()
			: base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
		{
		}

		#endregion
	}
}
