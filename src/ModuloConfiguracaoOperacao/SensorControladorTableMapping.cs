using System.Collections.Generic;
using System.Data;

using Solribex.Infrastructure.Database.DataMapping;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao
{
	/// <summary>
	/// Table layout for the sensors of a controller. Each sensor belongs to one controller.
	/// </summary>
	public sealed class SensorControladorTableMapping : IndexedTableMapping
	{
		#region Classes, Enumeracoes, Structs, Delegates, Events

		private static IEnumerable<ColumnInfo> ColumnsIterator()
		{
			yield return new(Identidade, DbType.Int32, primaryKey: true);
			yield return new(Controlador, DbType.Int32);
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
			// Foreign key to the controller table, where the column has the same name.
			yield return new(Controlador, typeof(ControladorTableMapping), Controlador, isRequired: true);
		}

		#endregion


		#region Constants


		public const string TableName = "controller_sensor";


		// Colunas
		public const string Identidade = "idcontrollersensor";

		public const string Controlador = "idcontroller";
		public const string Version = "version";

		#endregion


		#region Constructors

		public SensorControladorTableMapping()
			: base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
		{
		}

		#endregion
	}
}
