/*
 * A column reference node that carries only the column's name, with no checking.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    using TORBETOR.IPDirector.DataAccess.DAExpression;

    internal class ColumnExp : IColumnExpression, IExpression
    {
        public string Name { get; set; }
    }
}
