/*
 * Plain data holders for playlist import: a set of integer length constants, a tag read during
 * import (command byte, parameter text, timecode offset), and the context an import targets, whose
 * IDs start at -1.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CAVSP;

using RenlaNix;
using IpdDataObject;

namespace PlaylistControler
{
	#region ClipListColumns
	public class ImportClipList
	{
		public const int NameLength = 24;
		public const int DescriptionLength = 128;
		public const int UmIDLength = 8;
		public const int GroupNameLength = 255;
		public const int CommentLength = 255;
		public const int varIDLength = 32;

		public ImportClipList()
		{
		}
	}
	#endregion

	#region ImportedTag
	public class ImportedTag
	{
		private byte m_Command;
		private string m_Param;
		private TimeCode m_TcOffset;

		public byte Command
		{
			get{return m_Command;}
			set{m_Command = value;}
		}

		public string Param
		{
			get{return m_Param;}
			set{m_Param = value;}
		}

		public TimeCode TcOffset
		{
			get{return m_TcOffset;}
			set{m_TcOffset = value;}
		}						
	
		/// <summary>
		/// Reset starts a tag with an empty parameter, command 0 and a fresh TimeCode offset.
		/// </summary>
		public ImportedTag()
		{
			try
			{
				Reset();
			}
			catch{}
		}

		private void Reset()
		{
			try
			{
				m_Param = "";
				m_Command = 0;
				m_TcOffset = new TimeCode();
			}
			catch{}
		}
	} // class
	#endregion

	#region ImportContext
	public class ImportContext
	{
		private int m_PlaylistID;
		private int m_BinID;
		private int m_LsmSN;
		private int m_LsmPage;

		public int PlaylistID
		{
			get{return m_PlaylistID;}
			set{m_PlaylistID = value;}
		}

		public int BinID
		{
			get{return m_BinID;}
			set{m_BinID = value;}
		}
		public int LsmSN
		{
			get{return m_LsmSN;}
			set{m_LsmSN = value;}
		}

		public int LsmPage
		{
			get{return m_LsmPage;}
			set{m_LsmPage = value;}
		}

		public bool WithXtListForm{ get; set; }		 

		public ImportContext()
		{
			try
			{
				Reset();
			}
			catch{}
		}

		/// <summary>
		/// -1 marks each ID as not yet set, and WithXtListForm starts as true.
		/// </summary>
		private void Reset()
		{
			try
			{
				m_PlaylistID	= -1;
				m_BinID			= -1;
				m_LsmPage		= -1;
				m_LsmSN			= -1;
				WithXtListForm	= true;
			}
			catch{}
		}
	} // class

	#endregion
}
