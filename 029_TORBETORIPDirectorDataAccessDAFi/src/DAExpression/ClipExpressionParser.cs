/*
 * Builds the SQL text for a clip search and returns it instead of running it. Asset and AssetItem
 * rows are joined into AssetAssetItem pairs. The pairs are filtered by a fixed clip condition, the
 * caller's expression and the user-rights clause, all turned into one predicate by the base
 * parser's Parse. Selected AssetItem fields plus the asset Guid are then projected, and the trace
 * SQL is returned with its column aliases renamed. IsValid refuses logsheet nodes.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Linq.Expressions;

using TORBETOR.IPDirector.DataAccess.DAExpression;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity;

namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    class ClipExpressionParser : ExpressionParser
    {
        /// <summary>
        /// Property path on a parameter named "aai" of the join's pair type, handed to the base
        /// parser through EntityMarkup.
        /// </summary>
        private IPropertyExpression entityMarkup = new Property("Asset.Name", new ParamExpr{Name = "aai", Type = typeof(AssetAssetItem)});

        /// <summary>
        /// Instantiate the parser
        /// </summary>
        public ClipExpressionParser()
            : base(new ClipColumnToProperty())
        { }

        /// <summary>
        /// Overrides properties
        /// </summary>
        protected override IPropertyExpression EntityMarkup 
        {
            get { return this.entityMarkup; }
        }

        /// <summary>
        /// Overrides GeneratePrimarySQLStatement
        /// </summary>
        /// <param name="_expression"></param>
        /// <param name="_ctx"></param>
        /// <param name="_userManager"></param>
        /// <returns></returns>
        protected override string GeneratePrimarySQLStatement(IExpression _expression,
            Interfaces.DAExpression.Entity.IPDEntities _ctx, DAUserManager.IDAUserManager _userManager)
        {
            var queryAsset = _ctx.Asset;
            var queryAssetItem = _ctx.AssetItem;

            // Inner join on Asset.ID = AssetItem.AssetID: an asset with three items gives three
            // pairs, and an asset with no item gives none.
            Expression<Func<Asset, int>> assetKeySelector = a => a.ID;
            Expression<Func<AssetItem, int>> assetItemKeySelector = ai => ai.AssetID;

            var paramAsset = Expression.Parameter(typeof(Asset), "a");
            var paramAssetItem = Expression.Parameter(typeof(AssetItem), "ai");

            // Builds new AssetAssetItem { Asset = a, AssetItem = ai } as an expression tree, with
            // setters looked up by reflection, so the join stays an IQueryable expression.
            // Renaming either property makes GetMethod return null and Bind throw.
            Expression res = Expression.MemberInit(Expression.New(typeof(AssetAssetItem).GetConstructor(new Type[] { }), new Expression[] { }),
            new MemberBinding[]{
                Expression.Bind(typeof(AssetAssetItem).GetMethod("set_Asset", new Type[]{typeof(Asset)}),(Expression) paramAsset),
                Expression.Bind(typeof(AssetAssetItem).GetMethod("set_AssetItem", new Type[]{typeof(AssetItem)}),(Expression) paramAssetItem)
            });

            var queryJoin = queryAsset
                .Join(queryAssetItem,
                          assetKeySelector,
                          assetItemKeySelector,
                      Expression.Lambda<Func<Asset, AssetItem, AssetAssetItem>>(res, paramAsset, paramAssetItem));

            // Strictly greater, so a status of exactly 128 is excluded.
            var statusClause = new compareExpr()
            {   // Exclude the clips A, SR, P
                    Left = new ColumnExp() { Name = "status" },
                    Operator = eCompareOperator.cmpGreater,
                    Right = new CstExpr() { Value = 128 }
            };

            var typeClause = new compareExpr()
            {   // Get only the clips
                Left = new ColumnExp() { Name = "type" },
                Operator = eCompareOperator.cmpEqual,
                Right = new CstExpr() { Value = 2 }
            };

            // Get only the online clips
            var onlineClause = new compareExpr()
            {
                Left = new ColumnExp() { Name = "Online" },
                Operator = eCompareOperator.cmpEqual,
                Right = new CstExpr() { Value = (byte)1 }
            };

            IExpression myExpr = new LogicExp() { Left = typeClause, Operator = eLogicOperator.logAND, Right = statusClause };

            // The result reads Online = 1 OR (type = 2 AND status > 128). An offline item with
            // type 2 and status 200 passes, and so does any online item whatever its type.
            myExpr = new LogicExp() { Left = onlineClause, Operator = eLogicOperator.logOR, Right = myExpr };

            // A caller expression is ANDed in front of the fixed clause; null leaves the fixed
            // clause alone.
            if (_expression != null)
                myExpr = new LogicExp() { Left = _expression, Operator = eLogicOperator.logAND, Right = myExpr };
            // The user-rights clause is ANDed after parsing, so it applies even when the caller's
            // expression is null.
            var queryWhere = Expression.AndAlso(Parse(myExpr), this.PrepareSQLInjection(this.FormatUserRightClause(_userManager.AssetItemClause)));
            var lambdaWhere = Expression.Lambda<Func<AssetAssetItem, bool>>(queryWhere, this.Parameters);

            queryJoin = queryJoin.Where(lambdaWhere);

            // The cast needs _ctx's sets to be Entity Framework object queries, since
            // ToTraceString below exists only on ObjectQuery.
            ObjectQuery myQuery = queryJoin.Select(x => new
            {
                x.AssetItem.Guid,
                x.AssetItem.Name,
                x.AssetItem.LsmSerialNum,
                LsmID = x.AssetItem.DisplayLsmKey,
                UmID = x.AssetItem.ClipLouthID,
                VarId = x.AssetItem.VarID,
                MaterialID = x.AssetItem.ClipMaterialID,
                x.AssetItem.Type,
                AssetGuid = x.Asset.Guid,
                SourceLouthId = x.AssetItem.SourceLouthID
            }) as ObjectQuery;
            // Only the SQL text is read afterwards; no entities are loaded or tracked.
            myQuery.MergeOption = MergeOption.NoTracking;
            // Each replacement turns an alias in the trace text into the projection's name, so the
            // second Guid column, [Guid1], comes out as [AssetGuid].
            var sql = 
                IPDEntityRepository.CleanSqlTrace(myQuery.ToTraceString())
                .Replace("AS [DisplayLsmKey]", "AS [LsmID]")
                .Replace("AS [ClipLouthID]", "AS [UmID]")
                .Replace("AS [ClipMaterialID]", "AS [MaterialID]")
                .Replace("AS [Guid1]","AS [AssetGuid]");
            return sql;
        }
        /// <summary>
        /// Overrides IsValid
        /// </summary>
        /// <param name="_nodeExpr"></param>
        /// <returns></returns>
        protected override bool IsValid(INodeExpression _nodeExpr)
        {
            // Every node is accepted except logsheet nodes.
            return !(_nodeExpr is ILogsheetNodeExpression);
        }
        /// <summary>
        /// Overrides BinNodeElemTableName
        /// </summary>
        protected override string BinNodeElemTableName { get { return "Asset"; } }
        /// <summary>
        /// Overrides BinNodeElemType
        /// </summary>
        protected override int BinNodeElemType { get { return 0; } }
    }

    /// <summary>
    /// Output type for the LINQ request
    /// </summary>
    class AssetAssetItem
    {
        /// <summary>
        /// Set only through the reflected setter in the join selector, so its name must stay
        /// "Asset".
        /// </summary>
        public Asset Asset { get; set; }
        public AssetItem AssetItem { get; set; }
    }
    
}
