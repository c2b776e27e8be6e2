namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    static class SQLHelper
    {
        public static readonly string ESCAPE_CHAR = "&";
        public static readonly string ESCAPE_STATEMENT = string.Format("ESCAPE '{0}'", ESCAPE_CHAR);

        public static List<string> LikeEscapeList = new List<string> { "&", "%", "_", "\\[", "\\]", "\\^" };
        public static List<string> ContainsEscapeChar = new List<string> { "-", "#", "," };

        #region Public
        public static string EncodeLike(string _val)
        {
            if(_val == null)
            {
                return null;
            }


            string strTmp = _val;

            foreach(string s in LikeEscapeList)
            {
                strTmp = Regex.Replace(strTmp, string.Format("{0}", s), string.Format("{0}{1}", ESCAPE_CHAR, Regex.Unescape(s)));
            }

            strTmp = strTmp.Replace("''", "'");

            return strTmp.Replace("'", "''");
        }

        public static bool NeedFullTextEscape(string _val)
        {
            if(_val == null)
            {
                return false;
            }

            foreach(string s in ContainsEscapeChar)
            {
                if(_val.Contains(s))
                {
                    return true;
                }
            }

            return false;
        }

        public static string EncodeFullText(string _val)
        {
            if(_val == null)
            {
                return null;
            }

            string strTmp = _val.Replace("''", "'");

            //Remove '*' at the end ( as '*' will be only added at the end of final result)
            bool endWithStar = strTmp.EndsWith("*");
            if(endWithStar)
            {
                strTmp = strTmp.Substring(0, strTmp.Length - 1);
            }

            // ( ',' must be removed as full text filter keywords to use for research are separated by this character )
            // need to class ' as it is used to delimits a string

            strTmp = strTmp.Replace("'", "''").Replace("\"", "\"\"").Replace(",", string.Empty).Trim();

            if(endWithStar)
            {
                strTmp = string.Format("{0}*", strTmp);
            }

            return strTmp;
        }

        public static object SanitizeForThesaurus(string val)
        {
            if(val == null)
            {
                return null;
            }

            return EncodeFullText(val).Replace("*", string.Empty);
        }

        static char[] FULLTEXTESCAPECHAR = new char[] { '!', '-', '_' };

        public static string GenerateFullTextCriteriaTrick(string _colName, string _value, bool _useThesaurus, bool _startWith)
        {
            if(_colName == null || _value == null)
            {
                return null;
            }

            if(_value.Split(FULLTEXTESCAPECHAR, StringSplitOptions.RemoveEmptyEntries).Any(x => x.Length <= 2))
            {
                return LikeAsFullTextTrick(_colName, _value, _startWith);
            }

            string result = string.Format("CONTAINS ({0},{1})", _colName, _useThesaurus ? string.Concat("N'\"", EncodeFullText(_value + (_startWith ? "*" : string.Empty)), "\" OR FORMSOF(THESAURUS,\"", SanitizeForThesaurus(_value + (_startWith ? "*" : string.Empty)), "\")'") : "N'\"" + EncodeFullText(_value + (_startWith ? "*" : string.Empty)) + "\"'");
            result += string.Format("AND {0} LIKE N'%{1}%' {2}", _colName, EncodeLike(_value), ESCAPE_STATEMENT);
            return result;
        }

        /// <summary>
        /// Creates a RAW sql criteria that enable the RAW Like clause to take advantage of the FULLTEXT optimization.
        /// WARNING : !!! Using single letter words will disable the FULLTEXT optimization !!!
        /// </summary>
        private static string LikeAsFullTextTrick(string _colName, string _value, bool _startWith)
        {
            // Pseudo code clause =        [Col] LIKE         '%TERM%'  OR   [Col] LIKE    ' TERM '   OR    [Col] LIKE         'TERM '         OR     [Col] LIKE    ' TERM'
            if(!_startWith)
            {
                string result = string.Format("({0} OR {1} OR {2} OR {3})",
                    string.Format("{0} LIKE N'{1}' {2}", _colName, EncodeLike(_value), ESCAPE_STATEMENT),
                    string.Format("{0} LIKE N'% {1} %' {2}", _colName, EncodeLike(_value), ESCAPE_STATEMENT),
                    string.Format("{0} LIKE N'% {1}' {2}", _colName, EncodeLike(_value), ESCAPE_STATEMENT),
                    string.Format("{0} LIKE N'{1} %' {2}", _colName, EncodeLike(_value), ESCAPE_STATEMENT));
                return result;
            }

            // Pseudo code clause =        [Col] LIKE   'TERM%'      OR          [Col] LIKE   '% TERM%' 
            string resultWS = string.Format("({0} OR {1})",
                string.Format("{0} LIKE N'{1}%' {2}", _colName, EncodeLike(_value), ESCAPE_STATEMENT),
                string.Format("{0} LIKE N'% {1}%' {2}", _colName, EncodeLike(_value), ESCAPE_STATEMENT));
            return resultWS;



        }
        #endregion
    }
}
