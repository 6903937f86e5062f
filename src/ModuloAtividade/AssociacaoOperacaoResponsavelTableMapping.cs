/*
 * Maps the operation_responsible link table, which pairs an Int32 operation id with an Int32
 * person id. Each column is also declared as an association to the column of the same name in
 * OperacaoTableMapping or PessoaTableMapping. The base receives null for column groups, so no name
 * or version column is marked for this table.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade
{

using Solribex.Infrastructure.Database.DataMapping;
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa;

public sealed class AssociacaoOperacaoResponsavelTableMapping : IndexedTableMapping
{
    public const string TableName = "operation_responsible";

    public const string Operacao = "idoperation";

    public const string Pessoa = "idperson";

    public AssociacaoOperacaoResponsavelTableMapping() : base(TableName, ColumnsIterator(), AssociationIterator(), null)
    {
    }

    private static IEnumerable<ColumnInfo> ColumnsIterator()
    {
        // Both columns set the first flag, so the pair of ids together identifies a row.
        yield return new ColumnInfo(Operacao, DbType.Int32, true, false, false, true);
        yield return new ColumnInfo(Pessoa, DbType.Int32, true, false, false, true);
    }

    private static IEnumerable<AssociationInfo> AssociationIterator()
    {
        yield return new AssociationInfo(Operacao, typeof(OperacaoTableMapping), Operacao, true);
        yield return new AssociationInfo(Pessoa, typeof(PessoaTableMapping), Pessoa, true);
    }
}

}
