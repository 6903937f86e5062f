/*
 * Maps the company table. It declares an Int32 key, a name string, country, state and city
 * strings, and an Int32 version. The name and version columns are also registered in column
 * groups. No associations are declared, so the constructor passes only the columns and the groups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa
{
    public sealed class EmpresaTableMapping : IndexedTableMapping
    {
        public const string TableName = "company";
        public const string Identidade = "idcompany";
        public const string Nome = "name";
        public const string Cidade = "city";
        public const string Estado = "state";
        public const string Pais = "country";
        public const string Version = "version";

        public EmpresaTableMapping() : base(
            TableName,
            ColumnsIterator(),
            ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // The key uses a different flag pattern from the other columns: only its first flag is
            // true.
            yield return new ColumnInfo(
                Identidade,
                DbType.Int32,
                true,
                false,
                false,
                true);

            // Name is the only column whose second flag is true. It is the same column that is
            // registered in the name group below.
            yield return new ColumnInfo(
                Nome,
                DbType.String,
                false,
                true,
                false,
                true);

            // Country, state and city differ from the other columns in having a false last flag
            // and a size of 255. The name column has no size given.
            yield return new ColumnInfo(
                Pais,
                DbType.String,
                false,
                false,
                false,
                false,
                size: 255);

            yield return new ColumnInfo(
                Estado,
                DbType.String,
                false,
                false,
                false,
                false,
                size: 255);

            yield return new ColumnInfo(
                Cidade,
                DbType.String,
                false,
                false,
                false,
                false,
                size: 255);

            yield return new ColumnInfo(
                Version,
                DbType.Int32,
                false,
                false,
                false,
                true);
        }

        /// <summary>
        /// Each Add call's result is assigned back and passed to the next call, so the name group
        /// and then the version group end up in the returned value.
        /// </summary>
        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            var groups = new TableMappingColumnGroups();

            groups = NamedModelColumnGroup.AddNameColumn(groups, Nome);
            groups = VersionedModelColumnGroup.AddVersionColumn(groups, Version);

            return groups;
        }
    }
}
