/*
 * Maps the person table by column name, type, size and required flag. It also declares the foreign
 * keys to the company and job title tables and tags the name and version columns by role. The
 * constants are public so that other code, such as the association mapping, can refer to the same
 * names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa
{
	public sealed class PessoaTableMapping : IndexedTableMapping
	{
		public const String TableName = "person";
		public const String Identidade = "idperson";
		public const String Nome = "name";
		public const String Empresa = "idcompany";
		public const String Cargo = "idjobtitle";
		public const String NivelAcesso = "access_level";
		public const String Login = "login";
		public const String Senha = "password";
		public const String Bloqueado = "locked";
		public const String NumeroTentativas = "fail_count";
		public const String DataCadastro = "register_date";
		public const String Pais = "country";
		public const String Estado = "state";
		public const String Cidade = "city";
		public const String Email = "email";
		public const String TelefonePrincipal = "main_phone";
		public const String TelefoneSecundario = "other_phone";
		public const String Idioma = "language";
		public const String UltimoAcesso = "last_access";

		public const String Version = "version";

		/// <summary>
		/// Unlike the job title mapping, this one passes associations as well as column groups to
		/// the base.
		/// </summary>
		public PessoaTableMapping() : base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
		{
		}

		private static IEnumerable<ColumnInfo> ColumnsIterator()
		{
			yield return new ColumnInfo(Identidade, DbType.Int32, primaryKey: true, isRequired: true);
			// Name and login are the only change-control columns; these are the two fields that
			// the repository checks for existence.
			yield return new ColumnInfo(Nome, DbType.String, isRequired: true, isChangeControl: true);
			// Company and job title are both required, and each is tied to its table through
			// AssociationIterator below.
			yield return new ColumnInfo(Empresa, DbType.Int32, isRequired: true);
			yield return new ColumnInfo(Cargo, DbType.Int32, isRequired: true);
			yield return new ColumnInfo(NivelAcesso, DbType.String, isRequired: true);
			// Login is not required, so a person can be stored without one, while LoginExiste
			// still matches on this column.
			yield return new ColumnInfo(Login, DbType.String, isChangeControl: true);
			yield return new ColumnInfo(Senha, DbType.String);
			// Lock flag and failure count are optional, with no default in the mapping.
			yield return new ColumnInfo(Bloqueado, DbType.Boolean);
			yield return new ColumnInfo(NumeroTentativas, DbType.Int32);
			// Dates are stored as Int64 values rather than as a date type; the register date is
			// required and the last access date is optional.
			yield return new ColumnInfo(DataCadastro, DbType.Int64, isRequired: true);
			// Only these text columns have an explicit size; name, access level, login and
			// password carry none.
			yield return new ColumnInfo(Pais, DbType.String, size: 255);
			yield return new ColumnInfo(Estado, DbType.String, size: 255);
			yield return new ColumnInfo(Cidade, DbType.String, size: 255);
			yield return new ColumnInfo(Email, DbType.String, size: 254);
			yield return new ColumnInfo(TelefonePrincipal, DbType.String, size: 15);
			yield return new ColumnInfo(TelefoneSecundario, DbType.String, size: 15);
			yield return new ColumnInfo(Idioma, DbType.String, size: 14);
			yield return new ColumnInfo(UltimoAcesso, DbType.Int64);

			// Required version column; the column group below names it as the version column.
			yield return new ColumnInfo(Version, DbType.Int32, isRequired: true);
		}

		private static IEnumerable<AssociationInfo> AssociationIterator()
		{
			yield return new AssociationInfo(Empresa, typeof(EmpresaTableMapping), Empresa, isRequired: true);
			// The person table reuses idjobtitle as its column name, which lets the association
			// point at the same-named key column in CargoTableMapping.
			yield return new AssociationInfo(Cargo, typeof(CargoTableMapping), Cargo, isRequired: true);
		}

		private static TableMappingColumnGroups ColumnGroupsIterator()
			=> new TableMappingColumnGroups()
				.AddNameColumn(Nome)
				.AddVersionColumn(Version);
	}
}
