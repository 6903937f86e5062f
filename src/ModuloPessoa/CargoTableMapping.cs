/*
 * Maps the job title table: an Int32 primary key, a required name and a required Int32 version
 * column. The column groups mark which column serves as the name and which one as the
 * optimistic-lock version.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa
{
	public sealed class CargoTableMapping : IndexedTableMapping
	{
		public const String TableName = "jobtitle";
		public const String Identidade = "idjobtitle";
		public const String Nome = "name";

		public const String Version = "version";

		public CargoTableMapping() : base(TableName, ColumnsIterator(), ColumnGroupsIterator())
		{
		}

		private static IEnumerable<ColumnInfo> ColumnsIterator()
		{
			yield return new ColumnInfo(Identidade, DbType.Int32, primaryKey: true, isRequired: true);
			// Flagged for change control, unlike the key and the version column.
			yield return new ColumnInfo(Nome, DbType.String, isRequired: true, isChangeControl: true);

			yield return new ColumnInfo(Version, DbType.Int32, isRequired: true);
		}

		/// <summary>
		/// Registers name as the name column and version as the version column, so generic name and
		/// version handling finds them by role rather than by literal.
		/// </summary>
		private static TableMappingColumnGroups ColumnGroupsIterator()
			=> new TableMappingColumnGroups()
				.AddNameColumn(Nome)
				.AddVersionColumn(Version);
	}
}
