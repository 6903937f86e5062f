/*
 * Maps the activity_responsible link table, which pairs an Int32 activity id with an Int32 person
 * id. Each column is also declared as an association to the column of the same name in
 * AtividadeTableMapping or PessoaTableMapping. The base receives null for column groups, so no
 * name or version column is marked for this table.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade
{

using Solribex.Infrastructure.Database.DataMapping;
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa;

public sealed class AssociacaoAtividadeResponsavelTableMapping : IndexedTableMapping
{
    public const string TableName = "activity_responsible";

    public const string Atividade = "idactivity";

    public const string Pessoa = "idperson";

    public AssociacaoAtividadeResponsavelTableMapping() : base(TableName, ColumnsIterator(), AssociationIterator(), null)
    {
    }

    private static IEnumerable<ColumnInfo> ColumnsIterator()
    {
        // Both columns set the first flag, so the pair of ids together identifies a row.
        yield return new ColumnInfo(Atividade, DbType.Int32, true, false, false, true);
        yield return new ColumnInfo(Pessoa, DbType.Int32, true, false, false, true);
    }

    private static IEnumerable<AssociationInfo> AssociationIterator()
    {
        yield return new AssociationInfo(Atividade, typeof(AtividadeTableMapping), Atividade, true);
        yield return new AssociationInfo(Pessoa, typeof(PessoaTableMapping), Pessoa, true);
    }
}

}
