/*
 * Maps the link table between job titles and people as two required Int32 columns that together
 * form the primary key. Each column is also declared as an association to the same-named column of
 * the job title and person mappings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa
{
	public sealed class AssociacaoCargoResponsavelTableMapping : IndexedTableMapping
	{
		public const String TableName = "jobtitle_responsible";
		public const String Cargo = "idjobtitle";
		public const String Pessoa = "idperson";

		public AssociacaoCargoResponsavelTableMapping() : base(TableName, ColumnsIterator(), AssociationIterator())
		{
		}

		private static IEnumerable<ColumnInfo> ColumnsIterator()
		{
			// Both columns carry primaryKey, so a single job title and person pair can be stored
			// only once.
			yield return new ColumnInfo(Cargo, DbType.Int32, primaryKey: true, isRequired: true);
			yield return new ColumnInfo(Pessoa, DbType.Int32, primaryKey: true, isRequired: true);
		}

		private static IEnumerable<AssociationInfo> AssociationIterator()
		{
			// The association points at CargoTableMapping's idjobtitle column, which is that
			// table's primary key.
			yield return new AssociationInfo(Cargo, typeof(CargoTableMapping), Cargo, isRequired: true);
			yield return new AssociationInfo(Pessoa, typeof(PessoaTableMapping), Pessoa, isRequired: true);
		}
	}
}
