/*
 * One settable history entry: an origin label, SQL request text and execution time.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
	interface IDASQLHistoryElem
	{
		double ExecutionTime
		{
			get;
			set;
		}

		string Origine
		{
			get;
			set;
		}

		string SQLRequest
		{
			get;
			set;
		}
	}
}
