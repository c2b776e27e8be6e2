using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Static track lookups. A null ID means no matching track was found.
    /// </summary>
    interface IDATimelineTrackStatic
    {
        /// <summary>
        /// get the timeline's track ID
        /// </summary>
        /// <param name="_timeLineNum"></param>
        /// <param name="_trackNum"></param>
        /// <returns></returns>
        ReturnCodeGeneric<int?> GetID( uint _serialNum , int _timeLineNum , int _trackNum );

        /// <summary>
        /// Same as GetID, but the track is given as a track-flags value rather than a plain track
        /// number.
        /// </summary>
        ReturnCodeGeneric<int?> GetIDByTrackFlags( uint _serialNum , short _timeLineNum , short _trackFlags );        
    }
}
