using System.Data.OleDb;
using IpdConnection;
using Log.CLog;

namespace Evnetro
{
	/// <summary>
	/// Values are column positions. 0, 2 and 3 have no name.
	/// </summary>
	internal enum Columns
	{
		Unknown = -1,
		ArrivalDate = 1,
		Media = 4,
		PJ = 5,
		Status = 6,
		NumProd = 7,
		N_PROD = NumProd,
		UniqueID = 8,
		XTChannel = 9,
		// the channel cell shows the as-run log channel and is emptied with it
		AsRunLogFile = XTChannel
	}
}
