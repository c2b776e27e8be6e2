/*
 * A comparison node that pairs two sub-expressions through one operator; both sides are settable
 * and nothing here checks them.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    using TORBETOR.IPDirector.DataAccess.DAExpression;

    internal class compareExpr : ICompareExpression, IExpression
    {
        public IExpression Left { get; set; }

        public eCompareOperator Operator { get; set; }

        public IExpression Right { get; set; }
    }
}
