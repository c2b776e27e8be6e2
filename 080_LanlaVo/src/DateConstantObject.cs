/*
 * Gives each relative date constant one shared instance that carries its enum value and display
 * text, so lists can bind to these objects and show the text. The private constructor means only
 * the static fields exist, so two references to the same choice are always the same object.
 */
using System.Collections.Generic;

namespace LanlaVo
{
	/// <summary>
	/// A relative date choice of the date filter: its DateConstant and the text the list shows.
	/// </summary>
	public class DateConstantObject
	{
		public static readonly DateConstantObject LastHour = new DateConstantObject(DateConstant.LastHour);
		public static readonly DateConstantObject Last2Hours = new DateConstantObject(DateConstant.Last2Hours);
		public static readonly DateConstantObject Last6Hours = new DateConstantObject(DateConstant.Last6Hours);
		public static readonly DateConstantObject Last12Hours = new DateConstantObject(DateConstant.Last12Hours);
		public static readonly DateConstantObject Last24Hours = new DateConstantObject(DateConstant.Last24Hours);
		public static readonly DateConstantObject Today = new DateConstantObject(DateConstant.Today);
		public static readonly DateConstantObject Yesterday = new DateConstantObject(DateConstant.Yesterday);
		public static readonly DateConstantObject Last2Days = new DateConstantObject(DateConstant.Last2Days);
		public static readonly DateConstantObject Last3Days = new DateConstantObject(DateConstant.Last3Days);
		public static readonly DateConstantObject Last4Days = new DateConstantObject(DateConstant.Last4Days);
		public static readonly DateConstantObject Last5Days = new DateConstantObject(DateConstant.Last5Days);
		public static readonly DateConstantObject Last6Days = new DateConstantObject(DateConstant.Last6Days);
		public static readonly DateConstantObject Last7Days = new DateConstantObject(DateConstant.Last7Days);

		private DateConstantObject(DateConstant _ID)
		{
			ID = _ID;
			// The display text is the enum member's name, for example Last2Hours, not a translated
			// label.
			Value = _ID.ToString();
		}

		public DateConstant ID { get; }
		public string Value { get; }

		/// <summary>
		/// The "last hours / last days" choices, of which a filter holds at most one.
		/// </summary>
		public static List<DateConstantObject> GetAllLastX()
		{
			// Builds a new list on each call, running from the last hour up to the last seven
			// days; Today and Yesterday are left out.
			return new List<DateConstantObject> { LastHour, Last2Hours, Last6Hours, Last12Hours, Last24Hours, Last2Days, Last3Days, Last4Days, Last5Days, Last6Days, Last7Days };
		}

		/// <summary>
		/// List and combo controls show an item's ToString, so this makes them display Value.
		/// </summary>
		public override string ToString()
		{
			return Value;
		}
	}
}
