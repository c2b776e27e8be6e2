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
		UniqueID = 8,
		XTChannel = 9
	}
}
