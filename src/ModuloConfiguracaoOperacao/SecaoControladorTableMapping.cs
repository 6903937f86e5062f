/*
 * Describes the controller_section table to the IndexedTableMapping base. The constructor hands
 * the base the table name, a column list, one association to the controller mapping, and the
 * column groups for the name and version columns. Each section row holds the owning controller id,
 * a name, X and Y displacements and a width as single-precision floats, and an integer version.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Solribex.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao
{
  public sealed class SecaoControladorTableMapping
      : IndexedTableMapping
  {
    #region Public Constants

    public const string TableName = "controller_section";

    public const string Identidade = "idcontrollersection";

    public const string Controlador = "idcontroller";

    public const string Nome = "name";

    public const string DeslocamentoX = "x_displacement";

    public const string DeslocamentoY = "y_displacement";

    public const string Largura = "width";

    public const string Version = "version";

    #endregion

    #region Public Constructors

    /// <summary>
    /// The column and association arguments come from iterator methods, so their ColumnInfo and
    /// AssociationInfo objects are built only when those sequences are enumerated.
    /// </summary>
    public SecaoControladorTableMapping()
        : base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
    {
    }

    #endregion

    #region Private Methods

    private static IEnumerable<ColumnInfo> ColumnsIterator()
    {
      // Only the identity column has the first flag set; all seven columns set the last flag.
      yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
      yield return new ColumnInfo(Controlador, DbType.Int32, false, false, false, true);
      yield return new ColumnInfo(Nome, DbType.String, false, false, false, true);
      yield return new ColumnInfo(DeslocamentoX, DbType.Single, false, false, false, true);
      yield return new ColumnInfo(DeslocamentoY, DbType.Single, false, false, false, true);
      yield return new ColumnInfo(Largura, DbType.Single, false, false, false, true);
      yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
    }

    private static TableMappingColumnGroups ColumnGroupsIterator()
    {
      var mappingColumns = new TableMappingColumnGroups();
      // AddVersionColumn is applied to the value AddNameColumn returns rather than to
      // mappingColumns, and that final value is what the constructor receives.
      var mappingNamedModelColumns = NamedModelColumnGroup.AddNameColumn(mappingColumns, Nome);
      var mappingVersionedModelColumns = VersionedModelColumnGroup.AddVersionColumn(mappingNamedModelColumns, Version);
      return mappingVersionedModelColumns;
    }

    private static IEnumerable<AssociationInfo> AssociationIterator()
    {
      // The idcontroller constant is passed both before and after the ControladorTableMapping
      // type.
      yield return new AssociationInfo(Controlador, typeof(ControladorTableMapping), Controlador, true);
    }

    #endregion

  }
}
