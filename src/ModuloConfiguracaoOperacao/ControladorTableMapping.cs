/*
 * Describes the controller table: an integer primary key, a required link through
 * idproductapplicationsection to the product application section mapping, a small-integer
 * controlling number, and a grouped name and version. The constructor calls all three static
 * builders, so they run once for each instance created.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Solribex.Infrastructure.Database.DataMapping;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao
{
	public sealed class ControladorTableMapping : IndexedTableMapping
	{
		#region Classes, Enumeracoes, Structs, Delegates, Events

		private static IEnumerable<ColumnInfo> ColumnsIterator()
		{
			yield return new(Identidade, DbType.Int32, primaryKey: true);
			yield return new(SecaoProdutoAplicacao, DbType.Int32);
			// The column is declared as Int16 with a default of 1, which limits stored values to
			// the signed 16-bit range of -32768 to 32767.
			yield return new(NumeroControlador, DbType.Int16, defaultValue: 1);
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
			// The link column idproductapplicationsection is given both as the local column and as
			// the third argument, and isRequired makes the association mandatory.
			yield return new(SecaoProdutoAplicacao, typeof(SecaoProdutoAplicacaoTableMapping), SecaoProdutoAplicacao, isRequired: true);
		}

		#endregion


		#region Constants


		public const string TableName = "controller";


		// Colunas
		public const string Identidade = "idcontroller";

		public const string SecaoProdutoAplicacao = "idproductapplicationsection";
		public const string NumeroControlador = "controlling_number";
		public const string Nome = "name";
		public const string Version = "version";

		#endregion


		#region Constructors

		public ControladorTableMapping()
			: base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
		{
		}

		#endregion
	}
}
