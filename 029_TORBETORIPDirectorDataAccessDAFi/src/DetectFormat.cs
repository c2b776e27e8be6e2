/*
 * Classifies filter text as a typed value and parses quick-text-search expressions into token
 * trees. The constructor builds one regex per recognised format (sub-clip name, fps, time, day),
 * with the day field order chosen by the mode, and two regexes for the search syntax. GetFormat
 * picks the allowed pattern that matches, GetFormatedValue converts the match into a TimeCode, a
 * DateTime or the raw string, and Parse splits an expression into operator and value sons of a new
 * token, typing each distinct term through GetFormatedValue. Errors are logged rather than thrown,
 * so callers get None, null or a partly built token instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    class DetectFormat : IDADetectFormat
    {
        #region properties
        /// <summary>
        /// Category passed with every exception this class logs.
        /// </summary>
        private string m_LogType = "DAFilter";
        #endregion

        /// <summary>
        /// Detection mode
        /// </summary>
        public DADetectFormatMode Mode { get; set; }

        #region members

        /// <summary>
        /// define if the instance is initialized (real OK of all)
        /// </summary>
        private bool m_IsInit = false;

        /// <summary>
        /// list of formats detected
        /// </summary>
        private Hashtable m_Pattern;

        /// <summary>
        /// Quick text search parser syntax
        /// </summary>
        private Regex m_QuickTextSearchSanitizeSyntax;

        /// <summary>
        /// Quick text search expression analyzer regexp
        /// </summary>
        private Regex m_QuickTextSearchDecoupage;

        #endregion

        #region construction
        /// <summary>
        /// The Day pattern is chosen from _Mode here only, while GetFormatedValue reads Mode on
        /// each call, so the two must agree for a date's fields to be split in the order the regex
        /// accepted them.
        /// </summary>
        public DetectFormat(DADetectFormatMode _Mode)
        {
            try
            {
                this.Mode = _Mode;

                // QuickTextSearch sanitize syntax expression
                m_QuickTextSearchSanitizeSyntax = new Regex(@"^(?<sanitized>(?:(?:(?:=[^|'""\s\*]+)|(?:=""[^|""]+"")|(?:='[^|']+'?)|(?:[\*]?[^|'""\s\*]+[\*]?)|(?:[\*]?""[^|""]+""[\*]?)|(?:[\*]?'[^|']+'[\*]?))(?:(?:(?:\s?\|\s?)|(?:\s+))(?:(?:=[^|'""\s\*]+)|(?:=""[^|""]+"")|(?:='[^|']+'?)|(?:[\*]?[^|'""\s\*]+[\*]?)|(?:[\*]?""[^|""]+""[\*]?)|(?:[\*]?'[^|']+'[\*]?)))*))[\s\|]*$");

                // QuickTextSearch decoupage expression
                m_QuickTextSearchDecoupage = new Regex(@"(?:\s?\|\s?)|(?:\s+)|(?:=[^|'""\s\*]+)|(?:=""[^|""]+"")|(?:='[^|']+'?)|(?:[\*]?[^|'""\s\*]+[\*]?)|(?:[\*]?""[^|""]+""[\*]?)|(?:[\*]?'[^|']+'[\*]?)");

                // Keys are DADetectFormatType values and values are Regex objects; the four
                // patterns exclude each other (a letter, one slash, colons, two slashes), so at
                // most one can match any input.
                m_Pattern = new Hashtable();

                // construction of the elementary expressions on the SubClipName format
                m_Pattern.Add(DADetectFormatType.SubClipName, new Regex("^([0-9]{3}[A-F,a-f](/[0-9]{2})?)$"));

                // construction of the elementary expressions on the Fps format
                m_Pattern.Add(DADetectFormatType.Fps, new Regex("^([0-9]{2}/[0-9]{2})$"));

                // construction of the elementary expressions on the Time format
                m_Pattern.Add(DADetectFormatType.Time, new Regex("^(([0-1][0-9])|(2[0-3])):([0-5][0-9])(:[0-5][0-9]([;:]([0-2][0-9]))?)?$"));

                // construction of the elementary expressions on the Day format
                if (_Mode == DADetectFormatMode.eDAFormat_US)
                {
                    // Day first (one digit or 00 to 31), then month 01 to 12, then a 2 or 4 digit
                    // year, e.g. "29/07/72".
                    m_Pattern.Add(DADetectFormatType.Day, new Regex("^(([0-9])|([0-2][0-9])|3[0-1])/((0[1-9])|1[0-2])/(([0-9]{2})|([0-9]{4}))$"));
                }
                else
                {
                    // Month first, then day, then year, e.g. "07/29/72".
                    m_Pattern.Add(DADetectFormatType.Day, new Regex("^((0[1-9])|1[0-2])/(([0-9])|([0-2][0-9])|3[0-1])/(([0-9]{2})|([0-9]{4}))$"));
                }

                // Set only after every regex is built; if any step threw, the flag stays false and
                // GetFormat returns None for every input.
                m_IsInit = true;
            }
            catch (Exception ex)
            {
                // Logged, not rethrown, so a caller still gets an instance, just an uninitialised
                // one.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region IDADetectFormat members

        /// <summary>
        /// Return the format of a string given in parameter restricted to a list of allowed format
        /// </summary>
        /// <param name="_Data">String to test</param>
        /// <param name="_AllowedType">List of allowed format</param>
        /// <returns>Format found</returns>
        public DADetectFormatType GetFormat(string _Data, DADetectFormatType _AllowedType)
        {
            // Stays None when no allowed pattern matches or the instance is uninitialised.
            DADetectFormatType retour = DADetectFormatType.None;
            try
            {
                if (this.m_IsInit)
                { 
                    // A type counts as allowed only when all of its bits are set in _AllowedType;
                    // with Time | Day allowed, "09:30" yields Time while "123A" yields None.
                    foreach (DictionaryEntry de in m_Pattern)
                    {
                        if ((((DADetectFormatType)de.Key) & _AllowedType) == (DADetectFormatType)de.Key && (((Regex)de.Value).IsMatch(_Data)))
                        {
                            // No break is needed: since the patterns exclude each other, this runs
                            // at most once per call.
                            retour = (DADetectFormatType)de.Key;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A null _Data makes IsMatch throw; it is logged here and None is returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return retour;
        }

        /// <summary>
        /// Detection de l'instance correspondante
        /// </summary>
        /// <param name="_Data">Donnée a analyser</param>
        /// <param name="_AllowedType">Formats autorisés</param>
        /// <param name="_Format">format reconnus</param>
        /// <returns>Valeur trouvée</returns>
        public object GetFormatedValue(string _Data, DADetectFormatType _AllowedType, out DADetectFormatType _Format)
        {
            string[] ArrayData = null;
            object retour = null;
            // DateTime.Now is only a starting value; both typed cases overwrite it before it is
            // read.
            DateTime tmpTimeWorking = DateTime.Now;
            TimeCode tmpTimeCode = TimeCode.Empty;

            _Format = DADetectFormatType.None;

            try
            {
                // An empty or failed detection yields None and falls to the default case.
                _Format = GetFormat(_Data, _AllowedType);
                switch (_Format)
                {
                    // temps : 09:00:00;00
                    case DADetectFormatType.Time:
                        int hour = 0;
                        int min = 0;
                        int sec = 0;
                        uint frame = 0;

                        // The date part of the result comes from the empty time code's ToDateTime,
                        // not from the clock.
                        tmpTimeWorking = tmpTimeCode.ToDateTime();

                        // "09:00:00;12" splits into 09, 00, 00, 12; the Time regex guarantees at
                        // least hour and minute, keeps the frame within 00 to 29 and the hour
                        // within 00 to 23.
                        ArrayData = _Data.Split(new char[] { ':', ';' });

                        hour = Convert.ToInt32(ArrayData[0]);
                        if (ArrayData.Length > 1)
                        {
                            min = Convert.ToInt32(ArrayData[1]);
                            if (ArrayData.Length > 2)
                            {
                                sec = Convert.ToInt32(ArrayData[2]);
                                if (ArrayData.Length > 3)
                                {
                                    frame = Convert.ToUInt32(ArrayData[3]);
                                }
                            }
                        }

                        // For "09:00:00;12" this sets 09:00:00 on that date with frame 12; a
                        // missing seconds or frame part stays 0.
                        tmpTimeCode.SetDateTime(new DateTime(tmpTimeWorking.Year, tmpTimeWorking.Month, tmpTimeWorking.Day, hour, min, sec), frame, false);
                        retour = tmpTimeCode;
                        break;

                    // date : 29/07/72
                    // si l'année est sur 2 chiffres elle est sur 21ème siecle
                    case DADetectFormatType.Day:
                        // The Day regex guarantees exactly three parts.
                        ArrayData = _Data.Split(new char[] { '/' });

                        int year = Convert.ToInt32(ArrayData[2]);
                        // A two-digit year lands in the 2000s: "72" becomes 2072, and so does
                        // "0072", since it also converts to 72; "1972" is kept.
                        if (year < 100)
                        {
                            year += 2000;
                        }

                        if (Mode == DADetectFormatMode.eDAFormat_US)
                        {
                            // Each regex allows day 31 in any month and does not check leap years,
                            // so "31/02/10" matches and throws here; the exception is logged, the
                            // format falls back to None and null is returned.
                            tmpTimeWorking = new DateTime(year, Convert.ToInt32(ArrayData[1]), Convert.ToInt32(ArrayData[0]));
                        }
                        else
                        {
                            // Month is the first field and day the second, matching the non-US Day
                            // pattern.
                            tmpTimeWorking = new DateTime(year, Convert.ToInt32(ArrayData[0]), Convert.ToInt32(ArrayData[1]));
                        }
                        retour = tmpTimeWorking;
                        break;

                    default:
                        // SubClipName, Fps and None all return the input string unchanged.
                        retour = _Data;
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure the caller gets None with a null value, whatever was detected before
                // the throw.
                _Format = DADetectFormatType.None;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return retour;
        }

        /// <summary>
        /// verify that the data is written according to quick text search syntax
        /// </summary>
        /// <param name="_Data">Data to verify</param>
        /// <returns>true if ok</returns>
        public bool VerifQuickTextSearchSyntaxe(string _Data)
        {
            // True exactly when sanitising succeeds, so the same rules apply.
            return (SanitizeQuickTextSearchSyntaxe(_Data) != null);
        }

        /// <summary>
        /// verify that the data is written according to deprecated quick text search syntax and sanitize them if possible.
        /// for example : used to handle auto-completion inside centralized query.
        /// </summary>
        /// <param name="_Data">Data to verify</param>
        /// <returns>sanitized data or null if not possible</returns>
        public string SanitizeQuickTextSearchSyntaxe(string _Data)
        {
            try
            {
                // Returning early keeps a null from reaching Regex.Match, which would throw.
                if (_Data == null)
                {
                    return null;
                }

                // Accepted terms are a bare word, a double- or single-quoted text (each optionally
                // wrapped in '*'), or '=' followed by a word or quoted text, where a single-quoted
                // one needs no closing quote; terms are separated by a pipe with at most one space
                // on each side or by whitespace. Trailing spaces and pipes are allowed but left
                // out of the group, so "abc | *def* |" yields "abc | *def*", while an empty string
                // or a leading pipe yields null.
                Match sanitize = m_QuickTextSearchSanitizeSyntax.Match(_Data);
                if (sanitize.Success && sanitize.Groups["sanitized"].Success)
                {
                    return sanitize.Groups["sanitized"].Value;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        /// <summary>
        /// Object creation to use all functionalities sorting with criteria
        /// (call for each item of the column header)
        /// </summary>
        /// <param name="_Data">Filter</param>
        /// <param name="_AllowedType">Format allowed</param>
        /// <param name="_AllowedOperators">Operators allowed</param>
        /// <param name="_IsAllowedStringOperator">String operators allowed</param>
        /// <returns>IDAToken return object</returns>
        public IDAToken Parse(string _Data, DADetectFormatType _AllowedType, DATokenOperator _AllowedOperators, bool _IsAllowedStringOperator)
        {
            object objVal = null;
            IDAToken Token = null;
            string szData = string.Empty;
            DADetectFormatType myFormat = DADetectFormatType.None;

            try
            {
                // Root token of the result; each operator and term becomes a son, appended in
                // input order.
                Token = DAFactory.Instance.CreateFilterIDAToken("DetecFormat");
                // Unanchored, with separators tried first, so each match is a pipe separator, a
                // whitespace run or one term; "a | b" gives "a", " | ", "b", and characters
                // matching nothing, such as a lone quote, are skipped.
                MatchCollection Matchs = m_QuickTextSearchDecoupage.Matches(_Data);

                // Repeat detection covers the terms of this call only.
                HashSet<string> DistinctDataHash = new HashSet<string>();

                foreach (Match m in Matchs)
                {
                    // The lowercased copy is used only for operator comparison, so "FROM" and
                    // "from" both count as the From operator.
                    szData = m.Value.Trim().ToLower();

                    // do we have an operator ?
                    if (string.IsNullOrEmpty(szData) && (_AllowedOperators & DATokenOperator.And) == DATokenOperator.And)
                    {
                        // A whitespace-only separator trims to an empty string and becomes an And
                        // operator.
                        Token.AddSon(DADetectFormatType.Operator, szData, DATokenOperator.And);
                    }
                    else if (szData == "|" && (_AllowedOperators & DATokenOperator.Or) == DATokenOperator.Or)
                    {
                        // A pipe with its optional spaces trims to "|" and becomes an Or operator.
                        Token.AddSon(DADetectFormatType.Operator, szData, DATokenOperator.Or);
                    }
                    else if (szData == "from" && (_AllowedOperators & DATokenOperator.From) == DATokenOperator.From)
                    {
                        Token.AddSon(DADetectFormatType.Operator, szData, DATokenOperator.From);
                    }
                    else if (szData == "to" && (_AllowedOperators & DATokenOperator.To) == DATokenOperator.To)
                    {
                        Token.AddSon(DADetectFormatType.Operator, szData, DATokenOperator.To);
                    }
                    else if (szData == "not" && (_AllowedOperators & DATokenOperator.Not) == DATokenOperator.Not)
                    {
                        Token.AddSon(DADetectFormatType.Operator, szData, DATokenOperator.Not);
                    }
                    else if (szData == "<" && (_AllowedOperators & DATokenOperator.Lower) == DATokenOperator.Lower)
                    {
                        Token.AddSon(DADetectFormatType.Operator, szData, DATokenOperator.Lower);
                    }
                    else if (szData == "<=" && (_AllowedOperators & DATokenOperator.To) == DATokenOperator.To)
                    {
                        // "<=" is gated by the To bit and recorded with the To operator, like the
                        // word "to".
                        Token.AddSon(DADetectFormatType.Operator, szData, DATokenOperator.To);
                    }
                    else if (szData == ">" && (_AllowedOperators & DATokenOperator.Greater) == DATokenOperator.Greater)
                    {
                        Token.AddSon(DADetectFormatType.Operator, szData, DATokenOperator.Greater);
                    }
                    else if (szData == ">=" && (_AllowedOperators & DATokenOperator.GreaterEquals) == DATokenOperator.GreaterEquals)
                    {
                        Token.AddSon(DADetectFormatType.Operator, szData, DATokenOperator.GreaterEquals);
                    }
                    else
                    {
                        // by default format a string for analyze
                        szData = m.Value.Trim();

                        // Comparison uses the trimmed text in its original case with its markers,
                        // so "abc" and "ABC" or "*abc" are all kept; for "abc | abc" the last son
                        // added, the Or before the repeat, is removed, leaving only the first
                        // term.
                        if (DistinctDataHash.Contains(szData))
                        {
                            // remove OR operator associated
                            Token.Sons.RemoveAt(Token.Sons.Count - 1);
                        }
                        else
                        {
                            DistinctDataHash.Add(szData);

                            objVal = null;
                            myFormat = DADetectFormatType.None;

                            // The term is typed only among _AllowedType; the value is a TimeCode,
                            // a DateTime or the raw text.
                            objVal = GetFormatedValue(szData, _AllowedType, out myFormat);

                            // AddSon returns the new son so its Prefix, Suffix and Value can still
                            // be adjusted.
                            IDAToken NewToken = Token.AddSon(myFormat, szData, objVal);

                            // ajout des specials char pour le filtrage de string
                            if (myFormat == DADetectFormatType.None)
                            {
                                // Only untyped terms carry search markers; `*"foo bar"*` ends with
                                // Prefix eDAAll, Suffix eDAAll and value foo bar.
                                int i = 0;
                                bool IsOk = false;

                                // Each leading '*' sets eDAAll and each '=' sets eDAExact, the
                                // last one winning; an opening quote is consumed and ends the
                                // scan, and any other character ends it without being consumed.
                                while ((IsOk == false)&&(szData.Length > i))
                                {
                                    switch (szData[i])
                                    {
                                        case '*':
                                            NewToken.Prefix = DAStringOption.eDAAll;
                                            i = i + 1;
                                            break;

                                        case '=':
                                            NewToken.Prefix = DAStringOption.eDAExact;
                                            i = i + 1;
                                            break;

                                        case '"':
                                        case '\'':
                                            IsOk = true;
                                            i = i + 1;
                                            break;
                                        default:
                                            IsOk = true;
                                            break;
                                    }
                                }

                                // Drops the markers and the opening quote consumed above.
                                szData = szData.Substring(i, szData.Length - i);

                                IsOk = false;
                                // Scans backwards: each trailing '*' sets Suffix to eDAAll, a
                                // closing quote is dropped and ends the scan, and any other
                                // character ends it.
                                i = szData.Length - 1;
                                while ((IsOk == false) && (i>=0))
                                {
                                    switch (szData[i])
                                    {
                                        case '"':
                                        case '\'':
                                            IsOk = true;
                                            i = i - 1;
                                            break;

                                        case '*':
                                            NewToken.Suffix = DAStringOption.eDAAll;
                                            i = i - 1;
                                            break;
                                        default:
                                            IsOk = true;
                                            break;
                                    }
                                }
                                // Trims only when trailing markers were found, e.g. "abc*" gives i
                                // = 2 and becomes "abc".
                                if (i != szData.Length - 1)
                                {
                                    szData = szData.Substring(0, i + 1);
                                }
                                // Value is replaced with the stripped text; typed terms keep their
                                // original text.
                                NewToken.Value = szData;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The sons added before the failure stay on the returned token.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // Null only when the token factory itself threw.
            return Token;
        }
        #endregion
    }
}
