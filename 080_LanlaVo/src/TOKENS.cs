using Log;

using MetadataII;

using ScreenManager;

using RenlaNix;

namespace LanlaVo
{
	#region Basic Tokens

	#endregion

	public class LogicalOperators
	{
		/// <summary>
		/// some standard Logical Operators , which may be used or
		/// extended too get the functionality wanted
		/// </summary>
		public static readonly LogicalOperator AND = new LogicalOperator (TokenOperator.And, "AND", true);
		public static readonly LogicalOperator OR = new LogicalOperator (TokenOperator.Or, "OR", true);
		public static readonly LogicalOperator NOT = new LogicalOperator(TokenOperator.Not, "NOT", false);
		public static readonly LogicalOperator FROM = new LogicalOperator (TokenOperator.From, "From", true);
		public static readonly LogicalOperator TO = new LogicalOperator (TokenOperator.To, "To", false);
		/// <summary>
		/// FROMTO uses the From kind, the same as FROM, so the kind alone does not tell these two
		/// apart; only Value differs.
		/// </summary>
		public static readonly LogicalOperator FROMTO = new LogicalOperator (TokenOperator.From, "From ... To ...", true);
		public static readonly LogicalOperator SMALLER = new LogicalOperator (TokenOperator.Smaller, "<", false);
		public static readonly LogicalOperator SMALLEREQUAL = new LogicalOperator (TokenOperator.SmallerEqual, "<=", false);
		public static readonly LogicalOperator LARGEST = new LogicalOperator (TokenOperator.Largest, ">", false);
		public static readonly LogicalOperator LARGESTEQUAL = new LogicalOperator (TokenOperator.LargestEqual, ">=", false);

		/// <summary>
		/// Get the Logical Operator for the Token to be used - null if there is none
		/// </summary>
		public static LogicalOperator GetLogicalOperator (TokenOperator _Token)
		{
			// Only these seven kinds map to a shared instance; None, From and To fall through and
			// return null, so callers must check for null.
			switch (_Token)
			{
				case TokenOperator.And: return AND;
				case TokenOperator.Or: return OR;
				case TokenOperator.Not: return NOT;
				case TokenOperator.SmallerEqual: return SMALLEREQUAL;
				case TokenOperator.Smaller: return SMALLER;
				case TokenOperator.Largest: return LARGEST;
				case TokenOperator.LargestEqual: return LARGESTEQUAL;
			}
			return null;
		}

		/// <summary>
		/// Logical Operator may be defined either as            Binary  or      Unary      
		///  and includes  also the Value returned  from ToString
		///  e.g. will return AND , OR , NOT ... for standard operators
		/// </summary>
		public class LogicalOperator
		{
			public TokenOperator ID;
			/// <summary>
			/// This depends only on ID, so any operator built with TokenOperator.Not counts, not
			/// just the NOT instance.
			/// </summary>
			public bool IsNotOperator { get { return ID == TokenOperator.Not; } }
			public string Value = "";
			/// <summary>
			/// The constructor always sets this, so the default of true never survives
			/// construction.
			/// </summary>
			public bool IsALinkOperator = true;

			public LogicalOperator (TokenOperator _ID, string _Value, bool _IsALinkOperator)
			{
				ID = _ID;
				Value = _Value;
				IsALinkOperator = _IsALinkOperator;
			}

			public override string ToString ()
			{
				// This returns the display text, such as "<=" for SMALLEREQUAL or "From ... To
				// ..." for FROMTO.
				return Value;
			}
		}
	}
}
