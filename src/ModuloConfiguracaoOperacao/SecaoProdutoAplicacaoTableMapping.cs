/*
 * Describes the product_application_section table to the IndexedTableMapping base, using the same
 * column layout as the controller section mapping except that the owning key column is
 * idproductapplication. The constructor passes the table name, seven columns, a single association
 * to the product application mapping, and the column groups built from the name and version
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Solribex.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao
{
  public sealed class SecaoProdutoAplicacaoTableMapping
      : IndexedTableMapping
  {
    #region Public Constants

    public const string TableName = "product_application_section";

    public const string Identidade = "idproductapplicationsection";

    public const string ProdutoAplicacao = "idproductapplication";

    public const string Nome = "name";

    public const string DeslocamentoX = "x_displacement";

    public const string DeslocamentoY = "y_displacement";

    public const string Largura = "width";

    public const string Version = "version";

    #endregion

    #region Public Constructors

    /// <summary>
    /// Both sequence arguments are lazy iterators, so each enumeration builds fresh ColumnInfo and
    /// AssociationInfo objects.
    /// </summary>
    public SecaoProdutoAplicacaoTableMapping()
        : base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
    {
    }

    #endregion

    #region Private Methods

    private static IEnumerable<ColumnInfo> ColumnsIterator()
    {
      // The first flag is true for this identity column only; idproductapplication, name, the
      // three float columns and version all keep it false.
      yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
      yield return new ColumnInfo(ProdutoAplicacao, DbType.Int32, false, false, false, true);
      yield return new ColumnInfo(Nome, DbType.String, false, false, false, true);
      yield return new ColumnInfo(DeslocamentoX, DbType.Single, false, false, false, true);
      yield return new ColumnInfo(DeslocamentoY, DbType.Single, false, false, false, true);
      yield return new ColumnInfo(Largura, DbType.Single, false, false, false, true);
      yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
    }

    private static TableMappingColumnGroups ColumnGroupsIterator()
    {
      var mappingColumns = new TableMappingColumnGroups();
      // The name group has to be added first, because the version group is added to the value it
      // returns.
      var mappingNamedModelColumns = NamedModelColumnGroup.AddNameColumn(mappingColumns, Nome);
      var mappingVersionedModelColumns = VersionedModelColumnGroup.AddVersionColumn(mappingNamedModelColumns, Version);
      return mappingVersionedModelColumns;
    }

    private static IEnumerable<AssociationInfo> AssociationIterator()
    {
      // This is the only association, and idproductapplication appears both before and after the
      // ProdutoAplicacaoTableMapping type.
      yield return new AssociationInfo(ProdutoAplicacao, typeof(ProdutoAplicacaoTableMapping), ProdutoAplicacao, true);
    }

    #endregion

  }
}
