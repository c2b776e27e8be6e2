/*
 * Turns a filter expression over edits into SQL text. EditExpressionParser joins the user's
 * edit-rights clause with the parsed filter, builds a lambda over the EditForExpressionParser
 * wrapper, and projects each edit's ID, Guid, Name and VarID. It then returns the cleaned trace
 * SQL instead of running the query. EditColumnToProperty maps column names to properties through a
 * static dictionary that is filled once with lower-case keys. Names it does not hold are passed to
 * the base lookup, and names starting with "metadata." count as user field columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DAExpression;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity;
using System.Data.Objects;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using TORBETOR.IPDirector.DataAccess.DAUserManager;


namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    internal class EditExpressionParser : ExpressionParser
    {
        /// <summary>
        /// Uses the same parameter name "e" and wrapper type as every entry in the column
        /// dictionary.
        /// </summary>
        private IPropertyExpression entityMarkup = new Property("Edit.Name", new ParamExpr { Name = "e", Type = typeof(EditForExpressionParser) });
        public EditExpressionParser() : base(new EditColumnToProperty()) { }
        protected override IPropertyExpression EntityMarkup
        {
            get { return entityMarkup; }
        }

        /// <summary>
        /// The rights clause is always applied, and the parsed filter is ANDed to it only when an
        /// expression is given. With a null expression, the SQL selects every edit the user may
        /// see.
        /// </summary>
        protected override string GeneratePrimarySQLStatement(IExpression _expression, IPDEntities _ctx, IDAUserManager _userManager)
        {
            //prepare
            var userClauseTmp = PrepareSQLInjection(FormatUserRightClause(_userManager.EditClause));
            if(_expression != null)
                userClauseTmp = Expression.AndAlso(userClauseTmp, Parse(_expression)); 

            var userClause = Expression.Lambda<Func<EditForExpressionParser, bool>>(userClauseTmp, Parameters);

            //build query
            var queryResult = (_ctx.Edit.Select(x => new EditForExpressionParser { Edit = x })
                                .Where(userClause)
                                .Select(x => new { x.Edit.ID, x.Edit.Guid, x.Edit.Name, x.Edit.VarID })) as ObjectQuery;
            // No tracking is needed, because the query is only turned into SQL text and its rows
            // are never loaded here.
            queryResult.MergeOption = MergeOption.NoTracking;

            // Returns SQL text, not results.
            return IPDEntityRepository.CleanSqlTrace(queryResult.ToTraceString());
        }
        protected override string BinNodeElemTableName
        {
            get { return "Edit"; }
        }
        protected override int BinNodeElemType { get { return 3; } }
    }

    internal class EditForExpressionParser
    {
        public Edit Edit { get; set; }
    }
    /// <summary>
    /// Parser columns to property xxx.xxx for Ipdirector entities
    /// </summary>
    internal class EditColumnToProperty : ColumnToProperty
    {
        /// <summary>
        /// Dictionary to convert columns to property
        /// </summary>
        internal static Dictionary<string, ColumnProperty> Dic { get; private set; }
        /// <summary>
        /// metadata prefix
        /// </summary>
        protected static readonly string METADATAPREFIX;
        /// <summary>
        /// init
        /// </summary>
        static EditColumnToProperty()
        {
            // Must stay lower-case, because IsUFColumn compares it against a lower-cased name.
            METADATAPREFIX = "metadata.";
            //init the dictionary with basic fields
            Dic = new Dictionary<string, ColumnProperty>();
            // One parameter instance is shared by all the basic entries built below.
            var parameterExpression = new ParamExpr { Name = "e", Type = typeof(EditForExpressionParser) };


            // Keys are lower-case because GetByName lower-cases its input before the lookup. For
            // example, "Name" becomes "name" and maps to Edit.Name, while "id" maps to the Guid,
            // not to the numeric ID.
            Dic.Add("id", new ColumnProperty("Edit.Guid", parameterExpression));
            Dic.Add("name", new ColumnProperty("Edit.Name", parameterExpression));
            Dic.Add("description", new ColumnProperty("Edit.Description", parameterExpression));
            Dic.Add("varid", new ColumnProperty("Edit.VarID", parameterExpression));
            Dic.Add("tapeid", new ColumnProperty("Edit.TapeID", parameterExpression));
            Dic.Add("interestlevel", new ColumnProperty("Edit.InterestLevel", parameterExpression));
            Dic.Add("numberoftracks", new ColumnProperty("Edit.NumberOfTracks", parameterExpression));
            Dic.Add("audiooutputtype", new EnumColumnProperty("Edit.AudioOutputType", parameterExpression,typeof(CIPRemoteConstants.AudioOutputType)));
            Dic.Add("initialtc", new TCColumnProperty("Edit.InitialTC", parameterExpression));
            Dic.Add("duration", new ColumnProperty("Edit.Duration", parameterExpression));
            Dic.Add("videostandard", new EnumColumnProperty("Edit.VideoStandard", parameterExpression, typeof(CIPRemoteConstants.VideoStandard)));
            Dic.Add("aspectratio", new EnumColumnProperty("Edit.AspectRatio", parameterExpression, typeof(DACodecManager.DAIpDirectorAspectRatio)));
            // Lookups must use this key exactly as spelled, because it differs from the property
            // name it maps to.
            Dic.Add("convertiontype", new EnumColumnProperty("Edit.ConversionType", parameterExpression, typeof(CIPRemoteConstants.ConversionType)));
            Dic.Add("creationdate", new ColumnProperty("Edit.CreationDate", parameterExpression));
            Dic.Add("profileid", new ColumnProperty("Edit.ProfileID", parameterExpression));
            Dic.Add("cedbid", new ColumnProperty("Edit.CEDBID", parameterExpression));
            Dic.Add("owner", new ColumnProperty("Edit.Owner", parameterExpression));
            Dic.Add("publishedgrouplist", new ColumnProperty("Edit.PublishedGroupList", parameterExpression));
            // Unlike the entries above, these two are filtered through EXISTS subqueries on the
            // Keyword table rather than through direct properties.
            Dic.Add("kw", GetKW());
            Dic.Add("participants", GetParticipants());
        }

        /// <summary>
        /// pcrodcution field
        /// </summary>
        /// <returns></returns>
        protected static ComplexColumnProperty GetParticipants()
        {

            // The constructor replaces #table# with "[>Keyword<] ", so only keywords of the
            // production type that are linked to the current [Edit].id match. Because the join
            // text contains WHERE, the value comparison is appended with AND, giving EXISTS(SELECT
            // 1 FROM [>Keyword<] INNER JOIN ... [>EditKeyword<].EditID = [Edit].id AND
            // [>Keyword<].value LIKE '...'). Ordering uses the SQL function that concatenates
            // those keywords.
            return new ComplexColumnProperty("Keyword", "value",
            "INNER JOIN [>EditKeyword<] on #table#.id = [>EditKeyword<].KeywordID WHERE #table#.Type = " +
            (byte)CIPRemoteConstants.KeywordTypeEnum.PRODUCTION + " AND [>EditKeyword<].EditID = [Edit].id ",
            "[dbo].[TorbetorFct_GetEditKWsConcat]([Edit].id," + (byte)CIPRemoteConstants.KeywordTypeEnum.PRODUCTION + ")"
            );
        }
        /// <summary>
        /// keywords
        /// </summary>
        /// <returns></returns>
        protected static ComplexColumnProperty GetKW()
        {
            // Built the same way as GetParticipants, but with the material keyword type.
            return new ComplexColumnProperty("Keyword", "value",
            "INNER JOIN [>EditKeyword<] on #table#.id = [>EditKeyword<].KeywordID WHERE #table#.Type = " +
            (byte)CIPRemoteConstants.KeywordTypeEnum.MATERIAL + " AND [>EditKeyword<].EditID = [Edit].id ",
            "[dbo].[TorbetorFct_GetEditKWsConcat]([Edit].id," + (byte)CIPRemoteConstants.KeywordTypeEnum.MATERIAL + ")"
            );
        }
        /// <summary>
        /// only metadata are uf columns
        /// </summary>
        /// <param name="_name"></param>
        /// <returns></returns>
        public override bool IsUFColumn(string _name)
        {
            if (_name == null)
                return false;
            // The check ignores case, so "Metadata.Title" counts as a user field column.
            return _name.ToLower().StartsWith(METADATAPREFIX);
        }
        /// <summary>
        /// Get ColumnProperty from Columns
        /// </summary>
        /// <param name="_name"></param>
        /// <returns></returns>
        public override ColumnProperty GetByName(string _name)
        {
            if (_name == null)
                throw new ArgumentNullException("Column name may not be null");
            string lowerName = _name.ToLower();
            // A name missing from the dictionary is passed to the base lookup already lower-cased.
            if (!Dic.ContainsKey(lowerName))
                return base.GetByName(lowerName);
            return Dic[lowerName];
        }

        /// <summary>
        /// no twins since UF column doesn't work with filter
        /// </summary>
        public override List<TwinColumn> TwinColumns
        {
            get
            {
                // Each read returns a new empty list.
                return new List<TwinColumn>();
            }
        }

        /// <summary>
        /// resolves the edit columns matching a web service column
        /// </summary>
        public override Func<string, List<IDAColumn>> GetIPDColumnForWSColumn
        {
            get
            {
                // Each call builds a fresh list that the filter column list fills for the given
                // web service column. A returned error string that is not blank is thrown, and an
                // empty or whitespace string means success.
                return (x) => {
                    var result = new List<IDAColumn>();
                    var error = DAStatic.Instance.FilterColumnsList.GetIPDColumnForWSEditColumn(x, result);
                    if (!string.IsNullOrWhiteSpace(error))
                    {
                        throw new Exception(error);
                    }
                    return result;
                };
                
            }
        }
    }
}
