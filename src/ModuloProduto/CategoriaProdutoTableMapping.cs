/*
 * Describes the product category table to the mapping base class. It gives the table name, three
 * columns with their database types and flags, and which columns take the name and version roles.
 * The column names are public constants so other code can use the same strings.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto
{
    /// <summary>
    /// Table mapping for product categories, with an id key, a name and a version column for optimistic locking.
    /// </summary>
    public sealed class CategoriaProdutoTableMapping : IndexedTableMapping
    {
        public const string TableName = "productcategory";
        public const string Identidade = "idproductcategory";
        public const string Nome = "name";
        /// <summary>
        /// Must match the column that reads and writes the category version.
        /// </summary>
        public const string Version = "version";

        public CategoriaProdutoTableMapping() :
            base(TableName, ColumnsIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Uses the same flag pattern as the other indexed tables here: the first flag is set
            // only on the identity and the second only on the name, and every column sets the last
            // flag.
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true);
            yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
        }

        /// <summary>
        /// Gives the name and version columns their roles in the base mapping. Renaming either
        /// constant without updating this changes which column takes that role.
        /// </summary>
        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            return new TableMappingColumnGroups()
                .AddNameColumn(Nome)
                .AddVersionColumn(Version);
        }
    }
}
