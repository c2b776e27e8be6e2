using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TORBETOR.IPDirector.DataAccess.DAExpression;
using System.Linq.Expressions;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Expression = System.Linq.Expressions.Expression;

namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    /// <summary>
    /// Column property generate by composition of simple properties (like field1 or field2)
    /// </summary>
    internal class ComplexColumnProperty : ColumnProperty
    {
        /// <summary>
        /// Field to select
        /// </summary>
        protected string Field { get; set; }
        /// <summary>
        /// Table name
        /// </summary>
        protected string Table { get; set; }
        /// <summary>
        /// Full sql string to perform Join
        /// </summary>
        public string JoinCondition { get; protected set; }
        /// <summary>
        /// Statement to select the complete list for order by
        /// </summary>
        protected string OrderBy { get; set; }
        /// <summary>
        /// Name of the column containing the join value to perform on the row of the left side table (generally edit, sd or file)
        /// </summary>
        public string PK { get; protected set; }
        /// <summary>
        /// Expected datatype
        /// </summary>
        protected DAColumnType ExpectedType { get; set; }
       
        /// <summary>
        /// Constructor (sql directly or non consistant with the others fields)
        /// For example: userfields. => many Userfieldxxx_key tables and the right table Userfieldxxx_key containing the value
        /// </summary>
        /// <param name="_table">Right table contening the value</param>
        /// <param name="_field">Field to select</param>
        /// <param name="_joinCondition">sql full join</param>
        /// <param name="_orderBy">sql full orderby</param>
        /// <param name="_pk">Field on the top table to perform the join</param>
        /// <param name="_type">Type of the value</param>
        public ComplexColumnProperty(string _table, string _field, string _joinCondition, string _orderBy = null, string _pk = "id", DAColumnType _type = DAColumnType.Text)
        {
            // A join condition is required even when empty, because it is inlined into every
            // generated statement and the order by query.
            if (_joinCondition == null)
                throw new ArgumentNullException("_joinCondition");
            // The key column is used to build the full text join select, so it cannot be missing.
            if (_pk == null)
                throw new ArgumentNullException("_pk");

            Field = _field;
            Table = _table;
            // Every "#table#" placeholder becomes the table wrapped in "[>" and "<]" markers plus
            // a trailing space, the same marker form used for table names in the templates below.
            JoinCondition = _joinCondition.Replace("#table#", string.Format("[>{0}<] ", Table));
            PK = _pk;
            ExpectedType = _type;

            if (_orderBy == null)
            {
                // Without an explicit order by, the column is selected through the same join, e.g.
                // "SELECT Keyword.value FROM Keyword INNER JOIN ...".
                OrderBy = string.Format("SELECT {0}.{1} FROM {0} {2}", Table, Field, JoinCondition);
            }
            else
            {
                OrderBy = _orderBy.Replace("#table#", string.Format("[>{0}<] ", Table));
            }

            // Name is set only when both table and field exist; the list subclasses pass empty
            // strings and so still get a name.
            if (Field != null && Table != null)
                Name = string.Format("{0}.{1}", _table, _field);
        }

        /// <summary>
        /// The generic sql template to fill for a operator
        /// </summary>
        protected virtual string TemplateSqlStatement
        {
            get
            {
                if (Table != null && Field != null)
                {
                    // Builds an EXISTS subquery with "{0}" and "{1}" left in place for the
                    // operator and the value; the filter is joined with AND if the join condition
                    // already holds a WHERE (checked case-insensitively), otherwise with WHERE.
                    return string.Format("EXISTS(SELECT 1 FROM [>{0}<] {1} {2} [>{0}<].{3} {4} {5})",
                        Table,
                        JoinCondition ?? string.Empty,
                        JoinCondition == null ? "WHERE" : JoinCondition.ToUpper().Contains("WHERE") ? "AND" : "WHERE",
                        Field, "{0}", "{1}");
                }
                else
                {
                    // Without a table and field, the join condition itself acts as the left
                    // operand of the comparison.
                    return JoinCondition + " {0} {1}";
                }
            }
        }

        public virtual string OrderBySqlStatement
        {
            get
            {
                return OrderBy;
            }
        }
        public virtual string FullTextJoinProp
        {
            get
            {
                // Selects the key column through the join condition, giving the key set a full
                // text match can be joined against.
                return string.Format("SELECT {0}.{1} FROM {0} {2}", Table, PK, JoinCondition);
            }
        }

        public override bool IsFullTextIndexed
        {
            get
            {
                // Full text search needs a concrete table and field, so composed properties never
                // report full text indexing here.
                return Field != null && Table != null && base.IsFullTextIndexed;
            }
        }

        /// <summary>
        /// Full sql parse of the where condition (with the field template statement)
        /// </summary>
        /// <param name="_operator">Operator to compare</param>
        /// <param name="_rightExpression">Expression as right value for comparaison</param>
        /// <returns>Sql string for the where condition</returns>
        public virtual string ParseToSQL(eCompareOperator _operator, IExpression _rightExpression)
        {
            // Only constant right-hand values can be turned into SQL; comparing against another
            // column or expression throws.
            IConstantExpression cst = _rightExpression as IConstantExpression;
            if (cst == null)
            {
                throw new ExpressionException("Unable to parse UF column {0} with params {1}, {2}", Name, _operator, _rightExpression);
            }
            else
            {
                // A null value with Equal means no row with a non-null value exists, so it
                // produces "NOT EXISTS(... IS NOT NULL)"; with Different it means such a row
                // exists.
                if (cst.Value == null)
                {
                    if (_operator == eCompareOperator.Equal)
                        return string.Format("NOT " + this.TemplateSqlStatement, " IS NOT NULL", string.Empty);
                    else if (_operator == eCompareOperator.Different)
                        return string.Format(this.TemplateSqlStatement, "IS NOT NULL", string.Empty);
                    else
                        throw new InvalidParametersExpressionException("Non supported operator {0} for UF column type:{1}", _operator, ExpectedType);
                }

                // A null value with any other operator is rejected above, so each parser gets a
                // non-null value.
                switch (ExpectedType)
                {
                    case DAColumnType.Text:
                    case DAColumnType.List: return ParseTextToSQL(_operator, cst);
                    case DAColumnType.Date: return ParseDateToSQL(_operator, cst);
                    case DAColumnType.Number: return ParseNumberToSQL(_operator, cst);
                    case DAColumnType.OffsetTC:return ParseTCToSQL(_operator,cst);
                    default:
                        throw new ExpressionException("Unable to parse UF column of type {0}", ExpectedType);
                }
            }
        }

        /// <summary>
        /// Timecode compare
        /// </summary>
        /// <param name="_operator"></param>
        /// <param name="cst"></param>
        /// <returns></returns>
        private string ParseTCToSQL(eCompareOperator _operator, IConstantExpression cst)
        {
            //Try to interpret cst.Value as a TC
            TimeCode tc = cst.Value as TimeCode;
            //Not a TC
            if (tc == null)
            {
                // Accepts either a TimeCode or a string in plain time code format, and then,
                // failing that, a string that also carries a date.
                tc = new TimeCode();
                //Try a parse a tc with string as timecode
                tc.FromString(cst.Value.ToString());
                //Tried to parse but empty or null
                if (tc.EmptyValue || tc.IsNull)
                {
                    //try a parse with date time previously clean in filter
                    tc.FromStringWithDate(cst.Value.ToString());
                    
                    // If neither format yields a value the filter fails instead of matching
                    // nothing.
                    if (tc.EmptyValue || tc.IsNull)
                        throw new FormatException(string.Format("wrong Time code format:{0}", cst.Value));
                }
            }

            // The stored value is compared as "/16 % 51788160000", so the stored column must be in
            // a unit 16 times finer than ToIRQUnit, and it wraps at that modulus.
            ulong irqUnit = tc.ToIRQUnit();

            switch (_operator)
            {
                case eCompareOperator.Equal:
                    {
                        // Equality is a half-open range from this time code up to the next step,
                        // so sub-unit differences in the stored value still match.
                        return TCEqual(tc);
                    }
                case eCompareOperator.HigherThan:
                    {
                        return string.Format(this.TemplateSqlStatement, "/16 % 51788160000 >", string.Format("{0}", irqUnit));
                    }
                case eCompareOperator.HigherOrEquaThan:
                    {
                        return string.Format(this.TemplateSqlStatement, "/16 % 51788160000 >=", string.Format("{0}", irqUnit));
                    }
                case eCompareOperator.LowerThan:
                    {
                        return string.Format(this.TemplateSqlStatement, "/16 % 51788160000 <", string.Format("{0}", irqUnit));
                    }
                case eCompareOperator.LowerOrEqualThan:
                    {
                        return string.Format(this.TemplateSqlStatement, "/16 % 51788160000 <=", string.Format("{0}", irqUnit));
                    }
                case eCompareOperator.Different:
                    {
                        // Different negates the whole two-sided range, not each bound separately.
                        return string.Format("NOT ({0})", TCEqual(tc));
                    }
                default:
                    throw new InvalidParametersExpressionException("Non supported operator {0} for UF column type:{1}", _operator, ExpectedType);
            }
        }

        private string TCEqual(TimeCode tc)
        {
            TimeCode tc2 = new TimeCode();
            // tc2 is one IRQ step above tc and marks the exclusive upper bound of the equality
            // range.
            tc2.SetIRQ(tc.ToIRQ() + 1u);
            // Both bounds sit in the same EXISTS clause, so they must be met by the same row.
            string left = (Table != null && Field != null) ? string.Format("[>{0}<].{1}", Table, Field) : JoinCondition;
            StringBuilder bld = new StringBuilder(string.Format(this.TemplateSqlStatement, "/16 % 51788160000 >=", string.Format("{0} AND {1} /16 % 51788160000 < {2}", tc.ToIRQUnit(), left, tc2.ToIRQUnit())));
            return bld.ToString();
        }

        /// <summary>
        /// Number comparaison
        /// </summary>
        /// <param name="_operator"></param>
        /// <param name="cst"></param>
        /// <returns></returns>
        private string ParseNumberToSQL(eCompareOperator _operator, IConstantExpression cst)
        {
            // Values are compared as 32-bit integers; a non-numeric or out-of-range string throws
            // FormatException or OverflowException from int.Parse.
            int nb;
            
            if (cst.Value is int)
                nb = (int)cst.Value;
            else
                nb = int.Parse(cst.Value.ToString());


            switch (_operator)
            {
                case eCompareOperator.Equal:
                    {
                        // The integer is formatted straight into the statement, so no quoting is
                        // needed.
                        return string.Format(this.TemplateSqlStatement, "=", nb);
                    }
                case eCompareOperator.HigherThan:
                    {
                        return string.Format(this.TemplateSqlStatement, ">", nb);
                    }
                case eCompareOperator.HigherOrEquaThan:
                    {
                        return string.Format(this.TemplateSqlStatement, ">=", nb);
                    }
                case eCompareOperator.LowerThan:
                    {
                        return string.Format(this.TemplateSqlStatement, "<", nb);
                    }
                case eCompareOperator.LowerOrEqualThan:
                    {
                        return string.Format(this.TemplateSqlStatement, "<=", nb);
                    }
                case eCompareOperator.Different:
                    {
                        return string.Format(this.TemplateSqlStatement, "<>", nb);
                    }
                default:
                    throw new InvalidParametersExpressionException("Non supported operator {0} for UF column type:{1}", _operator, ExpectedType);
            }
        }

        /// <summary>
        /// Date comparaison
        /// </summary>
        /// <param name="_operator"></param>
        /// <param name="cst"></param>
        /// <returns></returns>
        private string ParseDateToSQL(eCompareOperator _operator, IConstantExpression cst)
        {
            DateTime d;            
            // A string value is parsed with the current culture's date rules.
            if (cst.Value is DateTime)
                d = (DateTime)cst.Value;
            else
                d = DateTime.Parse(cst.Value.ToString());
            
            switch (_operator)
            {
                case eCompareOperator.Equal:
                    {
                        // The "s" format gives ISO 8601 "yyyy-MM-ddTHH:mm:ss", e.g.
                        // '2020-01-31T14:05:00', which SQL Server reads the same under any
                        // language setting; fractions of a second are dropped.
                        return string.Format(this.TemplateSqlStatement, "=", string.Format("'{0}'", d.ToString("s")));
                    }
                case eCompareOperator.HigherThan:
                    {
                        return string.Format(this.TemplateSqlStatement, ">", string.Format("'{0}'", d.ToString("s")));
                    }
                case eCompareOperator.HigherOrEquaThan:
                    {
                        return string.Format(this.TemplateSqlStatement, ">=", string.Format("'{0}'", d.ToString("s")));
                    }
                case eCompareOperator.LowerThan:
                    {
                        return string.Format(this.TemplateSqlStatement, "<", string.Format("'{0}'", d.ToString("s")));
                    }
                case eCompareOperator.LowerOrEqualThan:
                    {
                        return string.Format(this.TemplateSqlStatement, "<=", string.Format("'{0}'", d.ToString("s")));
                    }
                case eCompareOperator.Different:
                    {
                        return string.Format(this.TemplateSqlStatement, "<>", string.Format("'{0}'", d.ToString("s")));
                    }
                default:
                    throw new InvalidParametersExpressionException("Non supported operator {0} for UF column type:{1}", _operator, ExpectedType);
            }
        }

        /// <summary>
        /// Text & list comparaison
        /// </summary>
        /// <param name="_operator"></param>
        /// <param name="cst"></param>
        /// <returns></returns>
        private string ParseTextToSQL(eCompareOperator _operator, IConstantExpression cst)
        {
            // All text operators use LIKE with escaped wildcards, so user "%" and "_" are matched
            // literally and Equal follows the column collation, not exact byte equality.
            string strVal = cst.Value.ToString();
            switch (_operator)
            {
                case eCompareOperator.Contains:
                    {
                        return string.Format(this.TemplateSqlStatement, "LIKE", string.Format("'%{0}%' {1}", SQLHelper.EncodeLike(strVal), SQLHelper.ESCAPE_STATEMENT));
                    }
                case eCompareOperator.EndsWith:
                    {
                        return string.Format(this.TemplateSqlStatement, "LIKE", string.Format("'%{0}' {1}", SQLHelper.EncodeLike(strVal), SQLHelper.ESCAPE_STATEMENT));
                    }
                case eCompareOperator.StartsWith:
                    {
                        return string.Format(this.TemplateSqlStatement, "LIKE", string.Format("'{0}%' {1}", SQLHelper.EncodeLike(strVal), SQLHelper.ESCAPE_STATEMENT));
                    }
                case eCompareOperator.Equal:
                    {
                        return string.Format(this.TemplateSqlStatement, "LIKE", string.Format("'{0}' {1}", SQLHelper.EncodeLike(strVal), SQLHelper.ESCAPE_STATEMENT));
                    }
                case eCompareOperator.Different:
                    {
                        // NOT LIKE sits inside EXISTS, so Different matches an edit with any row
                        // whose value differs, not one where no row equals the value.
                        return string.Format(this.TemplateSqlStatement, "NOT LIKE", string.Format("'{0}' {1}", SQLHelper.EncodeLike(strVal), SQLHelper.ESCAPE_STATEMENT));
                    }
                default:
                    throw new InvalidParametersExpressionException("Non supported operator {0} for UF column type:{1}", _operator, ExpectedType);
            }
        }
    }


    internal class UFColumnProperty : ComplexColumnProperty
    {
        public UserfieldColumn UserField { get; protected set; }

        /// <summary>
        /// Gets the referent table name from a user field table name, e.g. "UFEdit_12" gives
        /// "Edit"; the match is greedy up to the last "_digits".
        /// </summary>
        protected static readonly Regex REGEX_referentTable = new Regex(@"UF(?<ReferentTable>.+)_[0-9]+", RegexOptions.Compiled);

        public override bool IsFullTextIndexed
        {
            get
            {
                // One searchable field is enough to make the whole user field column count as full
                // text indexed.
                return UserField.Field.Any(f => f.SearchFullText);
            }
        }

        /// <summary>
        /// Only the first field of the user field column supplies the table and the value column.
        /// </summary>
        public UFColumnProperty(UserfieldColumn _field, string _referentTableName)
            : base(_field.Field[0].Table,
            _field.Field[0].Name,
            string.Empty,
            null,
            "id",
            _field.ColumnType)
        {
            var mtch = REGEX_referentTable.Match(this.Table);

            // A table name that does not fit the UF pattern cannot produce the key column, so
            // construction fails.
            if (!mtch.Success)
            {
                throw new ArgumentException(string.Format("Table name:{0} doesn't match pattern:{1}", this.Table, REGEX_referentTable));
            }

            // The user field row links to its parent through "<Referent>Id", e.g. "EditId".
            this.PK = string.Format("{0}Id", mtch.Groups["ReferentTable"].Value);

            // Correlates the user field row with the outer query's row by its id; the referent
            // table name is written in plain brackets, not in the "[>" and "<]" markers.
            this.JoinCondition = string.Format("WHERE [{0}].id = [>{1}<].{2}",
                _referentTableName,
                this.Table,
                this.PK);

            // The order by has to be rebuilt because the base constructor made it from the empty
            // join condition.
            this.OrderBy = string.Format("SELECT {0}.{1} FROM {0} {2}", Table, Field, JoinCondition);

            UserField = _field;
        }

    }

    /// <summary>
    /// Group of user fields
    /// </summary>
    internal class UFColumnPropertyList : ComplexColumnProperty
    {
        /// <summary>
        /// regex query pattern match
        /// </summary>
        protected static readonly Regex RX_GROUP = new Regex(@"EXISTS.*AND\s", RegexOptions.Compiled);
        /// <summary>
        /// List of uf properties
        /// </summary>
        public List<UFColumnProperty> List { get; set; }
        /// <summary>
        /// Default constructor
        /// </summary>
        public UFColumnPropertyList()
            :base(string.Empty, string.Empty,
                 string.Empty,
                 null,
                 "id",
                 DAColumnType.Text)
        {
            // An empty list makes ParseToSQL return an empty string, so callers get no condition
            // at all.
            List = new List<UFColumnProperty>();
        }
        /// <summary>
        /// check all property
        /// </summary>
        public override bool IsFullTextIndexed
        {
            get
            {
                // True only when every member is full text indexed, and also when the list is
                // empty.
                return !List.Exists(x => !x.IsFullTextIndexed);
            }
        }
        /// <summary>
        /// return the list of condition by combine it with an OR
        /// </summary>
        /// <param name="_operator"></param>
        /// <param name="_rightExpression"></param>
        /// <returns></returns>
        public override string ParseToSQL(eCompareOperator _operator, IExpression _rightExpression)
        {
            if (List == null || List.Count == 0)
                return string.Empty;

            // The first member's EXISTS clause becomes the container that the other conditions are
            // merged into.
            var l = List[0].ParseToSQL(_operator, _rightExpression);

            var result = l;


            foreach (UFColumnProperty p in List.Skip(1))
            {
                var s = p.ParseToSQL(_operator, _rightExpression);
                // Strips the "EXISTS(...WHERE/AND " prefix up to the last "AND " from each later
                // member, leaving only its value condition.
                var m = RX_GROUP.Match(s);
                if (m.Success)
                {
                    s = s.Replace(m.Value, " OR ");
                    // The last ")" in the result is replaced, so the added condition joins with OR
                    // inside the same EXISTS; this depends on each condition ending with its
                    // closing parenthesis.
                    int last = result.LastIndexOf(')');
                    result = result.Substring(0, last) + s + result.Substring(last + 1);
                }
            }
            return result;
        }

    }

    internal class ComplexColumnPropertyList : ComplexColumnProperty
    {
        /// <summary>
        /// wraps complex properties
        /// </summary>
        public List<ComplexColumnProperty> List { get; set; }
        /// <summary>
        /// Default constructor
        /// </summary>
        public ComplexColumnPropertyList()
            : base(string.Empty, string.Empty,
                 string.Empty,
                 null,
                 "id",
                 DAColumnType.Text)
        {
            List = new List<ComplexColumnProperty>();
        }
        /// <summary>
        /// check all property
        /// </summary>
        public override bool IsFullTextIndexed
        {
            get
            {
                // True only when every member is full text indexed, and also when the list is
                // empty.
                return !List.Exists(x => !x.IsFullTextIndexed);
            }
        }

        /// <summary>
        /// return the list of condition by combine it with an AND
        /// </summary>
        /// <param name="_operator"></param>
        /// <param name="_rightExpression"></param>
        /// <returns></returns>
        public override string ParseToSQL(eCompareOperator _operator, IExpression _rightExpression)
        {
            // Each member keeps its own subquery, and all of them must hold; an empty list gives
            // an empty string.
            return string.Join(" AND ", List.Select(x => x.ParseToSQL(_operator, _rightExpression)));
        }

        /// <summary>
        /// not working
        /// </summary>
        public override string FullTextJoinProp
        {
            get
            {
                throw new NotImplementedException("ComplexColumnPropertyList-FullTextJoinProp");
            }
        }

        /// <summary>
        /// not working
        /// </summary>
        protected override string TemplateSqlStatement
        {
            get { throw new NotImplementedException("ComplexColumnPropertyList-TemplateSqlStatement"); }
        }
        /// <summary>
        /// order by of the first property
        /// </summary>
        public override string OrderBySqlStatement
        {
            get
            {
                // Throws if the list is empty.
                return this.List[0].OrderBySqlStatement;
            }
        }
    }

   
}
