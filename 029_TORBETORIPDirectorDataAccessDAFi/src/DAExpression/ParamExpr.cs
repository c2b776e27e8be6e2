using System;
using System.Linq.Expressions;
using TORBETOR.IPDirector.DataAccess.DAExpression;

namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    /// <summary>
    /// Internal parameter expression => needed for the old parser to work (work on typed entities)
    /// </summary>
    internal class ParamExpr : IParameterExpression
    {
        /// <summary>
        /// Type and name let the old parser build a typed parameter for its property paths.
        /// </summary>
        public Type Type
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
    }
}
