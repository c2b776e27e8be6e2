namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    using TORBETOR.IPDirector.DataAccess.DAExpression;
    using TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity;
    using System;
    using System.Linq;
    using System.Linq.Expressions;

    internal class LogExpressionParser : ExpressionParser
    {
        private IPropertyExpression entityMarkup = new Property("Log.Description", new ParamExpr { Name = "lsl", Type = typeof(LogsheetLog) });

        public LogExpressionParser()
            : base(new LogsheetLogColumnToProperty())
        {
        }

        protected override string GeneratePrimarySQLStatement(IExpression _expression, IPDEntities _ctx, TORBETOR.IPDirector.DataAccess.DAUserManager.IDAUserManager _userManager)
        {
            //StartUp query
            var main = from ls in _ctx.Logsheet
                       from l in _ctx.Log
                       where ls.ID == l.LogsheetID
                       select new LogsheetLog { Logsheet = ls, Log = l };

            Expression exp = PrepareSQLInjection(FormatUserRightClause(_userManager.LogClause));
            exp = Expression.AndAlso(exp, PrepareSQLInjection(FormatUserRightClause(_userManager.LogsheetClause)));
            if(_expression != null)
            {
                exp = Expression.AndAlso(exp, this.Parse(_expression));
            }
            var lambda = Expression.Lambda<Func<LogsheetLog, bool>>(exp, Parameters);
            main = main.Where(lambda);


            var final = from x in main
                        select new
                        {
                            #region Select
                            Guid = x.Log.Guid,
                            LogsheetGuid = x.Logsheet.Guid,
                            ThirdParty_ID = x.Log.ThirdParty_ID,
                            TimeCodePrimary = x.Log.TimeCodePrimary,
                            PrimaryType = x.Log.PrimaryType
                            #endregion
                        };


            var dynamicQueryable = final as System.Data.Objects.ObjectQuery;
            dynamicQueryable.MergeOption = System.Data.Objects.MergeOption.NoTracking;
            string sql = IPDEntityRepository.CleanSqlTrace(dynamicQueryable.ToTraceString()).Replace("AS [Guid1]", "AS [LogsheetGuid]");

            return sql;
        }

        protected override IPropertyExpression EntityMarkup { get { return this.entityMarkup; } }
        protected override bool IsValid(INodeExpression _nodeExpr) { return _nodeExpr as ILogsheetNodeExpression != null; }
        protected override string BinNodeElemTableName { get { throw new NotSupportedException(); } }
        protected override int BinNodeElemType { get { throw new NotSupportedException(); } }
    }
}
