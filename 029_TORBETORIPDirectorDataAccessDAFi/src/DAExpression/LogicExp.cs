/*
 * A logic node that joins two sub-expressions with one operator; nothing here checks either side
 * for null.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    using TORBETOR.IPDirector.DataAccess.DAExpression;

    internal class LogicExp : ILogicExpression, IExpression
    {
        public IExpression Left { get; set; }

        public eLogicOperator Operator { get; set; }

        public IExpression Right { get; set; }
    }
}
