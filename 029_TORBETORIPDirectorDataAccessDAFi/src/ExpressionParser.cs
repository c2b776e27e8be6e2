/*
 * Turns a filter expression tree into a SQL statement. Each tree node becomes a LINQ expression
 * over entity properties. A condition that LINQ cannot express is written as a raw SQL fragment,
 * stored under a fresh Guid and stood in for by a Contains call on EntityMarkup. GetSQLStatement
 * has a subclass produce the base SQL, collects its [table] AS [ExtentN] aliases, then swaps each
 * Guid LIKE marker for its fragment, after pointing bare [table] names at their alias and
 * unwrapping [>name<] markers. ExpectedType is shared state set when a column is parsed and read
 * by the constant, string-operator and timecode conversions that follow, so the left side of a
 * comparison must be parsed first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAExpression;
using TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using IPDEntities = TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.IPDEntities;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
	/// <summary>
	/// Subclasses supply the base SQL generator, the marker property and the bin element table and
	/// type; this class holds the parsing state for one set of conversions.
	/// </summary>
	internal abstract class ExpressionParser
	{
		/// <summary>
		/// Matches an alias clause of the generated SQL, such as [assetItem] AS [Extent1]; \x5B and
		/// \x5D are the bracket characters.
		/// </summary>
		protected static Regex RX_TABLENAME
			= new Regex(@"\x5B\w+\x5D AS \x5BExtent[0-9]+\x5D", RegexOptions.Compiled);
		protected static Regex RX_SELECT
			= new Regex("SELECT", RegexOptions.Compiled);
		/// <summary>
		/// Captures the whitespace or bracket characters around the first FROM so the paging
		/// rewrite can insert an INTO clause without losing them.
		/// </summary>
		protected static Regex RX_FROM
			= new Regex(@"(?<Begin>[\s\[\]]+)from(?<End>[\s\[\]]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
		/// <summary>
		/// Matches a bracketed bare word such as [assetItem]. A [&gt;name&lt;] marker never matches
		/// because &gt; and &lt; are not word characters, which is how fragments keep a table name
		/// from being aliased.
		/// </summary>
		protected static Regex RX_TABLENAMEBRACKET
			= new Regex(@"(?<Begin>\[)(?<Table>[\w]+)(?<End>\])", RegexOptions.Compiled);
		/// <summary>
		/// Format pattern for the SQL that a Contains call on EntityMarkup becomes, with {0} filled
		/// by a Guid. Example: [Extent1].[markup] LIKE N'%&lt;guid&gt;%' is matched and replaced by
		/// the stored fragment.
		/// </summary>
		protected static string SQLREPLACEMENTPATTERN
			= @"\[Extent[0-9]+\].\[\w+\] LIKE [N]?'%{0}%'";
		protected static Regex RX_GROUPEDUDFREPLACEMENT = new Regex(@"(?<part>SELECT.*AND\s)", RegexOptions.Compiled);

		/// <summary>
		/// Kinds of expression accepted as the root of a filter. A bare column, constant or
		/// parameter is refused by GetSQLStatement.
		/// </summary>
		protected static readonly List<Type> VALIDEXPRESSIONROOTTYPE
			= new List<Type>
			  {
			  	typeof(ICompareExpression),
			  	typeof(ILogicExpression),
			  	typeof(IFreeTextSearchExpression),
			  	typeof(INodeExpression)
			  };

		/// <summary>
		/// A null column mapping is refused at once, because every column lookup in this class goes
		/// through ColumnToProperty.
		/// </summary>
		protected ExpressionParser(ColumnToProperty _columnToProperty)
		{
			if (_columnToProperty == null)
			{
				throw new ArgumentNullException("_columnToProperty");
			}
			ColumnToProperty = _columnToProperty;
			Parameters = new List<ParameterExpression>();
			SqlReplacement = new Dictionary<Guid, string>();
		}

		/// <summary>
		/// Property path whose Contains calls carry the Guid markers; PrepareSQLInjection parses it
		/// for every raw fragment it registers.
		/// </summary>
		protected abstract IPropertyExpression EntityMarkup { get; }
		/// <summary>
		/// Produces the base SQL for the expression using the given context. GetSQLStatement then
		/// scans this SQL for aliases and Guid markers, so any fragment registered while it runs
		/// ends up in the result.
		/// </summary>
		protected abstract string GeneratePrimarySQLStatement(IExpression _expression, Interfaces.DAExpression.Entity.IPDEntities _ctx, IDAUserManager _userManager);
		/// <summary>
		/// Bracketed table name that the bin fragments compare against BinElem.ElemId; after alias
		/// mapping it points at that table's extent.
		/// </summary>
		protected abstract string BinNodeElemTableName { get; }
		protected abstract int BinNodeElemType { get; }

		/// <summary>
		/// A null expression skips the root type check, which gives an unfiltered statement if the
		/// subclass accepts null.
		/// </summary>
		public string GetSQLStatement(IExpression _expression, IDALimit _limit, IDAUserManager _userManager, bool _useThesaurus, List<IDAWSFilterOrder> _orders)
		{
			// Prendre le premiere protection de nom de table
			// Modifier le premier select en un select into #tmp
			// Définir un number sur la requete sinon SQL Server n'aime pas un ORDER BY dans une sous requête ( SELECT * FROM (SELECT * FROM table ORDER BY column) x )
			// Pour éviter les soucis de securitée sur les vues on passe par une table temporaire ( SELECT * FROM #tmp WHERE Between Offset and Offset+PageSize )
			if (_expression != null)
			{
				// The type test uses IsAssignableFrom, so any class implementing one of the
				// allowed root interfaces passes.
				if (!VALIDEXPRESSIONROOTTYPE.Any(x => x.IsAssignableFrom(_expression.GetType())))
				{
					throw new ArgumentException(string.Format("Root expression should be of type {0}", string.Join(" or ", VALIDEXPRESSIONROOTTYPE.Select(x => x.Name))));
				}
			}

			// Stored before generation because the full-text fragments built during
			// GeneratePrimarySQLStatement read it.
			UseThesaurus = _useThesaurus;
			string sql = null;
			// The context is disposed as soon as the SQL text exists; every later step works on
			// the string alone.
			using (IPDEntities ctx = IPDEntityRepository.GetContext())
			{
				sql = GeneratePrimarySQLStatement(_expression, ctx, _userManager);
			}

			// Mapping de noms de tables
			Dictionary<string, string> mapping = new Dictionary<string, string>();
			// Builds a lowercase table name to alias map. Example: [AssetItem] AS [Extent1] gives
			// key assetitem and value [Extent1]. A table aliased twice makes Dictionary.Add throw.
			Match match = RX_TABLENAME.Match(sql);
			while (match.Success)
			{
				// A match always contains " AS " once, so the split gives two parts; the else
				// branch only guards the format.
				string[] tmpSplit = match.Value.Split(new[] { " AS " }, StringSplitOptions.None);
				if (tmpSplit.Count() == 2)
				{
					mapping.Add(tmpSplit[0].Replace("[", string.Empty).Replace("]", string.Empty).ToLower(), tmpSplit[1]);
				}
				else
				{
					throw new InvalidOperationException(string.Format("Unable to map table with info:{0}", match.Value));
				}
				match = match.NextMatch();
			}

			// Each stored fragment is rewritten, then put in place of the LIKE marker of its Guid.
			// Markers absent from the SQL are left as they are.
			foreach (Guid tmpGuid in SqlReplacement.Keys)
			{
				Regex tmpRX = new Regex(String.Format(SQLREPLACEMENTPATTERN, tmpGuid));
				string replacement = SqlReplacement[tmpGuid];
				// Each bare [table] in the fragment whose lowercase name is mapped becomes its
				// alias. Example: [assetItem].id becomes [Extent1].id. String.Replace rewrites
				// every occurrence at once, and unmapped names stay unchanged.
				match = RX_TABLENAMEBRACKET.Match(replacement);
				while (match.Success)
				{
					string tmpReplacementValue = match.Groups["Table"].Value;
					if (mapping.ContainsKey(tmpReplacementValue.ToLower()))
					{
						string beginBracket = mapping[tmpReplacementValue.ToLower()];
						if (beginBracket != null)
						{
							replacement = replacement.Replace(match.Value, beginBracket);
						}
					}
					match = match.NextMatch();
				}
				// Strips the protecting markers only after alias substitution, so [>bin<] becomes
				// [bin] and names the real table, not an extent.
				replacement = replacement.Replace("[>", "[").Replace("<]", "]");
				// Escape is not applied to the Guid, which is safe here because a Guid's text has
				// only hex digits and hyphens.
				sql = tmpRX.Replace(sql, replacement);
			}

			// ORDER BY text uses [table].[column] names, so it goes through the same alias and
			// marker rewrite as the fragments.
			string orderBySql = ToSQL(_orders, mapping);
			if (orderBySql != null)
			{
				match = RX_TABLENAMEBRACKET.Match(orderBySql);
				while (match.Success)
				{
					string tmpReplacementValue = match.Groups["Table"].Value;
					if (mapping.ContainsKey(tmpReplacementValue.ToLower()))
					{
						string beginBracket = mapping[tmpReplacementValue.ToLower()];
						if (beginBracket != null)
						{
							orderBySql = orderBySql.Replace(match.Value, beginBracket);
						}
					}
					match = match.NextMatch();
				}
				orderBySql = orderBySql.Replace("[>", "[").Replace("<]", "]");
			}

			// Only whether a limit is present matters in this method. The first FROM gets an INTO
			// #tmp, and the first SELECT gets a row_number column ordered by the requested order
			// or, by default, by the id of the first alias found.
			if (_limit != null)
			{
				// Ajoute into #tmp
				sql = RX_FROM.Replace(sql, "${Begin}into #tmp FROM${End}", 1);

				// Ajoute l'index pour le order by
				sql = RX_SELECT.Replace(sql, String.Format("SELECT row_number() over ({0}) as rowNum, ", orderBySql ?? String.Format("ORDER BY {0}.id", mapping.Values.FirstOrDefault())), 1);
			}
			else if (orderBySql != null)
			{
				// With no limit the ORDER BY text, which starts with a space, is appended to the
				// end of the statement.
				sql = String.Format("{0} {1}", sql, orderBySql);
			}
			return sql;
		}

		/// <summary>
		/// Builds the ORDER BY clause, or returns null when the list is null or holds only null
		/// entries. Example: descending on column title with mapping {assetitem: [Extent1]} gives "
		/// ORDER BY [assetitem].[title] DESC"; the caller later rewrites it to [Extent1].
		/// </summary>
		private string ToSQL(List<IDAWSFilterOrder> _orders, Dictionary<string, string> tableNameMapping)
		{
			if (_orders == null)
			{
				return null;
			}

			// Null entries are dropped first, so a list holding only nulls means no ordering
			// rather than an error.
			List<IDAWSFilterOrder> validOrders = _orders.Where(x => x != null).ToList();
			if (validOrders.Count == 0)
			{
				return null;
			}

			List<string> orderBys = new List<string>();
			foreach (var o in validOrders)
			{
				var colProp = this.ColumnToProperty.GetByName(o.ColumnName);
				// Complex columns sort on their own SQL expression in parentheses; a complex
				// column without one cannot be sorted and raises
				// InvalidParametersExpressionException.
				if (colProp is ComplexColumnProperty)
				{
					ComplexColumnProperty colPropAsComplex = (ComplexColumnProperty)colProp;
					if (colPropAsComplex.OrderBySqlStatement == null)
					{
						throw new InvalidParametersExpressionException("Unable to sort on column {0}", o.ColumnName);
					}
					orderBys.Add(String.Format("({0}) {1}", colPropAsComplex.OrderBySqlStatement, o.OrderType == DAOrderType.DESC ? "DESC" : "ASC"));
					continue;
				}

				List<string> colTab = new List<string>();
				string[] splittedColName = colProp.Name.Split('.');
				// A name without a table prefix is tied to the first table the mapping yields; a
				// name with a table prefix keeps its own table. More than one dot is refused.
				if (splittedColName.Length == 1)
				{
					colTab.Add(tableNameMapping.Keys.FirstOrDefault());
					colTab.Add(colProp.Name);
				}
				else if (splittedColName.Length == 2)
				{
					colTab.AddRange(splittedColName);
				}
				else
				{
					throw new InvalidParametersExpressionException("Unable to sort on column {0}", o.ColumnName);
				}

				// The table must be one of the aliased tables, compared case-insensitively;
				// otherwise the later alias rewrite could not resolve it.
				if (tableNameMapping.Keys.FirstOrDefault(x => String.Compare(x, colTab[0], true) == 0) == null)
				{
					throw new InvalidParametersExpressionException("Unable to sort on column {0}", o.ColumnName);
				}
				// The result is bracketed as [table].[column] so that RX_TABLENAMEBRACKET later
				// finds and aliases the table part.
				orderBys.Add(String.Format("[{0}] {1}", String.Join("].[", colTab), o.OrderType == DAOrderType.DESC ? "DESC" : "ASC"));
			}
			return String.Format(" ORDER BY {0}", String.Join(",", orderBys));
		}

		/// <summary>
		/// Brackets each word that is followed by a dot. Example: assetItem.id = 5 becomes
		/// [assetItem].id = 5, which lets GetSQLStatement alias it. Any run of word characters
		/// followed by a dot is bracketed, digits included.
		/// </summary>
		protected string FormatUserRightClause(string _clause)
		{
			string retVal = RX_LEFTELEMTABLE.Replace(_clause, "[${Table}].");

			// Return
			return retVal;
		}

		protected static Regex RX_LEFTELEMTABLE
			= new Regex(@"(?<Table>[\w]+)\.", RegexOptions.Compiled);

		/// <summary>
		/// Reflection handles for the parameterless ToLower and the one-string Contains, StartsWith
		/// and EndsWith; CompareLinqExpression calls them to build case-insensitive string tests.
		/// </summary>
		protected static MethodInfo MI_TOLOWER
			= typeof(string).GetMethod("ToLower", Type.EmptyTypes);
		protected static MethodInfo MI_CONTAINS_STRING
			= typeof(string).GetMethod("Contains", new[] { typeof(string) });
		protected static MethodInfo MI_STARTWITH
			= typeof(string).GetMethod("StartsWith", new[] { typeof(string) });
		protected static MethodInfo MI_ENDWITH
		= typeof(string).GetMethod("EndsWith", new[] { typeof(string) });

		/// <summary>
		/// Type of the last property path parsed. Parse(IConstantExpression), CompareLinqExpression
		/// and the timecode methods read it, so it must be set by parsing the column before they
		/// run.
		/// </summary>
		protected Type ExpectedType { get; set; }

		/// <summary>
		/// Parameters created so far; keeping them lets every reference to the same parameter share
		/// one ParameterExpression, which LINQ requires for them to denote the same lambda
		/// parameter.
		/// </summary>
		protected List<ParameterExpression> Parameters { get; set; }
		protected ParameterExpression LastUsed { get; set; }

		/// <summary>
		/// Guid to raw SQL fragment map filled by PrepareSQLInjection and consumed by
		/// GetSQLStatement.
		/// </summary>
		protected Dictionary<Guid, string> SqlReplacement { get; set; }
		protected ColumnToProperty ColumnToProperty { get; set; }
		protected bool UseThesaurus { get; set; }

		/// <summary>
		/// Dispatches on the runtime interface in a fixed order, so an object implementing several
		/// of them is handled by the first one checked; an unknown kind raises ExpressionException.
		/// </summary>
		protected Expression Parse(IExpression _expression)
		{
			if (_expression == null)
			{
				throw new ArgumentNullException("_expression");
			}
			IConstantExpression constExpr = _expression as IConstantExpression;
			if (constExpr != null)
			{
				return Parse(constExpr);
			}
			IParameterExpression paramExpr = _expression as IParameterExpression;
			if (paramExpr != null)
			{
				return Parse(paramExpr);
			}
			IPropertyExpression propExpr = _expression as IPropertyExpression;
			if (propExpr != null)
			{
				return Parse(propExpr);
			}

			IColumnExpression columnExpr = _expression as IColumnExpression;
			if (columnExpr != null)
			{
				return Parse(columnExpr);
			}

			ICompareExpression compExpr = _expression as ICompareExpression;
			if (compExpr != null)
			{
				return Parse(compExpr);
			}

			ILogicExpression logicExpr = _expression as ILogicExpression;
			if (logicExpr != null)
			{
				return Parse(logicExpr);
			}
			IFreeTextSearchExpression ftsExpr = _expression as IFreeTextSearchExpression;
			if (ftsExpr != null)
			{
				return Parse(ftsExpr);
			}
			INodeExpression nodeExpr = _expression as INodeExpression;
			if (nodeExpr != null)
			{
				return Parse(nodeExpr);
			}
			throw new ExpressionException(string.Format("Unable to parse {0}", _expression.GetType()));
		}

		/// <summary>
		/// Node filters have no LINQ form, so the SQL text is registered as a fragment and a Guid
		/// marker stands in for it.
		/// </summary>
		protected Expression Parse(INodeExpression _nodeExpr)
		{
			if (_nodeExpr == null)
			{
				throw new ArgumentNullException("_nodeExpr");
			}
			return PrepareSQLInjection(this.ParseNodeToSQL(_nodeExpr));
		}

		/// <summary>
		/// Hook for subclasses to refuse node kinds; a false result leads to the
		/// ExpressionException below.
		/// </summary>
		protected virtual bool IsValid(INodeExpression _nodeExpr)
		{
			return true;
		}

		/// <summary>
		/// Picks the SQL builder by node interface; a valid node of no known kind also ends in the
		/// exception.
		/// </summary>
		protected string ParseNodeToSQL(INodeExpression _nodeExpr)
		{
			if (IsValid(_nodeExpr))
			{
				IXTNodeExpression asXT = _nodeExpr as IXTNodeExpression;
				if (asXT != null)
				{
					return this.ParseXTNodeToSQL(asXT);
				}
				IBinNodeExpression asBin = _nodeExpr as IBinNodeExpression;
				if (asBin != null)
				{
					return this.ParseBinNodeToSQL(asBin);
				}
				IAllBinNodeExpression asAllBin = _nodeExpr as IAllBinNodeExpression;
				if (asAllBin != null)
				{
					return this.ParseAllBinNodeTOSQL(asAllBin);
				}
				ILogsheetNodeExpression asLogsheet = _nodeExpr as ILogsheetNodeExpression;
				if (asLogsheet != null)
				{
					return this.ParseLogNodeTOSQL(asLogsheet);
				}
				INearlineNodeExpression asNearline = _nodeExpr as INearlineNodeExpression;
				if (asNearline != null)
				{
					return ParseNearlineNodeToSQL(asNearline);
				}
			}
			throw new ExpressionException("Expression node of type {0} is invalid for this kind of search !", _nodeExpr);
		}

		/// <summary>
		/// Matches items whose directory or storage row lies inside the given node's interval.
		/// rowType 2 rows join through the item's directoryId and rowType 1 rows through its
		/// storageid, and the containment uses the Left and Right bounds.
		/// </summary>
		private string ParseNearlineNodeToSQL(INearlineNodeExpression _nearline)
		{
			if (_nearline == null)
			{
				throw new ArgumentNullException("_nearline");
			}
			// Recherche du back up dans lequel est l'asset
			// Recherche du dossier de premier niveau dans lequel est le remote store
			// Condition des bornes left right
			return string.Format("exists( select * from [>storageDirectoryNestedView<] sdnv "
				+ " where sdnv.GUID = cast('{0}' as uniqueidentifier) "
				+ " AND exists ( "
				+ " select * from [>assetItem<] ai"
				+ " inner join [>storageDirectoryNestedView<] sdnv2 "
				+ "  on (sdnv2.id = ai.directoryId and sdnv2.rowType=2) "
							+ "or (sdnv2.id = ai.storageid and sdnv2.rowType=1) "
							+ "  WHERE ai.id = [assetItem].id and sdnv2.[Left] >=sdnv.[Left] AND sdnv2.[Right] <= sdnv.[Right] " +
							" ))", _nearline.NodeId);

		}
		/// <summary>
		/// True when a logsheet node with the given Guid has bounds enclosing the current logsheet
		/// row; the bare [logsheet] is aliased later.
		/// </summary>
		private string ParseLogNodeTOSQL(ILogsheetNodeExpression _logNode)
		{
			if (_logNode == null)
			{
				throw new ArgumentNullException("_logNode");
			}
			return String.Format("EXISTS(SELECT * FROM [>logsheet<] ls WHERE ls.Guid = cast('{0}' as uniqueidentifier) AND ls.[left] <= [logsheet].[left]AND ls.[Right] >= [logsheet].[Right])", _logNode.NodeId);
		}

		/// <summary>
		/// True when the current element appears in any bin with the subclass's element type,
		/// regardless of node.
		/// </summary>
		private string ParseAllBinNodeTOSQL(IAllBinNodeExpression _allBinNode)
		{
			if (_allBinNode == null)
			{
				throw new ArgumentNullException("_allBinNode");
			}
			return String.Format(
				"EXISTS (SELECT * FROM [>BinElem<] be WHERE be.ElemId = [{0}].id AND be.ElemType = {1})", BinNodeElemTableName, BinNodeElemType);
		}
		/// <summary>
		/// True when the current element is in the bin with the given Guid or in any bin whose left
		/// and right bounds lie inside it.
		/// </summary>
		private string ParseBinNodeToSQL(IBinNodeExpression _binNode)
		{
			if (_binNode == null)
			{
				throw new ArgumentNullException("_binNode");
			}
			return string.Format(
				"EXISTS(" +
					" SELECT * FROM [>bin<] b " +
					" WHERE b.Guid = cast('{0}' as uniqueidentifier) " +
					" AND EXISTS " +
					" ( " +
					" SELECT * FROM [>BinElem<] be " +
					"  INNER JOIN [>bin<] b2 ON b2.id = be.binid AND b2.[>left<] >= b.[>left<] AND b2.[>Right<] <= b.[>right<] " +
					" WHERE be.ElemId = [{1}].id AND be.ElemType = {2} )" +
					")", _binNode.NodeId, BinNodeElemTableName, BinNodeElemType);
		}

		/// <summary>
		/// Each given criterion adds one clause, and the clauses are joined with AND; with no
		/// criteria the result is an empty string.
		/// </summary>
		private string ParseXTNodeToSQL(IXTNodeExpression _xtNode)
		{
			if (_xtNode == null)
			{
				throw new ArgumentNullException("_xtNode");
			}

			List<string> xtVerifProcessorFXLSL = new List<string>();
			// The serial number is used as a LIKE pattern with SQLHelper's escape clause; single
			// quotes are doubled before formatting.
			if (_xtNode.SerialNum != null)
			{
				xtVerifProcessorFXLSL.Add(
					string.Format(
						"WHERE EXISTS(SELECT * from [>storage<] s WHERE s.serialNumber like N'{0}' "
						+ SQLHelper.ESCAPE_STATEMENT
						+ "AND [assetitem].storageId = s.id)", _xtNode.SerialNum.ToString().Replace("'", "''")));
			}
			// The lsmId tests use _ as a single-character wildcard. Example: page 3 with bank A
			// gives LIKE N'3A_'; page alone gives N'3__' and bank alone gives N'_A_'.
			if ((_xtNode.Page != null) && (_xtNode.Bank != null))
			{
				xtVerifProcessorFXLSL.Add(String.Format("[AssetItem].lsmId like N'{0}{1}_'", _xtNode.Page, _xtNode.Bank));
			}
			else if (_xtNode.Page != null)
			{
				xtVerifProcessorFXLSL.Add(String.Format("[AssetItem].lsmId like N'{0}__'", _xtNode.Page));
			}
			else if (_xtNode.Bank != null)
			{
				xtVerifProcessorFXLSL.Add(String.Format("[AssetItem].lsmId like N'_{0}_'", _xtNode.Bank));
			}

			return String.Join(" AND ", xtVerifProcessorFXLSL);
		}

		/// <summary>
		/// Builds one condition per optimized column for a single token and ORs them. A column that
		/// throws one of the caught exceptions is skipped, so a number typed into the search
		/// ignores date or enum columns it cannot convert to.
		/// </summary>
		protected Expression BuildFreeTextSearchColumnExpression(List<string> _columns, IDAToken _token, string _freeTextSearchExpression)
		{
			if (_columns == null)
			{
				throw new ArgumentNullException("_columns");
			}
			if (_token == null)
			{
				throw new ArgumentNullException("_token");
			}
			if (_token.Type == DADetectFormatType.Op)
			{
				throw new ArgumentException(string.Format("Unexpected token type:{0}", _token.Type));
			}

			Expression retVal = null;
			// Created once outside the loop; its value changes stay in effect for later columns
			// unless a Date or TC token replaces it.
			CstExpr constExpr = new CstExpr { Value = _token.Value.ToString() };
			// FTSColumnOptimize decides which columns are actually searched; only its output is
			// iterated.
			foreach (string tmpCol in ColumnToProperty.FTSColumnOptimize(_columns))
			{
				ColumnExp colExpr = new ColumnExp { Name = tmpCol };
				eCompareOperator op = eCompareOperator.Equal;
				IExpression parsable = null;
				if (_token.Type == DADetectFormatType.Date)
				{
					constExpr = new CstExpr { Value = (DateTime)_token.Value };
					op = eCompareOperator.Equal;
					parsable = new compareExpr { Left = colExpr, Operator = op, Right = constExpr };
				}
				else if (_token.Type == DADetectFormatType.TC)
				{
					// For a timecode token the column may be either bound of a twin pair, matched
					// by trimmed lowercase name. When found, the test becomes BorneIn <= value AND
					// BorneOut >= value, meaning the value lies within the pair's range.
					ColumnToProperty.TwinColumn twinCol = this.ColumnToProperty.TwinColumns.FirstOrDefault(x => x.BorneIn.Trim().ToLower() == tmpCol.Trim().ToLower());
					if (twinCol == null)
					{
						twinCol = this.ColumnToProperty.TwinColumns.FirstOrDefault(x => x.BorneOut.Trim().ToLower() == tmpCol.Trim().ToLower());
					}
					if (twinCol != null)
					{
						parsable = new LogicExp
									{
										Left = new compareExpr { Left = new ColumnExp { Name = twinCol.BorneIn }, Operator = eCompareOperator.LessThanOrEqual, Right = constExpr },
										Operator = eLogicOperator.And,
										Right = new compareExpr { Left = new ColumnExp { Name = twinCol.BorneOut }, Operator = eCompareOperator.GreaterThanOrEqual, Right = constExpr }
									};
					}
					else
					{
						constExpr = new CstExpr { Value = (TimeCode)_token.Value };
						op = eCompareOperator.Equal;
						parsable = new compareExpr { Left = colExpr, Operator = op, Right = constExpr };
					}
				}
				else
				{
					//permet 'population' quand prefix codé en dur
					if (_token.Prefix == DAStringOption.ForceStart)
					{
						// The token's prefix is reset after "=" is added in front of the value, so
						// later columns, which share the same constExpr, do not add it again. The
						// suffix handling below works the same way.
						constExpr.Value = string.Format("={0}", constExpr.Value);
						_token.Prefix = DAStringOption.Default;
					}
					//interdit 'population' (a l'utilisateur de saisir les '?' manuellement)
					if (_token.Suffix == DAStringOption.ForceStart)
					{
						constExpr.Value = string.Format("{0}=", constExpr.Value);
						_token.Suffix = DAStringOption.Default;
					}

					// A token marked ForceContains on both sides becomes a plain Contains whatever
					// the column's indexing.
					if (_token.Prefix == DAStringOption.ForceContains && _token.Suffix == DAStringOption.ForceContains) //  *...*
					{
						op = eCompareOperator.Contains;
						parsable = new compareExpr { Left = colExpr, Operator = op, Right = constExpr };
					}
					else
					{

						//Verif si colonne simple ou FT
						ColumnProperty colProp = ColumnToProperty.GetByName(colExpr.Name);
						// Columns without a full-text index use LIKE-style operators: no markers
						// gives Equal, a leading ForceContains gives EndWith and a trailing one
						// gives StartWith.
						if (!colProp.IsFullTextIndexed)
						{
							if (_token.Prefix == DAStringOption.Default && _token.Suffix == DAStringOption.Default) // contains  standard
							{
								parsable = new compareExpr { Left = colExpr, Operator = eCompareOperator.Equal, Right = constExpr };
							}
							else if (_token.Prefix == DAStringOption.ForceContains) // '=' remplace '*'
							{
								op = eCompareOperator.EndWith;
								parsable = new compareExpr { Left = colExpr, Operator = op, Right = constExpr };
							}
							else if (_token.Suffix == DAStringOption.ForceContains) // '?'
							{
								op = eCompareOperator.StartWith;
								parsable = new compareExpr { Left = colExpr, Operator = op, Right = constExpr };
							}
						}
						else
						{
							//D'hab
							if (_token.Prefix == DAStringOption.Default && _token.Suffix == DAStringOption.Default) // contains  standard
							{
								parsable = new compareExpr { Left = colExpr, Operator = eCompareOperator.ContainsFullText, Right = constExpr };
							}
							else if (_token.Prefix == DAStringOption.ForceContains) // '=' remplace '*'
							{
								parsable = new LogicExp
												{
													Left = new compareExpr { Left = colExpr, Operator = eCompareOperator.EndWith, Right = constExpr },
													Operator = eLogicOperator.Or,
													Right = new compareExpr { Left = colExpr, Operator = eCompareOperator.Contains, Right = new CstExpr { Value = string.Format(" %{0} ", constExpr.Value) } }
												};
							}
							else if (_token.Suffix == DAStringOption.ForceContains) // '?' remplace '*'
							{
								parsable = new compareExpr { Left = colExpr, Operator = eCompareOperator.StartWithFullText, Right = constExpr };
							}
						}
					}
				}
				// Each parsed column is ORed onto the previous result. Example: columns title and
				// comment give title-test OrElse comment-test.
				try
				{
					if (parsable != null)
					{
						if (retVal == null)
						{
							retVal = this.Parse(parsable);
						}
						else
						{
							retVal = Expression.OrElse(retVal, this.Parse(parsable));
						}
					}
					else
					{
						// A column for which no operator matched the prefix and suffix combination
						// makes the whole method return null, discarding columns already combined.
						return null;
					}
				}
				catch (FormatException)
				{
				}
				catch (InvalidParametersExpressionException)
				{
				} // 11207 - Need enum properly registered to be used in text research expression on filter research
				catch (OverflowException)
				{
				} // 12277 - parsing on large int in string form DADetectFormat as DATE !! 
				catch (ExpressionException)
				{ }
				// 12219 - trying to parse a number on a non int/enum column => forward to id sql search
				catch (ArgumentOutOfRangeException)
				{
				}
					// 12292 - KO date during quick text search (with set local fr-be)
				catch (ArgumentException)
				{
				}
				// 12369 - 2 [by default] cannot be used with date/TC parsing on quick text request
			}
			// Null when every column was skipped by an exception; the caller then drops this
			// token.
			return retVal;
		}

		/// <summary>
		/// Parses quick-search text into a token tree and combines the term conditions. A son
		/// sequence of term, AND operator, term gives first AndAlso second. An invalid syntax, an
		/// unexpected operator or a result with no usable term raises ArgumentException.
		/// </summary>
		protected Expression Parse(IFreeTextSearchExpression _expression)
		{
			if (_expression == null)
			{
				throw new ArgumentNullException("_expression");
			}
			if (_expression.ColumnsName == null || _expression.ColumnsName.Count == 0)
			{
				throw new ArgumentException("FreeTextSearchExpression.ColumnName may not be NULL or empty");
			}
			if (_expression.Value == null)
			{
				throw new ArgumentException("FreeTextSearchExpression.Value may not be NULL");
			}
			string tmpFTValue = _expression.Value.Trim();

			// The detector is built in QuickTextSearch mode; checking and sanitizing happen before
			// parsing, so parsing only sees sanitized text.
			IDADetectFormat detectFormat = DAFactory.Instance.CreateFilterIDADetectFormat("FilterMethods", DADetectFormatMode.QuickTextSearch);
			if (detectFormat.VerifQuickTextSearchSyntaxe(tmpFTValue))
			{
				string tmpFTValueSanitized = detectFormat.SanitizeQuickTextSearchSyntaxe(tmpFTValue);
				IDAToken result = detectFormat.Parse(tmpFTValueSanitized, DADetectFormatType.Def, DATokenOperator.ALL, true);
				if (result != null &&
					result.Sons != null)
				{
					// Construit une syntaxe valide pour l'utilisateur
					// utilise la syntaxe d'un IcValidator pour être compatible avec les CombinaisonValidator
					// au lieu de s'amuser à faire du ConvertFrom et du TypeMatch
					Expression full = null;
					DATokenOperator op = DATokenOperator.NONE;
					// Operator tokens only set the operator for the next term; terms yielding null
					// are skipped while the last operator stays in effect.
					foreach (IDAToken son in result.Sons)
					{
						if (son.Type == DADetectFormatType.Op)
						{
							op = (DATokenOperator)son.Value;
							continue;
						}
						Expression beingParse = this.BuildFreeTextSearchColumnExpression(_expression.ColumnsName, son, _expression.Value);
						if (beingParse != null)
						{
							if (full == null)
							{
								full = beingParse;
							}
							else
							{
								// A second term with no operator token before it leaves op at NONE
								// and lands in the default branch.
								switch (op)
								{
									case DATokenOperator.AND:
										full = Expression.AndAlso(full, beingParse);
										break;
									case DATokenOperator.OR:
										full = Expression.OrElse(full, beingParse);
										break;
									default:
										throw new ArgumentException(
											string.Format("{0} is not a valid free text search expression (unexpected operator:{1})", tmpFTValue ?? "NULL", op));
								}
							}
						}

					}
					if (full != null)
					{
						return full;
					}
				}
			}
			throw new ArgumentException(string.Format("{0} is not a valid free text search expression on column: {1}", tmpFTValue ?? "NULL", String.Join(",", _expression.ColumnsName)));
		}

		/// <summary>
		/// Both sides are mandatory and parsed left then right; the And and Or operators map to
		/// short-circuit AndAlso and OrElse.
		/// </summary>
		protected Expression Parse(ILogicExpression _expression)
		{
			if (_expression == null)
			{
				throw new ArgumentNullException("_expression");
			}
			if (_expression.Left == null)
			{
				throw new ArgumentException("Left part of a logical expression can not be null");
			}
			if (_expression.Right == null)
			{
				throw new ArgumentException("Right part of a logical expression can not be null");
			}
			Expression left = Parse(_expression.Left);
			Expression right = Parse(_expression.Right);
			switch (_expression.Operator)
			{
				case eLogicOperator.And:
					return Expression.AndAlso(left, right);
				case eLogicOperator.Or:
					return Expression.OrElse(left, right);
				default:
					throw new ExpressionException(string.Format("Unable to parse expression with operator {0}", _expression.Operator));
			}

		}

		/// <summary>
		/// A column on the left goes through column-specific handling. Otherwise the right side
		/// must be a constant, and the left is parsed first so that ExpectedType is set before the
		/// constant is converted.
		/// </summary>
		protected Expression Parse(ICompareExpression _expression)
		{
			if (_expression == null)
			{
				throw new ArgumentNullException("ICompareExpression");
			}

			IColumnExpression colExpr = _expression.Left as IColumnExpression;
			if (colExpr != null)
			{
				return this.ParseColumnCompare(colExpr, _expression.Operator, _expression.Right);
			}

			IConstantExpression constExpr = _expression.Right as IConstantExpression;
			if (constExpr == null)
			{
				throw new ExpressionException(string.Format("Right expression of a compare expression must be IConstantExpression. Not {0}", _expression.Right.GetType()));
			}
			Expression left = Parse(_expression.Left);
			Expression right = Parse(_expression.Right);
			return CompareLinqExpression(_expression.Operator, left, right);
		}

		/// <summary>
		/// Contains, StartWith and EndWith need ExpectedType to be string and lowercase both sides
		/// for a case-insensitive test. The full-text and In operators have no LINQ form here and
		/// raise ExpressionException.
		/// </summary>
		private Expression CompareLinqExpression(eCompareOperator _operator, Expression left, Expression right)
		{
			switch (_operator)
			{
				case eCompareOperator.Contains:
					if (ExpectedType != typeof(string))
					{
						throw new ExpressionException(String.Format("Unable to use operator {2} between {0} and {1}", left, right, _operator));
					}
					MethodCallExpression toLowerLeft = Expression.Call(left, MI_TOLOWER);
					MethodCallExpression toLowerRight = Expression.Call(right, MI_TOLOWER);
					return Expression.Call(toLowerLeft, MI_CONTAINS_STRING, toLowerRight);
				case eCompareOperator.EndWith:
					if (ExpectedType != typeof(string))
					{
						throw new ExpressionException(String.Format("Unable to use operator {2} between {0} and {1}", left, right, _operator));
					}
					toLowerLeft = Expression.Call(left, MI_TOLOWER);
					toLowerRight = Expression.Call(right, MI_TOLOWER);
					return Expression.Call(toLowerLeft, MI_ENDWITH, toLowerRight);
				// Relational operators use Expression's factory methods, which throw if the two
				// sides' types do not match.
				case eCompareOperator.Equal:
					return Expression.Equal(left, right);
				case eCompareOperator.GreaterThan:
					return Expression.GreaterThan(left, right);
				case eCompareOperator.GreaterThanOrEqual:
					return Expression.GreaterThanOrEqual(left, right);
				case eCompareOperator.LessThan:
					return Expression.LessThan(left, right);
				case eCompareOperator.LessThanOrEqual:
					return Expression.LessThanOrEqual(left, right);
				case eCompareOperator.NotEqual:
					return Expression.NotEqual(left, right);
				case eCompareOperator.StartWith:
					if (ExpectedType != typeof(string))
					{
						throw new ExpressionException(String.Format("Unable to use operator {2} between {0} and {1}", left, right, _operator));
					}
					toLowerLeft = Expression.Call(left, MI_TOLOWER);
					toLowerRight = Expression.Call(right, MI_TOLOWER);
					return Expression.Call(toLowerLeft, MI_STARTWITH, toLowerRight);
			}
			throw new ExpressionException(string.Format("Unable to compare:{0} {1} {2}", left, _operator, right));
		}

		/// <summary>
		/// Routes a column comparison in a fixed order: UF columns and the full-text or In
		/// operators become raw SQL, then timecode, timecode-date, duration, complex and enum
		/// columns get their own handling, and anything else becomes a plain LINQ comparison.
		/// </summary>
		private Expression ParseColumnCompare(IColumnExpression _columnExpression, eCompareOperator _operator, IExpression _rightExpression)
		{
			try
			{
				if (_columnExpression == null)
				{
					throw new ArgumentNullException("Left expression of a ICompareExpression cannot be null");
				}
				if (_rightExpression == null)
				{
					throw new ArgumentNullException("Right expression of a ICompareExpression cannot be null");
				}
				if (ColumnToProperty.IsUFColumn(_columnExpression.Name))
				{
					return PrepareSQLInjection(this.ParseToSQL(_columnExpression, _operator, _rightExpression));
				}
				if (_operator == eCompareOperator.ContainsFullText || _operator == eCompareOperator.StartWithFullText || _operator == eCompareOperator.In)
				{
					return PrepareSQLInjection(this.ParseToSQL(_columnExpression, _operator, _rightExpression));
				}

				// The subtype checks come before the plain case because each subtype needs its own
				// conversion of the right value.
				ColumnProperty prop = ColumnToProperty.GetByName(_columnExpression.Name);
				if (prop is TCColumnProperty)
				{
					return this.ParseTC(_columnExpression, _operator, _rightExpression);
				}
				if (prop is TCDateColumnProperty)
				{
					return this.ParseTCDate(_columnExpression, _operator, _rightExpression);
				}
				if (prop is TCDurationColumnProperty)
				{
					return this.ParseTCDuration(_columnExpression, _operator, _rightExpression);
				}
				if (prop is ComplexColumnProperty)
				{
					return PrepareSQLInjection(((ComplexColumnProperty)prop).ParseToSQL(_operator, _rightExpression));
				}
				if (prop is EnumColumnProperty)
				{
					return this.ParseEnum(_columnExpression, _operator, _rightExpression, ((EnumColumnProperty)prop).EnumType);
				}
				Expression toSQl = Parse(_columnExpression);
				Expression sqlValue = Parse(_rightExpression);
				return CompareLinqExpression(_operator, toSQl, sqlValue);
			}
			catch (InvalidParametersExpressionException e)
			{
				// Rethrown with the column name added, so an invalid value reports which column it
				// was meant for.
				throw new InvalidParametersExpressionException("Invalid value for column {0} ({1})", _columnExpression.Name, e.Message);
			}

		}

		/// <summary>
		/// A null value compares against 0 of ExpectedType, which requires the column type to
		/// accept an int constant. An integer string is used as given, and a timecode string is
		/// converted with ToIRQ; anything else raises FormatException.
		/// </summary>
		private Expression ParseTCDuration(IColumnExpression _columnExpression, eCompareOperator _operator, IExpression _rightExpression)
		{
			if (_columnExpression == null)
			{
				throw new ArgumentNullException("_columnExpression");
			}
			IConstantExpression constExpr = _rightExpression as IConstantExpression;
			if (constExpr == null)
			{
				throw new ArgumentException(string.Format("_rightExpression should be IConstantExpression not {0}", _rightExpression.GetType()));
			}
			Expression columnExpr = Parse(_columnExpression);
			if (constExpr.Value == null)
			{
				return CompareLinqExpression(_operator, columnExpr, Expression.Constant(0, ExpectedType));
			}
			int tmpInt;
			if (Int32.TryParse(constExpr.Value.ToString(), out tmpInt))
			{
				return CompareLinqExpression(_operator, columnExpr, Expression.Constant(tmpInt, ExpectedType));
			}
			if (DAStatic.Instance.FilterColumnsList.RegexTimeCode.IsMatch(constExpr.Value.ToString()))
			{
				TimeCode tmpTC = new TimeCode();
				tmpTC.FromString(constExpr.Value.ToString());
				ConstantExpression tmpCE = Expression.Constant((int?)tmpTC.ToIRQ(), ExpectedType);
				return CompareLinqExpression(_operator, columnExpr, tmpCE);
			}
			throw new FormatException(string.Format("The timecode format of {0} is not correct.", constExpr.Value));
		}

		/// <summary>
		/// Stores the fragment under a new Guid and returns EntityMarkup.Contains(guid). The query
		/// translation turns this call into the LIKE text matched by SQLREPLACEMENTPATTERN. Parsing
		/// EntityMarkup also overwrites ExpectedType with the markup's type.
		/// </summary>
		protected Expression PrepareSQLInjection(string _fct)
		{
			Guid uniqueId = Guid.NewGuid();
			SqlReplacement.Add(uniqueId, _fct);
			Expression tmpParam = this.Parse(this.EntityMarkup);
			return Expression.Call(tmpParam, MI_CONTAINS_STRING, Expression.Constant(uniqueId.ToString()));
		}

		/// <summary>
		/// A string value is parsed case-insensitively into the enum and compared as its integer.
		/// Example: the member name "ready", in any case, becomes its numeric value. Non-string
		/// values go to Parse unchanged, and an unknown name raises
		/// InvalidParametersExpressionException.
		/// </summary>
		private Expression ParseEnum(IColumnExpression _columnExpression, eCompareOperator _operator, IExpression _rightExpression, Type _enumType)
		{
			if (_columnExpression == null)
			{
				throw new ArgumentNullException("_columnExpression");
			}
			IConstantExpression constExpr = _rightExpression as IConstantExpression;
			if (constExpr == null)
			{
				throw new ArgumentException(string.Format("_rightExpression should be IConstantExpression not {0}", _rightExpression.GetType()));
			}
			CstExpr sqlExpr = null;
			if (constExpr.Value is string)
			{
				try
				{
					object enumValue = Enum.Parse(_enumType, constExpr.Value.ToString(), true);
					int numerValue = Convert.ToInt32(enumValue);
					sqlExpr = new CstExpr();
					sqlExpr.Value = numerValue;
				}
				catch (Exception e)
				{
					throw new InvalidParametersExpressionException(string.Format("{0} is not a valid value", constExpr.Value), e);
				}
			}
			Expression theColumn = Parse(_columnExpression);
			Expression theValue = Parse(sqlExpr ?? _rightExpression);
			return CompareLinqExpression(_operator, theColumn, theValue);
		}

		/// <summary>
		/// Builds the raw SQL for In, for full-text operators on indexed columns and for complex
		/// columns; any other column kind raises an exception.
		/// </summary>
		private string ParseToSQL(IColumnExpression _columnExpression, eCompareOperator _operator, IExpression _expression)
		{
			if (_columnExpression == null)
			{
				throw new ArgumentNullException("_columnExpression");
			}
			if (_operator == eCompareOperator.In)
			{
				return this.ParseINToSQL(_columnExpression, _operator, _expression);
			}
			IConstantExpression rightExpr = _expression as IConstantExpression;
			if (rightExpr == null)
			{
				throw new ArgumentException(String.Format("{0} should be a IConstantExpression", _expression));
			}
			ColumnProperty prop = ColumnToProperty.GetByName(_columnExpression.Name);
			if (prop == null)
			{
				throw new ExpressionException("Unable to find column for name {0}", _columnExpression.Name);
			}
			// Full-text operators need an indexed column. List properties search several columns:
			// a complex list ORs one CONTAINSTABLE per member, and a UF list passes all members to
			// a single CONTAINSTABLE.
			if (_operator == eCompareOperator.ContainsFullText || _operator == eCompareOperator.StartWithFullText)
			{
				string colName = _columnExpression.Name;
				if (prop.IsFullTextIndexed)
				{
					if (prop is ComplexColumnPropertyList)
					{
						var asCColList = (ComplexColumnPropertyList)prop;
						return String.Format("({0})", String.Join(" OR ", asCColList.List.Select(x => ParseSQLContainsFullTextOnColumnProperty(rightExpr, x, colName, _operator == eCompareOperator.StartWithFullText))));
					}
					if (prop is UFColumnPropertyList)
					{
						var asUFColList = (UFColumnPropertyList)prop;
						return ParseSQLContainsFullTextOnColumnProperty(rightExpr, asUFColList.List.Select(x => (ColumnProperty)x).ToList(), colName, _operator == eCompareOperator.StartWithFullText);
					}
					return ParseSQLContainsFullTextOnColumnProperty(rightExpr, prop, colName, _operator == eCompareOperator.StartWithFullText);
				}
				throw new InvalidParametersExpressionException("Unable to apply operator {0} on column:{1}", _operator, _columnExpression.Name);
			}

			ComplexColumnProperty cCP = prop as ComplexColumnProperty;
			if (cCP == null)
			{
				throw new ExpressionException("Unable parse {0} to sql", cCP);
			}
			return cCP.ParseToSQL(_operator, _expression);

		}

		/// <summary>
		/// Wraps a single property into a one-item list.
		/// </summary>
		private string ParseSQLContainsFullTextOnColumnProperty(IConstantExpression rightExpr,
			ColumnProperty colProp, string colName, bool _startWith)
		{
			return ParseSQLContainsFullTextOnColumnProperty(rightExpr, new List<ColumnProperty> { colProp }, colName, _startWith);
		}

		/// <summary>
		/// Builds EXISTS over CONTAINSTABLE on the first property's table. Every property's name
		/// must be table.column, and the column parts form the searched column list. Example:
		/// assetItem.title with value "ab" gives the search term "ab*", because values under three
		/// characters always get the trailing wildcard.
		/// </summary>
		private string ParseSQLContainsFullTextOnColumnProperty(IConstantExpression rightExpr,
			List<ColumnProperty> listColProp, string colName, bool _startWith)
		{
			// The table and join column come from the first property only; the other properties
			// contribute just their column parts.
			var colPropRef = listColProp[0];
			string[] splitted = colPropRef.Name.Split('.');
			if (splitted.Length != 2)
			{
				throw new ExpressionException(string.Format("Unable to extract table and column information from {0}", colName));
			}
			string tableName = splitted[0];
			string columnName = splitted[1];
			// The bare [table].id default is aliased later; a complex property supplies its own
			// join column instead.
			string joinCol = string.Format("[{0}].id", splitted[0]);
			ComplexColumnProperty asComplex = colPropRef as ComplexColumnProperty;
			if (asComplex != null)
			{
				if (asComplex.FullTextJoinProp == null)
				{
					throw new ExpressionException("Unable to parse {0} to contains full text", columnName);
				}
				joinCol = asComplex.FullTextJoinProp;
			}

			string wildCard = _startWith ? "*" : string.Empty;
			List<string> formattedUdasList = new List<string>();
			foreach (var colProp in listColProp)
			{
				formattedUdasList.Add(colProp.Name.Split('.')[1]);
			}

			string val = rightExpr.Value.ToString();
			if (wildCard == string.Empty && (val.Length < 3))
			{
				wildCard = "*";
			}

			string innerJoinOrWhere = string.Empty;

			//Vérification des patterns non supportés : tokens '?', ':', '\'comme premier charactère.
			if (SQLHelper.NeedFullTextEscape(val))
			{
				innerJoinOrWhere = string.Format("[>CT<] INNER JOIN [>{0}<] " +
							"ON [>CT<].[>KEY<] = [>{0}<].{1}", tableName, asComplex == null ? "id" : asComplex.PK);
				innerJoinOrWhere += string.Format(" WHERE [>key<] IN ({0}) ", joinCol);
				if (formattedUdasList.Count > 0)
				{
					innerJoinOrWhere = string.Format("{0} AND (", innerJoinOrWhere);

					innerJoinOrWhere = string.Format("{0} {1}",
														innerJoinOrWhere,
														string.Join(" OR ", formattedUdasList
															.Select(c =>
																string.Format(" {0} Like N'%{1}%' {2}", c, SQLHelper.EncodeLike(val),
																SQLHelper.ESCAPE_STATEMENT))));
					innerJoinOrWhere = string.Format("{0})", innerJoinOrWhere);
				}
			}
			else
			{
				// Otherwise the only condition is that the full-text key is among the current
				// row's join values.
				innerJoinOrWhere += string.Format(" WHERE [>key<] IN ({0}) ", joinCol);
			}

			// With UseThesaurus the term is ORed with a FORMSOF THESAURUS form of the sanitized
			// value.
			return string.Format(" EXISTS (select * from CONTAINSTABLE ([>{0}<],({1}), {2}) {3}) ",
								tableName,
								String.Join(",", formattedUdasList.Select(x => string.Format("[>{0}<]", x))),
								UseThesaurus
									? string.Format("N' \"{0}{1}\" OR FORMSOF (THESAURUS, \"{2}\")'", SQLHelper.EncodeFullText(val),
										wildCard, SQLHelper.SanitizeForThesaurus(val))
									: string.Format("N'\"{0}{1}\"'", SQLHelper.EncodeFullText(val), wildCard),
								innerJoinOrWhere);
		}

		/// <summary>
		/// Builds column IN (...) for plain or enum columns from a non-empty constant collection.
		/// The first value's type decides the encoding for the whole list. Other column kinds raise
		/// ExpressionException.
		/// </summary>
		private string ParseINToSQL(IColumnExpression _columnExpression, eCompareOperator _operator, IExpression _expression)
		{
			if (_columnExpression == null)
			{
				throw new ArgumentNullException("_columnExpression");
			}
			IConstantCollectionExpression rightExpr = _expression as IConstantCollectionExpression;
			// Verif of compare correctness by ExpressionBuilder
			if (rightExpr == null)
			{
				throw new ArgumentException(String.Format("Right part of a compare expression with In Operator should be of type ConstantCollectionExpression. Not {0}",
					_expression == null ? "NULL" : _expression.GetType().ToString()));
			}
			if (rightExpr.Values == null)
			{
				throw new ArgumentException("ConstantCollectionExpression.Values should not be NULL");
			}
			if (rightExpr.Values.Count() == 0)
			{
				throw new ArgumentException("ConstantCollectionExpression.Values should not be empty");
			}
			ColumnProperty prop = ColumnToProperty.GetByName(_columnExpression.Name);
			if (prop.GetType() == typeof(ColumnProperty) || prop.GetType() == typeof(EnumColumnProperty))
			{
				Object firstValue = rightExpr.Values[0];
				// Enum values are written as their integers.
				if (firstValue.GetType().IsEnum)
				{
					return String.Format("{0} IN ({1})", BuildValidTableFieldFromColumnPropertyName(prop.Name),
						String.Join<Int32>(",", rightExpr.Values.Select(x => Convert.ToInt32(x))));
				}
				// Names on an enum column go through Enum.Parse without ignoreCase, so here they
				// must match the member names exactly, unlike ParseEnum.
				if (firstValue is string && prop.GetType() == typeof(EnumColumnProperty))
				{
					// Prepare a special SQL request to match enum names which are convert to enum in the entities 
					Type eType = ((EnumColumnProperty)prop).EnumType;
					return String.Format("{0} IN ({1})", BuildValidTableFieldFromColumnPropertyName(prop.Name),
						String.Join<Int32>(",", rightExpr.Values.Select(x => Convert.ToInt32(Enum.Parse(eType, x.ToString())))));
				}
				// Strings are written as N'...' with quotes doubled, and other values as their
				// ToString. Example: a and b'c give N'a',N'b''c'.
				return String.Format("{0} IN ({1})", BuildValidTableFieldFromColumnPropertyName(prop.Name),
					String.Join<Object>(",", rightExpr.Values.Select(x => x is string ? (object)string.Format("N'{0}'", ((string)x).Replace("'", "''")) : x)));
			}
			throw new ExpressionException("Unable to use IN operator with column:{0}", _columnExpression.Name);
		}

		/// <summary>
		/// Brackets only the first segment so the alias rewrite can find it. Example:
		/// assetItem.title gives [assetItem].title and a.b.c gives [a].b.c; a name without a dot
		/// comes back unchanged.
		/// </summary>
		private String BuildValidTableFieldFromColumnPropertyName(string _columnPropertyName)
		{
			if (_columnPropertyName == null)
			{
				throw new ArgumentNullException("_columnPropertyName");
			}
			string[] splittedCol = _columnPropertyName.Split('.');
			// Use value not clause
			if (splittedCol.Count() > 1)
			{
				StringBuilder tmpSB = new StringBuilder();
				for (int i = 0; i < splittedCol.Count(); i++)
				{
					if (i != 0)
					{
						tmpSB.Append(".");
					}
					if (i == 0)
					{
						tmpSB.Append("[");
					}
					tmpSB.Append(splittedCol[i]);
					if (i == 0)
					{
						tmpSB.Append("]");
					}
				}
				return tmpSB.ToString();
			}
			return _columnPropertyName;
		}

		/// <summary>
		/// Requires a column on the left and forwards to the three-argument ParseToSQL.
		/// </summary>
		private string ParseToSQL(ICompareExpression _expression)
		{
			if (_expression == null)
			{
				throw new ArgumentNullException("_expression");
			}

			IColumnExpression colExpr = _expression.Left as IColumnExpression;
			if (colExpr == null)
			{
				throw new ArgumentException(String.Format("{0} should be a IColumnExpression", _expression.Left));
			}
			return this.ParseToSQL(colExpr, _expression.Operator, _expression.Right);
		}

		/// <summary>
		/// A null value compares the column with a null constant. Arguments are evaluated left to
		/// right, so the column is parsed first and sets ExpectedType. A DateTime, or a string that
		/// DateTime.TryParse accepts under the current culture, goes to the date overload; anything
		/// else raises FormatException.
		/// </summary>
		private Expression ParseTCDate(IColumnExpression _columnExpression, eCompareOperator _operator, IExpression _rightExpression)
		{
			if (_columnExpression == null)
			{
				throw new ArgumentNullException("_columnExpression");
			}
			if (_rightExpression == null)
			{
				throw new ArgumentNullException("_rightExpression");
			}
			IConstantExpression constExpr = _rightExpression as IConstantExpression;
			if (constExpr == null)
			{
				throw new ExpressionException("Unable to Parse TC with right expression:{0}", _rightExpression);
			}
			if (constExpr.Value == null)
			{
				return CompareLinqExpression(_operator, this.Parse(_columnExpression), this.Parse(new CstExpr { Value = null }));
			}
			if (constExpr.Value is DateTime)
			{
				return this.ParseTCDate(_columnExpression, _operator, (DateTime)constExpr.Value);
			}
			DateTime dt;
			if (DateTime.TryParse(constExpr.Value.ToString(), out dt))
			{
				return this.ParseTCDate(_columnExpression, _operator, dt);
			}
			throw new FormatException(string.Format("Unable to convert {0} to a valid date value", constExpr.Value));
		}

		/// <summary>
		/// Compares the day part of a timecode column with a date. Equal on day D becomes &gt;= D
		/// AND &lt; D+1, and NotEqual negates that. The other operators compare the column with its
		/// lowest four bits cleared against ToDB of the date cleared the same way.
		/// </summary>
		private Expression ParseTCDate(IColumnExpression _columnExpression, eCompareOperator _operator, DateTime _dt)
		{
			if (_columnExpression == null)
			{
				throw new ArgumentNullException("_columnExpression");
			}
			if (!VALID_TC_OP.Contains(_operator))
			{
				throw new ArgumentException(string.Format("Operator {0} is not valid", _operator));
			}
			if (_operator == eCompareOperator.Equal)
			{
				Expression start = this.ParseTCDate(_columnExpression, eCompareOperator.GreaterThanOrEqual, _dt);
				Expression stop = this.ParseTCDate(_columnExpression, eCompareOperator.LessThan, _dt.AddDays(1));
				return Expression.AndAlso(start, stop);
			}
			Expression around = Parse(_columnExpression);
			// The constant is typed like the column because Expression.And requires both operands
			// to have the same type.
			ConstantExpression min = Expression.Constant(-16L, around.Type);
			around = Expression.And(around, min);
			//TCValue &= min
			TimeCode tc = new TimeCode();
			tc.SetDate((uint)_dt.Year, (uint)_dt.Month, (uint)_dt.Day);
			long? lineque = (((long)tc.ToDB()) & (-16));
			ConstantExpression day = Expression.Constant(lineque, around.Type);
			switch (_operator)
			{
				case eCompareOperator.GreaterThan:
					return Expression.GreaterThan(around, day);
				case eCompareOperator.GreaterThanOrEqual:
					return Expression.GreaterThanOrEqual(around, day);
				case eCompareOperator.LessThan:
					return Expression.LessThan(around, day);
				case eCompareOperator.LessThanOrEqual:
					// LessThanOrEqual compares against the value of the following day, not the
					// given day.
					DateTime du = _dt.AddDays(1);
					tc = new TimeCode();
					tc.SetDate((uint)du.Year, (uint)du.Month, (uint)du.Day);
					lineque = (((long)tc.ToDB()) & (-16));
					day = Expression.Constant(lineque, around.Type);
					return Expression.LessThanOrEqual(around, day);
				case eCompareOperator.NotEqual:
					Expression result = this.ParseTCDate(_columnExpression, eCompareOperator.Equal, _dt);
					return Expression.Not(result);
			}
			throw new ExpressionException("Unable to ParseTCDate for {0} {1} {2}", _columnExpression, _operator, _dt);
		}

		/// <summary>
		/// Compares a timecode column with a timecode; a null timecode compares with a null
		/// constant and skips the operator check. Equal becomes a half-open range [tc, tc + one
		/// step).
		/// </summary>
		private Expression ParseTC(IColumnExpression _columnExpression, eCompareOperator _operator, TimeCode _tc)
		{
			if (_columnExpression == null)
			{
				throw new ArgumentNullException("_columnExpression");
			}
			Expression asLinqColumn = Parse(_columnExpression);
			Expression tcCS;
			if (_tc != null)
			{
				if (!VALID_TC_OP.Contains(_operator))
				{
					throw new ArgumentException(string.Format("Operator {0} is not valid", _operator));
				}
				if (_operator == eCompareOperator.Equal)
				{
					Expression start = this.ParseTC(_columnExpression, eCompareOperator.GreaterThanOrEqual, _tc);
					Expression stop;
					// Without a date, the upper bound is a new TimeCode one IRQ unit later. With a
					// date, AddSecond changes the caller's timecode itself; start was built before
					// that, so it keeps the original value.
					if (_tc.IsDateNull())
					{
						TimeCode _tcTMP = new TimeCode();
						_tcTMP.SetIRQ(_tc.ToIRQ() + 1);
						stop = this.ParseTC(_columnExpression, eCompareOperator.LessThan, _tcTMP);
					}
					else
					{
						_tc.AddSecond(1);
						stop = this.ParseTC(_columnExpression, eCompareOperator.LessThan, _tc);
					}
					return Expression.AndAlso(start, stop);
				}
				long? tcValue = (long?)_tc.ToDB();
				// A timecode without a date uses ToIRQUnit instead of ToDB, and the column is
				// first divided by 16 and then reduced modulo the fixed constant before the
				// comparison.
				if (_tc.IsDateNull())
				{
					tcValue = (long?)_tc.ToIRQUnit();
					ConstantExpression frame = Expression.Constant(16L, asLinqColumn.Type);
					asLinqColumn = Expression.Divide(asLinqColumn, frame);
					ConstantExpression day = Expression.Constant(51788160000, asLinqColumn.Type);
					asLinqColumn = Expression.Modulo(asLinqColumn, day);
				}
				tcCS = Expression.Constant(tcValue, asLinqColumn.Type);
			}
			else
			{
				tcCS = Parse(new CstExpr { Value = null });
			}

			switch (_operator)
			{
				case eCompareOperator.GreaterThan:
					return Expression.GreaterThan(asLinqColumn, tcCS);
				case eCompareOperator.GreaterThanOrEqual:
					return Expression.GreaterThanOrEqual(asLinqColumn, tcCS);
				case eCompareOperator.LessThan:
					return Expression.LessThan(asLinqColumn, tcCS);
				case eCompareOperator.LessThanOrEqual:
					return Expression.LessThanOrEqual(asLinqColumn, tcCS);
				case eCompareOperator.NotEqual:
					return Expression.NotEqual(asLinqColumn, tcCS);
				case eCompareOperator.Equal:
					return Expression.Equal(asLinqColumn, tcCS);
			}
			throw new ExpressionException("Unable to ParseTC for {0} {1} {2}", _columnExpression, _operator, _tc);
		}

		/// <summary>
		/// A null value goes on as a null timecode. A string that matches the shared timecode regex
		/// is parsed with FromString; anything else raises FormatException.
		/// </summary>
		private Expression ParseTC(IColumnExpression _columnExpression, eCompareOperator _operator, IExpression _rightExpression)
		{
			if (_columnExpression == null)
			{
				throw new ArgumentNullException("_columnExpression");
			}
			if (_rightExpression == null)
			{
				throw new ArgumentNullException("_rightExpression");
			}
			IConstantExpression constExpr = _rightExpression as IConstantExpression;
			if (constExpr == null)
			{
				throw new ExpressionException("Unable to Parse TC with right expression:{0}", _rightExpression);
			}
			if (constExpr.Value == null)
			{
				TimeCode tc = null;
				return this.ParseTC(_columnExpression, _operator, tc);
			}
			if (DAStatic.Instance.FilterColumnsList.RegexTimeCode.IsMatch(constExpr.Value.ToString()))
			{
				TimeCode tc = new TimeCode();
				tc.FromString(constExpr.Value.ToString());
				return this.ParseTC(_columnExpression, _operator, tc);
			}
			throw new FormatException(string.Format("The timecode format of {0} is not correct.", constExpr.Value));
		}

		/// <summary>
		/// Resolves the column name to its mapped property descriptor and parses that as a property
		/// path; this is the step that sets ExpectedType for a column.
		/// </summary>
		protected Expression Parse(IColumnExpression _expression)
		{
			if (_expression == null)
			{
				throw new ArgumentNullException("_expression");
			}
			if (_expression.Name == null)
			{
				throw new ArgumentNullException("_expression.Name");
			}
			return Parse((IPropertyExpression)ColumnToProperty.GetByName(_expression.Name));
		}

		/// <summary>
		/// Parses the parent, usually a parameter, then walks each dot-separated name with
		/// PropertyOrField. Example: parent p and name Asset.Title give p.Asset.Title, and
		/// ExpectedType becomes Title's type.
		/// </summary>
		protected Expression Parse(IPropertyExpression _expression)
		{
			if (_expression == null)
			{
				throw new ArgumentNullException("_expression");
			}
			if (_expression.Parent == null)
			{
				throw new ArgumentNullException("_expression.Parent");
			}
			if (_expression.Name == null)
			{
				throw new ArgumentNullException("_expression.Name");
			}
			var parsedParent = Parse(_expression.Parent);
			foreach (string propName in _expression.Name.Split('.'))
			{
				parsedParent = Expression.PropertyOrField(parsedParent, propName);
			}
			ExpectedType = parsedParent.Type;
			return parsedParent;
		}

		/// <summary>
		/// Reuses a parameter already created rather than making a new one. With a name, it reuses
		/// the first parameter of the same type and name; without a name, it reuses the first of
		/// the same type. Otherwise it creates and records a new one. LastUsed always ends as the
		/// returned parameter.
		/// </summary>
		protected Expression Parse(IParameterExpression _expression)
		{
			if (_expression == null)
			{
				throw new ArgumentNullException("_expression");
			}
			if (_expression.Type == null)
			{
				throw new ArgumentNullException("_expression.Type");
			}
			ParameterExpression last = Parameters.FirstOrDefault(
				x => x.Type == _expression.Type
				&& (_expression.Name == null || _expression.Name == x.Name));
			LastUsed = last;
			if (_expression.Name != null)
			{
				if (last == null || last.Name != _expression.Name)
				{
					LastUsed = Expression.Parameter(_expression.Type, _expression.Name);
					Parameters.Add(LastUsed);
				}
			}
			else
			{
				if (last == null)
				{
					LastUsed = Expression.Parameter(_expression.Type);
					Parameters.Add(LastUsed);
				}
			}
			return LastUsed;
		}

		/// <summary>
		/// Converts a constant to ExpectedType. A null value becomes null for reference types,
		/// GetDefaultSQLDateTimeValue for DateTime and the default instance for other value types;
		/// it is refused when no type is expected. A value already of that type, or any value when
		/// no type is expected, is kept as is.
		/// </summary>
		protected Expression Parse(IConstantExpression _expression)
		{
			if (_expression == null)
			{
				throw new ArgumentNullException("IConstantExpression");
			}
			if (_expression.Value == null)
			{
				if (ExpectedType == null)
				{
					throw new InvalidParametersExpressionException("Invalid value:NULL");
				}
				if (ExpectedType.IsValueType)
				{
					if (ExpectedType == typeof(DateTime)) // 13048 - SQL not managing C# DateTime
					{
						return Expression.Constant(GetDefaultSQLDateTimeValue());
					}
					else
					{
						return Expression.Constant(Activator.CreateInstance(ExpectedType));
					}
				}
				else
				{
					return Expression.Constant(null);
				}
			}
			if (ExpectedType == null ||
				_expression.Value.GetType() == ExpectedType)
			{
				return Expression.Constant(_expression.Value);
			}
			try
			{
				System.ComponentModel.TypeConverter tmpConverter = TypeDescriptor.GetConverter(ExpectedType);
				if (tmpConverter == null)
				{
					throw new ExpressionException("Unable Token convert {0} to type:{1}", _expression.Value, ExpectedType);
				}
				object toConvert = _expression.Value;
				// Enum values are turned into their integer before conversion, so an enum constant
				// can match an int column. Example: value "42" with ExpectedType int converts from
				// its string to the int 42.
				if (_expression.Value.GetType().IsEnum)
				{
					toConvert = Convert.ToInt32(_expression.Value);
				}
				// 13064 - The value -30 is passed if for using the DA code directly !! 
				if ((ExpectedType == typeof(DateTime)) && string.IsNullOrWhiteSpace(toConvert.ToString()))
				{
					toConvert = GetDefaultSQLDateTimeValue();
				}
				return Expression.Constant(tmpConverter.ConvertFromString(toConvert.ToString()), ExpectedType);
			}
			catch (FormatException) { throw; }// 12277 - parsing on large int in string form DADetectFormat as DATE !! 
			catch (OverflowException) { throw; }// 12277 - parsing on large int in string form DADetectFormat as DATE !! 
			catch (ArgumentOutOfRangeException) { throw; }// 12292 - KO date during quick text search (with set local fr-be)
			// 12369 - 2 [by default] cannot be used with date/TC parsing on quick text request
			catch (Exception e)
			{
				// TypeConverter failures can arrive wrapped in another exception; format, overflow
				// and range errors are unwrapped so callers such as
				// BuildFreeTextSearchColumnExpression can catch them by type. Everything else
				// becomes an ArgumentException holding the original error.
				if (e.InnerException is FormatException)
				{
					throw e.InnerException;
				}
				if (e.InnerException is OverflowException)
				{
					throw e.InnerException;
				}
				if (e.InnerException is ArgumentOutOfRangeException)
				{
					throw e.InnerException;
				}
				throw new ArgumentException(string.Format("Unable to create constant expression of type {1} with value:[{0}]", _expression.Value, ExpectedType), e);
			}
		}

		/// <summary>
		/// Value used for null or blank DateTime constants.
		/// </summary>
		protected DateTime GetDefaultSQLDateTimeValue()
		{
			return new DateTime(1900, 1, 1, 0, 0, 0);
		}

		/// <summary>
		/// Operators accepted by the timecode and timecode-date comparisons; each is also handled
		/// by their switch statements.
		/// </summary>
		protected static List<eCompareOperator> VALID_TC_OP
			= new List<eCompareOperator> { eCompareOperator.Equal, eCompareOperator.GreaterThan,
				eCompareOperator.GreaterThanOrEqual, eCompareOperator.LessThan, eCompareOperator.LessThanOrEqual,
				eCompareOperator.NotEqual };
	}
}
