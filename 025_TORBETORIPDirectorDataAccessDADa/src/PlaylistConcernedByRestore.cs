/*
 * Holds a playlist name and LSM id together with a clip name and LSM id, all as strings. The
 * constructor sets each one to string.Empty, so a fresh instance has no null fields, although the
 * setters still accept null.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class PlaylistConcernedByRestore : IDAPlaylistConcernedByRestore
	{
		#region Constructor
		public PlaylistConcernedByRestore()
		{
			m_PlaylistName = string.Empty;
			m_LsmIDPlaylist = string.Empty;
			m_ClipName = string.Empty;
            m_LsmIDClip = string.Empty;
		}
		#endregion

		#region public properties

		/// <summary>
		/// Each backing field is declared next to its property, and the property only reads or
		/// writes that field.
		/// </summary>
		private string m_PlaylistName;
		public string PlaylistName
		{
			get { return m_PlaylistName; }
			set { m_PlaylistName = value; }
		}

		private string m_LsmIDPlaylist;
        public string LsmIDPlaylist
        {
            get { return m_LsmIDPlaylist; }
            set { m_LsmIDPlaylist = value; }
        }

		private string m_ClipName;
		public string ClipName
		{
			get { return m_ClipName; }
			set { m_ClipName = value; }
		}


		private string m_LsmIDClip;
		public string LsmIDClip
		{
			get { return m_LsmIDClip; }
			set { m_LsmIDClip = value; }
		}

		#endregion
	}
}
