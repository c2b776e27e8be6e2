/*
 * Orders field-selector command records by ticket.
 */
using System;
using System.Collections;

namespace CAVSP
{
	[Serializable]
	public class CompareFieldSelectorCommandSend : IComparer
	{
		public CompareFieldSelectorCommandSend()
		{
		}

		public int Compare(object o1, object o2)
		{
			if (o1 != null && o2 != null)
			{
				CInfoFieldSelectorCommandSend first = (CInfoFieldSelectorCommandSend)o1;
				CInfoFieldSelectorCommandSend second = (CInfoFieldSelectorCommandSend)o2;
				if (first.Ticket < second.Ticket)
					return -1;
				if (first.Ticket == second.Ticket)
					return 0;
				return 1;
			}
			// If either argument is null the result is -1, so Compare(null, x) and Compare(x,
			// null) both report "less".
			return -1;
		}
	}
}
