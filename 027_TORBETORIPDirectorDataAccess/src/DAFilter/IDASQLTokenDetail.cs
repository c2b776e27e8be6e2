/*
 * Holds settable Table, Colonne, Value and SQL strings and a DASQLTokenDetailOperator for one
 * token detail.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDASQLTokenDetail
    {
        string Table { get; set; }
        string Colonne { get; set; }
        string Value { get; set; }

        string SQL { get; set; }

        DASQLTokenDetailOperator Operator { get; set; }
    }
}
