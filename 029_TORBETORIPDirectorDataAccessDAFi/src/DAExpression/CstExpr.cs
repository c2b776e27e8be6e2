/*
 * A constant node holding one untyped value; nothing here restricts it or rejects null.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    using TORBETOR.IPDirector.DataAccess.DAExpression;

    internal class CstExpr : IConstantExpression, IExpression
    {
        public object Value { get; set; }
    }
}
