/*
 * Extends PlaylistItem with import details: a video format, a date flag, an auxiliary track id, a
 * timecode track, three integer id lists and a metadata controller. Each value lives in a
 * protected holder that a getter-only property returns, so callers change the contents of the
 * holder or list rather than replacing it.
 */
using System;
using System.Collections.Generic;
using RenlaNix;


namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	public class PlaylistItemImport:PlaylistItem
	{
		protected IMetadataController m_MetadataController;


		#region Properties

		[FieldDBName(false, "VideoFormat", false, false, true, false, true)]
		public DataEnum<CIPRemoteConstants.LSM_Video, byte> VideoFormat
		{
			get 
			{
				return m_VideoFormat;
			}
		}

		[FieldDBName(false, "WithDate", false, true, false, false, false)]
		public DataPrimitif<bool> WithDate
		{
			get
			{
				return m_WithDate;
			}
		}






		[FieldDBName(false, "AuxTrackUmID", false, true, false, false, false)]
		public DataPrimitif<String> AuxTrackUmID
		{
			get
			{
				return m_AuxTrackUmID;
			}
		}

		[FieldDBName(false, "TCTrack", false, true, false, false, false)]
		public DataObject<TimeCode> TCTrack
		{
			get 
			{
				return m_TCTrack;
			}
		}

		/// <summary>
		/// The list instance is fixed for each object; callers add or clear ids on the returned
		/// list itself, and the same holds for BinIds and PublishedGroupIds.
		/// </summary>
		[FieldDBName(false, "XtList", false, true, false, false, false)]
		public List<Int32> XtList
		{
			get 
			{
				return m_xtList;
			}
		}

		[FieldDBName(false, "BinIds", false, true, false, false, false)]
		public List<Int32> BinIds
		{
			get 
			{
				return m_binIDs;
			}
		}

		[FieldDBName(false, "PublishedGroupIds", false, true, false, false, false)]
		public List<Int32> PublishedGroupIds 
		{
			get
			{
				return m_PublishedGroupIds;
			}
		}

		public IMetadataController MetadataController
		{
			get { return m_MetadataController; }
			set 
			{ 
				// Assigning null is ignored and leaves the current controller in place; otherwise
				// the result of value.Clone() is stored, not value itself.
				if(value != null)
				{
					m_MetadataController = (IMetadataController)value.Clone();
				}
			}
		}

		#endregion



		/// <summary>
		/// Variables
		/// </summary>
		#region Variable

        protected DataEnum<CIPRemoteConstants.LSM_Video, byte> m_VideoFormat= new DataEnum<RenlaNix.CIPRemoteConstants.LSM_Video, byte>();
        protected DataPrimitif<bool> m_WithDate = new DataPrimitif<bool>();
        protected DataPrimitif<String> m_AuxTrackUmID = new DataPrimitif<String>();
        protected DataObject<TimeCode> m_TCTrack = new DataObject<TimeCode>();
        protected List<Int32> m_xtList = new List<Int32>();
        protected List<Int32> m_binIDs = new List<Int32>();
	    protected List<Int32> m_PublishedGroupIds = new List<Int32>();

		#endregion

	}
}
