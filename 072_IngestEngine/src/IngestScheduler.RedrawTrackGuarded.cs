/*
 * Calls the four-argument RedrawTrack overload, logging any exception and returning
 * TleReturnCode.Failed instead of letting it propagate.
 */
namespace IngestEngine
{
    public partial class IngestScheduler : System.Windows.Forms.UserControl
    {
        internal TleReturnCode RedrawTrack(int _track, bool _redrawLeft, bool _redrawRight)
        {
            try
            {
                // On success, the overload's own return code is passed back unchanged.
                return RedrawTrack(_track, _redrawLeft, _redrawRight, true);
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return TleReturnCode.Failed;
            }
        }
    }
}
