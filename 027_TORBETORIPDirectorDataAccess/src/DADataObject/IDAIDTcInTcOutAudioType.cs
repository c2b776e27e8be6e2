using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DACodecManager;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Clip summary: timecode range, audio type, content type and name.
    /// </summary>
    internal interface IDAIDTcInTcOutAudioType
    {
        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>The ID.</value>
        int ID
        {
            get;
        }

        /// <summary>
        /// Gets the timecode in.
        /// </summary>
        /// <value>The timecode in.</value>
        TimeCode TcIn
        {
            get;
        }


        /// <summary>
        /// Gets the timecode out.
        /// </summary>
        /// <value>The timecode out.</value>
        TimeCode TcOut
        {
            // Nothing here enforces that TcOut follows TcIn.
            get;
        }

        /// <summary>
        /// Gets the type of the audio.
        /// </summary>
        /// <value>The type of the audio.</value>
        CIPRemoteConstants.LsmClipAudioType AudioType
        {
            get;
        }

        /// <summary>
        /// Gets the type of the content.
        /// </summary>
        /// <value>The type of the content.</value>
        DAIpDirectorContentType ContentType
        {
            get;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name
        {
            get;
        }
    }
}
