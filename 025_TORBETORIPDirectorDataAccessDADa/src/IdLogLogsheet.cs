/*
 * Pairs a logsheet ID with a log ID. Both can be set, and both read as 0 until set.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class IdLogLogsheet : IDAIdLogLogsheet
    {
        public int LogsheetId
        {
            get;
            set;
        }

        public int LogId
        {
            get;
            set;
        }
    }
}
