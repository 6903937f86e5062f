/*
 * Maps the workfront table. It declares an Int32 key, a name, two string permission columns and an
 * Int32 version. The name and version columns are also registered in column groups. No
 * associations are declared, so the constructor passes only the columns and the groups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa
{
    public sealed class FrenteTrabalhoTableMapping : IndexedTableMapping
    {
        public const string TableName = "workfront";
        public const string Identidade = "idworkfront";
        public const string Nome = "name";
        public const string PermissaoPlanejamento = "planning_permission";
        public const string PermissaoVisualizacaoPlanejamento = "planning_permission_visualization";
        public const string Version = "version";

        public FrenteTrabalhoTableMapping() : base(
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

            yield return new ColumnInfo(
                Nome,
                DbType.String,
                false,
                true,
                false,
                true);

            // Both permission columns are strings with the same flags as the version column and no
            // size given, unlike the sized location columns in the company mapping.
            yield return new ColumnInfo(
                PermissaoPlanejamento,
                DbType.String,
                false,
                false,
                false,
                true);

            yield return new ColumnInfo(
                PermissaoVisualizacaoPlanejamento,
                DbType.String,
                false,
                false,
                false,
                true);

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
