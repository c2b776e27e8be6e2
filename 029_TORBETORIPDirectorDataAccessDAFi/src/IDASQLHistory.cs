/*
 * Collects SQL requests with origin and execution time; List reads them and Clear resets them.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
	interface IDASQLHistory
	{
		List<IDASQLHistoryElem> List
		{
			get;
		}

		void Push(string _Origine, string _SQLRequest, double _ExecutionTime);

		void Clear();
	}
}
