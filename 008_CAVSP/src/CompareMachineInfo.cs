/*
 * Orders CInfoMachine records by IdMachine ascending. A null argument throws on the field access,
 * and an argument of any other type throws on the cast.
 */
using System;
using System.Collections;

namespace CAVSP
{
	[Serializable]
	public class CompareMachineInfo : IComparer
	{
		public CompareMachineInfo()
		{
		}

		public int Compare(object o1, object o2)
		{
			CInfoMachine first = (CInfoMachine)o1;
			CInfoMachine second = (CInfoMachine)o2;
			if (first.IdMachine < second.IdMachine)
				return -1;
			if (first.IdMachine == second.IdMachine)
				return 0;
			return 1;
		}
	}
}
