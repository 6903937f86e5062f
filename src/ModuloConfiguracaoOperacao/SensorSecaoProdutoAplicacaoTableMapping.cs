/*
 * Describes the table behind applied product section sensors: an integer key, a required reference
 * to the section, and an integer version column marked for optimistic locking. The column
 * constants are the same strings the adapter reads and writes.
 */
using System.Collections.Generic;
using System.Data;

using Solribex.Infrastructure.Database.DataMapping;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao
{
	/// <summary>
	/// Table layout for the sensors of a product application section. Each sensor belongs to one product application section.
	/// </summary>
	public sealed class SensorSecaoProdutoAplicacaoTableMapping : IndexedTableMapping
	{
		#region Classes, Enumeracoes, Structs, Delegates, Events

		/// <summary>
		/// The key is listed first and flagged as primary. All three columns are Int32, matching
		/// the adapter's GetInt32 reads.
		/// </summary>
		private static IEnumerable<ColumnInfo> ColumnsIterator()
		{
			yield return new(Identidade, DbType.Int32, primaryKey: true);
			yield return new(SecaoProdutoAplicacao, DbType.Int32);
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
			// Foreign key from this table's section column to the same-named column in
			// SecaoProdutoAplicacaoTableMapping, marked as required.
			yield return new(SecaoProdutoAplicacao, typeof(SecaoProdutoAplicacaoTableMapping), SecaoProdutoAplicacao, isRequired: true);
		}

		#endregion


		#region Constants


		public const string TableName = "product_application_section_sensor";


		// Colunas
		public const string Identidade = "idproductapplicationsectionsensor";

		public const string SecaoProdutoAplicacao = "idproductapplicationsection";
		public const string Version = "version";

		#endregion


		#region Constructors

		public SensorSecaoProdutoAplicacaoTableMapping()
			: base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
		{
		}

		#endregion
	}
}
