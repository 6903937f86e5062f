/*
 * Describes the operation_configuration table to the mapping layer. It declares four columns with
 * the integer identifier as primary key, groups the name and version columns, and adds one
 * required association from idoperation to the operation mapping. The constructor is the only
 * entry point, and it hands all three descriptions to the base mapping in a single call.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade;
using Solribex.Infrastructure.Database.DataMapping;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao
{
	public sealed class ConfiguracaoOperacaoTableMapping : IndexedTableMapping
	{
		#region Classes, Enumeracoes, Structs, Delegates, Events

		/// <summary>
		/// Columns are yielded in the order listed. Because this is an iterator, the sequence is
		/// produced only when the base enumerates it.
		/// </summary>
		private static IEnumerable<ColumnInfo> ColumnsIterator()
		{
			yield return new(Identidade, DbType.Int32, primaryKey: true);
			yield return new(Operacao, DbType.Int32);
			yield return new(Nome, DbType.String);
			yield return new(Version, DbType.Int32);
		}

		/// <summary>
		/// This is not an iterator, despite its name. It builds one group object fluently, tagging
		/// Nome as the name column and Version as the version column.
		/// </summary>
		private static TableMappingColumnGroups ColumnGroupsIterator()
		{
			return new TableMappingColumnGroups()
				.AddNameColumn(Nome)
				.AddVersionColumn(Version);
		}

		private static IEnumerable<AssociationInfo> AssociationIterator()
		{
			// The constant Operacao resolves to this class's own idoperation, so the same column
			// name is passed both as the local column and as the third argument. isRequired marks
			// the link as mandatory.
			yield return new(Operacao, typeof(OperacaoTableMapping), Operacao, isRequired: true);
		}

		#endregion


		#region Constants


		public const string TableName = "operation_configuration";


		// Colunas
		public const string Identidade = "idoperationconfiguration";

		public const string Operacao = "idoperation";
		public const string Nome = "name";
		public const string Version = "version";

		#endregion


		#region Constructors

		public ConfiguracaoOperacaoTableMapping()
			: base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
		{
		}

		#endregion
	}
}
