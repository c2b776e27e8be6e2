/*
 * Holds an id, an in and an out time code, an audio type, a content type and a name, filled only
 * through the six-argument constructor.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class IDTcInTcOutAudioType : IDAIDTcInTcOutAudioType
    {
        #region Constructor
		/// <summary>
		/// No check is made that TcIn precedes TcOut or that the name is non-null; each value is
		/// stored as given.
		/// </summary>
		public IDTcInTcOutAudioType(int _id, TimeCode _tcIn, TimeCode _tcOut, CIPRemoteConstants.LsmClipAudioType _audioType, DAIpDirectorContentType _contentType, string _name)
		{
			ID = _id;
			TcIn = _tcIn;
			TcOut = _tcOut;
			AudioType = _audioType;
            ContentType = _contentType;
			Name = _name;
		}
		#endregion

		#region public properties
        /// <summary>
        /// The setters are protected, so after construction only this class or a subclass can
        /// change these values.
        /// </summary>
        public int ID { get; protected set; }
        public TimeCode TcIn { get; protected set; }
        public TimeCode TcOut { get; protected set; }
        public CIPRemoteConstants.LsmClipAudioType AudioType { get; protected set; }
        public DAIpDirectorContentType ContentType { get; protected set; }
        public string Name { get; protected set; }
		#endregion
    }
}
