/*
 * Recognizes typed search text. Regular expressions decide whether a value is a time code or a
 * date (day-first, or month-first in USA mode), and GetFormatedValue converts it. Parse cuts a
 * whole line into operator and value tokens under a root Token. SanitizeQuickTextSearchSyntaxe
 * checks a line against the same value forms joined by spaces or pipes. Conversion failures are
 * logged, and the value falls back to plain text.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace LanlaVo
{
	/// <summary>
	/// Splits a quick-search line into a token tree: operators (space = and, "|" = or, from, to, nor,
	/// &lt;, &lt;=, &gt;, &gt;=) and values, each value typed as a time code or a date when its text has
	/// that form and the type is allowed, else kept as text with its "*" / "=" options.
	/// </summary>
	public class DetectFormat
	{
		private int m_LogType = 80;
		private Dictionary<DetectFormatType, Regex> m_Pattern = new Dictionary<DetectFormatType, Regex>();
		private Regex m_QuickTextSearchSanitizeSyntax = new Regex(@"^(?<sanitized>(?:(?:(?:=[^|'""\s\*]+)|(?:=""[^|""]+"")|(?:='[^|']+'?)|(?:[\*]?[^|'""\s\*]+[\*]?)|(?:[\*]?""[^|""]+""[\*]?)|(?:[\*]?'[^|']+'[\*]?))(?:(?:(?:\s?\|\s?)|(?:\s+))(?:(?:=[^|'""\s\*]+)|(?:=""[^|""]+"")|(?:='[^|']+'?)|(?:[\*]?[^|'""\s\*]+[\*]?)|(?:[\*]?""[^|""]+""[\*]?)|(?:[\*]?'[^|']+'[\*]?)))*))[\s\|]*$");
		/// <summary>
		/// Matches one piece at a time: a space or pipe separator, or a value that is a bare word
		/// or a quoted text, either of which may have a leading '=' or '*' and a trailing '*'.
		/// </summary>
		private Regex m_QuickTextSearchDecoupage = new Regex(@"(?:\s?\|\s?)|(?:\s+)|(?:=[^|'""\s\*]+)|(?:=""[^|""]+"")|(?:='[^|']+'?)|(?:[\*]?[^|'""\s\*]+[\*]?)|(?:[\*]?""[^|""]+""[\*]?)|(?:[\*]?'[^|']+'[\*]?)");

		public DetectFormatMode Mode { get; set; }

		public DetectFormat(DetectFormatMode _Mode)
		{
			Mode = _Mode;
			// Accepts HH:MM with hours 00-23, optionally followed by :SS and then a fourth field
			// after ':' or ';', each in the range 00-59.
			m_Pattern.Add(DetectFormatType.Timecode, new Regex("^(([0-1][0-9])|(2[0-3])):([0-5][0-9])(:[0-5][0-9]([;:]([0-5][0-9]))?)?$"));
			if (_Mode == DetectFormatMode.USA)
				m_Pattern.Add(DetectFormatType.Date, new Regex("^((0?[1-9])|1[0-2])/((0?[1-9])|([1-2][0-9])|3[0-1])/(([0-9]{2})|([0-9]{4}))$"));
			else
				m_Pattern.Add(DetectFormatType.Date, new Regex("^((0?[1-9])|([1-2][0-9])|3[0-1])/((0?[1-9])|1[0-2])/(([0-9]{2})|([0-9]{4}))$"));
		}

		/// <summary>The allowed format whose pattern the text matches, or None.</summary>
		public DetectFormatType GetFormat(string _Data, DetectFormatType _AllowedType)
		{
			foreach (KeyValuePair<DetectFormatType, Regex> pattern in m_Pattern)
			{
				// A type is tried only when all its flag bits are in _AllowedType; the time code
				// pattern needs ':' and the date pattern '/', so at most one of them can match.
				if ((pattern.Key & _AllowedType) == pattern.Key && pattern.Value.IsMatch(_Data))
					return pattern.Key;
			}
			return DetectFormatType.None;
		}

		public object GetFormatedValue(string _Data, DetectFormatType _AllowedType, out DetectFormatType _Format)
		{
			_Format = GetFormat(_Data, _AllowedType);
			try
			{
				switch (_Format)
				{
					case DetectFormatType.Timecode:
						string[] parts = _Data.Split(':', ';');
						TimeCode tc = new TimeCode();
						tc.SetDateTime(Convert.ToUInt32(parts[0]), Convert.ToUInt32(parts[1]),
							parts.Length > 2 ? Convert.ToUInt32(parts[2]) : 0, parts.Length > 3 ? Convert.ToUInt32(parts[3]) : 0, false);
						return tc;
					case DetectFormatType.Date:
						string[] date = _Data.Split('/');
						int year = Convert.ToInt32(date[2]);
						// Two-digit years are taken as 2000 plus the value, so 24 gives 2024.
						if (year < 100) year += 2000;
						return Mode == DetectFormatMode.USA
							? new DateTime(year, Convert.ToInt32(date[0]), Convert.ToInt32(date[1]))
							: new DateTime(year, Convert.ToInt32(date[1]), Convert.ToInt32(date[0]));
				}
			}
			catch (Exception ex)
			{
				// Text the pattern accepts can still fail here, such as 31/02/2024 in day-first
				// mode, which DateTime rejects; it is then returned as text with format None.
				Log.CLog.Log.AddException(m_LogType, ex);
				_Format = DetectFormatType.None;
			}
			return _Data;
		}

		public bool VerifQuickTextSearchSyntaxe(string _Data)
		{
			return SanitizeQuickTextSearchSyntaxe(_Data) != null;
		}

		/// <summary>The line without trailing separators, or null when its syntax is wrong.</summary>
		public string SanitizeQuickTextSearchSyntaxe(string _Data)
		{
			if (_Data == null)
				return null;
			Match sanitize = m_QuickTextSearchSanitizeSyntax.Match(_Data);
			// The group stops before any trailing spaces or pipes, so "a | b |  " becomes "a | b";
			// a line that is not wholly values and separators gives null.
			return sanitize.Success && sanitize.Groups["sanitized"].Success ? sanitize.Groups["sanitized"].Value : null;
		}

		public Token Parse(string _Data, DetectFormatType _AllowedType, TokenOperator _AllowedOperators, bool _IsAllowedStringOperator)
		{
			Token root = new Token();
			HashSet<string> distinct = new HashSet<string>();
			foreach (Match m in m_QuickTextSearchDecoupage.Matches(_Data))
			{
				// A whitespace separator trims to an empty string, which means AND; operator words
				// are compared lower-cased, and an operator missing from _AllowedOperators falls
				// through and is handled as a value.
				string data = m.Value.Trim().ToLower();
				TokenOperator op = TokenOperator.None;
				switch (data)
				{
					case "": op = TokenOperator.And; break;
					case "|": op = TokenOperator.Or; break;
					case "from": op = TokenOperator.From; break;
					case "to": case "<=": op = TokenOperator.To; break;
					case "nor": op = TokenOperator.Not; break;
					case "<": op = TokenOperator.Smaller; break;
					case ">": op = TokenOperator.Largest; break;
					case ">=": op = TokenOperator.LargestEqual; break;
				}
				if (op != TokenOperator.None && (_AllowedOperators & op) == op)
				{
					root.AddSon(DetectFormatType.Operator, data, op);
					continue;
				}
				data = m.Value.Trim();
				// Duplicates are found by comparing the trimmed text, with its case kept.
				if (distinct.Contains(data))
				{
					// a repeated value is dropped with the operator before it
					if (root.Sons.Count > 0)
						root.Sons.RemoveAt(root.Sons.Count - 1);
					continue;
				}
				distinct.Add(data);
				DetectFormatType format;
				object value = GetFormatedValue(data, _AllowedType, out format);
				Token son = root.AddSon(format, data, value);
				if (format == DetectFormatType.None && _IsAllowedStringOperator)
				{
					// Leading '*' and '=' characters set Prefix, with the last one read winning,
					// and then one opening quote is skipped; trailing '*' characters set Suffix,
					// and one closing quote is skipped. For *"abc"* this gives Prefix and Suffix
					// Wildcart and Value abc.
					int start = 0;
					while (start < data.Length && (data[start] == '*' || data[start] == '='))
					{
						son.Prefix = data[start] == '*' ? StringOption.Wildcart : StringOption.Equals;
						start++;
					}
					if (start < data.Length && (data[start] == '"' || data[start] == '\''))
						start++;
					int end = data.Length - 1;
					while (end >= start && data[end] == '*')
					{
						son.Suffix = StringOption.Wildcart;
						end--;
					}
					if (end >= start && (data[end] == '"' || data[end] == '\''))
						end--;
					son.Value = data.Substring(start, Math.Max(0, end - start + 1));
				}
			}
			return root;
		}
	}
}
