using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Edit view data: each setter raises PropertyChanged only when the value really changes, so
	/// bindings see no redundant notifications.
	/// </summary>
	internal class Edit : DataBase<ILogicEdit>, ICtrlEditInternal
	{
		private bool m_IsLocked;
		/// <summary>
		/// Indicates whether this edit is locked by someone else.
		/// Value is true if the user cannot modify this edit.
		/// </summary>
		public bool IsLocked
		{
			get { return m_IsLocked; }
			set
			{
				if (m_IsLocked != value)
				{
					m_IsLocked = value;
					OnPropertyChanged("IsLocked");
				}
			}
		}
		private CtrlAspectRatio m_AspectRatio;
		/// <summary>
		/// Set/Get the aspect ratio of the video
		/// </summary>
		public CtrlAspectRatio AspectRatio
		{
			get { return m_AspectRatio; }
			set
			{
				if (m_AspectRatio != value)
				{
					m_AspectRatio = value;
					OnPropertyChanged("AspectRatio");
				}
			}
		}	
		private CIPRemoteConstants.AudioOutputType m_AudioOutputType;
		/// <summary>
		/// Set/Get the audio output type "MONO","STEREO" or "MIXSTEREO"
		/// </summary>
		public CIPRemoteConstants.AudioOutputType AudioOutputType
		{
			get { return m_AudioOutputType; }
			set
			{
				if (m_AudioOutputType != value)
				{
					m_AudioOutputType = value;
					OnPropertyChanged("AudioOutputType");
				}
			}
		}
		private List<int> m_BinIDs;
		/// <summary>
		/// Get/Set the binid: "To which bin the Edit Belong"
		/// </summary>
		public List<int> BinIDs
		{
			get { return m_BinIDs; }
			set
			{
				// Compares references, not contents: assigning a new list with the same items
				// still notifies.
				if (m_BinIDs != value)
				{
					m_BinIDs = value;
					OnPropertyChanged("BinIDs");
				}
			}
		}
		private int m_CEDBID;
		/// <summary>
		/// Set/Get the CEDBID
		/// </summary>
		public int CEDBID
		{
			get { return m_CEDBID; }
			set
			{
				if (m_CEDBID != value)
				{
					m_CEDBID = value;
					OnPropertyChanged("CEDBID");
				}
			}
		}
		private CIPRemoteConstants.ConversionType m_ConversionType;
		/// <summary>
		/// Get/Set the conversion type: "None", "DOWN_CONVERTED", "UP_CONVERTED
		/// </summary>
		public CIPRemoteConstants.ConversionType ConversionType
		{
			get { return m_ConversionType; }
			set
			{
				if (m_ConversionType != value)
				{
					m_ConversionType = value;
					OnPropertyChanged("ConversionType");
				}
			}
		}
		private DateTime m_CreationDate;
		/// <summary>
		/// Get/Set the creation date of the edit
		/// </summary>
		public DateTime CreationDate
		{
			get { return m_CreationDate; }
			set
			{
				if (m_CreationDate != value)
				{
					m_CreationDate = value;
					OnPropertyChanged("CreationDate");
				}
			}
		}
		private string m_Description;
		/// <summary>
		/// Set/Get the description of the edit
		/// </summary>
		public string Description
		{
			get { return m_Description; }
			set
			{
				if (m_Description != value)
				{
					m_Description = value;
					OnPropertyChanged("Description");
				}
			}
		}
		private int m_Duration;
		/// <summary>
		/// Set/Get the duration of the edit
		/// </summary>
		public int Duration
		{
			get { return m_Duration; }
			set
			{
				if (m_Duration != value)
				{
					m_Duration = value;
					OnPropertyChanged("Duration");
				}
			}
		}
		private Guid m_Guid;
		/// <summary>
		/// Set/Get the guid of the edit
		/// </summary>
		public Guid Guid
		{
			get { return m_Guid; }
			set
			{
				if (m_Guid != value)
				{
					m_Guid = value;
					OnPropertyChanged("Guid");
				}
			}
		}
		private TimeCodeGlobalInfo m_InitialTC;
		/// <summary>
		/// Set/Get the initial timecode (in and out ) of the edit
		/// </summary>
		public TimeCodeGlobalInfo InitialTC
		{
			get { return m_InitialTC; }
			set
			{
				if (m_InitialTC != value)
				{
					m_InitialTC = value;
					OnPropertyChanged("InitialTC");
				}
			}
		}
		private byte m_InterestLevel;
		/// <summary>
		/// Get/Set the interest level set for the edit
		/// </summary>
		public byte InterestLevel
		{
			get { return m_InterestLevel; }
			set
			{
				if (m_InterestLevel != value)
				{
					m_InterestLevel = value;
					OnPropertyChanged("InterestLevel");
				}
			}
		}
		private bool m_IsKeywordChange = false;
		/// <summary>
		/// Indicates that the edit's keywords were modified.
		/// </summary>
		public bool IsKeywordChange
		{
			get { return m_IsKeywordChange; }
			set
			{
				if (m_IsKeywordChange != value)
				{
					m_IsKeywordChange = value;
					OnPropertyChanged("IsKeywordChange");
				}
			}
		}
		private List<ICtrlKeyword> m_Keywords = new List<ICtrlKeyword>();
		/// <summary>
		/// Get/Set the keyworld list
		/// </summary>
		public List<ICtrlKeyword> Keywords
		{
			get { return m_Keywords; }
			set
			{
				if (m_Keywords != value)
				{
					m_Keywords = value;
					OnPropertyChanged("Keywords");
				}
			}
		}
		private ICtrlMetaDataProfile m_MetadataProfile;
		/// <summary>
		/// Set/Get the metadata to associate this edit with a profile (proxy to high res)
		/// </summary>
		public ICtrlMetaDataProfile MetadataProfile
		{
			get { return m_MetadataProfile; }
			set
			{
				if (m_MetadataProfile != value)
				{
					m_MetadataProfile = value;
					OnPropertyChanged("MetadataProfile");
				}
			}
		}
		private string m_Name;
		/// <summary>
		/// Set/Get the name of the edit
		/// </summary>
		public string Name
		{
			get { return m_Name; }
			set
			{
				if (m_Name != value)
				{
					m_Name = value;
					OnPropertyChanged("Name");
				}
			}
		}
		private int m_NumberOfTracks;
		/// <summary>
		/// Get/Set the number of track(s) in the edit
		/// </summary>
		public int NumberOfTracks
		{
			get { return m_NumberOfTracks; }
			set
			{
				if (m_NumberOfTracks != value)
				{
					m_NumberOfTracks = value;
					OnPropertyChanged("NumberOfTracks");
				}
			}
		}
		private string m_Owner;
		/// <summary>
		/// Get/Set the owener of the edit
		/// </summary>
		public string Owner
		{
			get { return m_Owner; }
			set
			{
				if (m_Owner != value)
				{
					m_Owner = value;
					OnPropertyChanged("Owner");
				}
			}
		}
		private int m_ProfileID;
		/// <summary>
		/// Get/Set the profile ID (edit associated to a profile, ex: lowres) needed if the edit is a proxy
		/// </summary>
		public int ProfileID
		{
			get { return m_ProfileID; }
			set
			{
				if (m_ProfileID != value)
				{
					m_ProfileID = value;
					OnPropertyChanged("ProfileID");
				}
			}
		}
		private List<string> m_PublishedGroups;
		/// <summary>
		/// publishedGroups
		/// </summary>
		public List<string> PublishedGroups
		{
			get { return m_PublishedGroups; }
			set
			{
				if (m_PublishedGroups != value)
				{
					m_PublishedGroups = value;
					OnPropertyChanged("PublishedGroups");
				}
			}
		}
		private string m_TapeID;
		/// <summary>
		/// Set/Get the tape id "where clips is recorded"
		/// </summary>
		public string TapeID
		{
			get { return m_TapeID; }
			set
			{
				if (m_TapeID != value)
				{
					m_TapeID = value;
					OnPropertyChanged("TapeID");
				}
			}
		}
		private string m_VarID;
		/// <summary>
		/// Set/Get the video area reference
		/// </summary>
		public string VarID
		{
			get { return m_VarID; }
			set
			{
				if (m_VarID != value)
				{
					m_VarID = value;
					OnPropertyChanged("VarID");
				}
			}
		}
		private CIPRemoteConstants.VideoStandard m_VideoStandard;
		/// <summary>
		/// Set/Get the video standard resolution of the edit "as in PAL, NTSC , 720 ..."
		/// </summary>
		public CIPRemoteConstants.VideoStandard VideoStandard
		{
			get { return m_VideoStandard; }
			set
			{
				if (m_VideoStandard != value)
				{
					m_VideoStandard = value;
					OnPropertyChanged("VideoStandard");
				}
			}
		}
		/// <summary>
		/// Logic object last loaded by From or built by To; To writes back into it, so changes flow
		/// to that same instance.
		/// </summary>
		private ILogicEdit m_edit;

		public Edit()
		{
			try
			{
				// InitialTC must exist before From or Duplicate, which write into its TOD rather
				// than replacing it.
				this.InitialTC = new TimeCodeGlobalInfo();

				// A new edit defaults to the logged-in user as owner; From and Duplicate overwrite
				// it.
				this.Owner = CtrlStatic.Instance.CtrlLogicUserManagerSF.UserLogin;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		public void Duplicate(ILogicEdit _obj)
		{
			// The result is discarded; the line has no effect on this object.
			new ReturnCodeGeneric<ICtrlEdit>(null);
			try
			{
				// A null aspect ratio maps to AspectRatio_NONE because the converter needs a real
				// value.
				if (_obj.AspectRatio.IsNull)
				{
					this.AspectRatio = CtrlAspectRatio.AspectRatio_NONE;
				}
				else
				{
					this.AspectRatio = CtrlStaticInternal.Instance.EdlEnumConversionInternalStatic.ConvertAspectRatio(_obj.AspectRatio.Value);
				}
				this.AudioOutputType = _obj.AudioOutputType.Value;
				// Copied into a new list so edits to this list do not alter the source's list; a
				// null source list throws and is logged.
				this.BinIDs = new List<int>(_obj.BinIDs);
				this.CEDBID = _obj.CEDBID.Value;
				this.ConversionType = _obj.ConversionType.Value;
				this.CreationDate = _obj.CreationDate.Value;
				this.Description = _obj.Description.Value;
				// Guid is skipped on purpose so the duplicate keeps its own identity and is not
				// taken for the source.
				this.Duration = _obj.Duration.Value;
				//guid must not be duplicated
				this.InitialTC.TOD = (TimeCode)(_obj.InitialTC.Value.Clone());
				this.InterestLevel = _obj.InterestLevel.Value;
				this.IsKeywordChange = _obj.IsKeywordChange;
				//private keywords need to be duplicated
				this.Keywords.Clear();
				if (_obj.Keywords != null)
				{
					for (int i = 0; i < _obj.Keywords.Count; i++)
					{
						if (_obj.Keywords[i] != null)
						{
							ICtrlKeywordInternal keywordInternal = (ICtrlKeywordInternal)(CtrlFactory.Instance.CreateICtrlKeyword("CtrlData"));
							keywordInternal.From(_obj.Keywords[i]);
							this.Keywords.Add(keywordInternal);
						}
					}
				}
				//metadata profile needs to be duplicated
				if (_obj.MetadataProfile != null)
				{
					// A fresh profile is created and duplicated so the two edits never share one
					// profile object.
					this.MetadataProfile = CtrlFactory.Instance.CreateCtrlMetaDataProfile(m_LogType);
					(this.MetadataProfile as ICtrlMetaDataProfileInternal).Duplicate(_obj.MetadataProfile);
				}
				else
				{
					this.MetadataProfile = null;
				}
				this.Name = _obj.Name.Value;
				this.NumberOfTracks = _obj.NumberOfTracks.Value;
				this.Owner = _obj.Owner.Value;
				this.ProfileID = _obj.ProfileID.Value;
				//private published Groups need to be duplicated
				this.PublishedGroups = new List<string>(_obj.PublishedGroups);
				this.TapeID = _obj.TapeID.Value;
				this.VarID = _obj.VarID.Value;
				this.VideoStandard = _obj.VideoStandard.Value;
			}
			catch (Exception ex)
			{
				// A failure part-way leaves earlier fields copied and later ones at their old
				// values.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		public override void From(ILogicEdit _obj)
		{
			try
			{
				// Remembered so To updates this same logic object instead of building a new one.
				m_edit = _obj;
				if (_obj.AspectRatio.IsNull)
				{
					this.AspectRatio = CtrlAspectRatio.AspectRatio_NONE;
				}
				else
				{
					this.AspectRatio = CtrlStaticInternal.Instance.EdlEnumConversionInternalStatic.ConvertAspectRatio(_obj.AspectRatio.Value);
				}
				this.AudioOutputType = _obj.AudioOutputType.Value;
				this.BinIDs = new List<int>(_obj.BinIDs);
				this.CEDBID = _obj.CEDBID.Value;
				this.ConversionType = _obj.ConversionType.Value;
				this.CreationDate = _obj.CreationDate.Value;
				this.Description = _obj.Description.Value;
				this.Duration = _obj.Duration.Value;
				// Unlike Duplicate, From keeps the source's guid since this object represents the
				// same edit.
				this.Guid = _obj.Guid.Value;
				this.InitialTC.TOD = (TimeCode)(_obj.InitialTC.Value.Clone());
				this.InterestLevel = _obj.InterestLevel.Value;
				this.IsKeywordChange = _obj.IsKeywordChange;
				// Existing keywords are discarded first so repeated loads do not accumulate
				// duplicates.
				this.Keywords.Clear();
				if (_obj.Keywords != null)
				{
					for (int i = 0; i < _obj.Keywords.Count; i++)
					{
						if (_obj.Keywords[i] != null)
						{
							ICtrlKeywordInternal keywordInternal = (ICtrlKeywordInternal)(CtrlFactory.Instance.CreateICtrlKeyword("CtrlData"));
							keywordInternal.From(_obj.Keywords[i]);
							this.Keywords.Add(keywordInternal);
						}
					}
				}
				if (_obj.MetadataProfile != null)
				{
					this.MetadataProfile = CtrlFactory.Instance.CreateCtrlMetaDataProfile(m_LogType);
					(this.MetadataProfile as ICtrlMetaDataProfileInternal).From(_obj.MetadataProfile);
				}
				else
				{
					this.MetadataProfile = null;
				}
				this.Name = _obj.Name.Value;
				this.NumberOfTracks = _obj.NumberOfTracks.Value;
				this.Owner = _obj.Owner.Value;
				this.ProfileID = _obj.ProfileID.Value;
				// A null PublishedGroups on the source throws here, skipping TapeID, VarID and
				// VideoStandard.
				this.PublishedGroups = new List<string>(_obj.PublishedGroups);
				this.TapeID = _obj.TapeID.Value;
				this.VarID = _obj.VarID.Value;
				this.VideoStandard = _obj.VideoStandard.Value;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		public override ILogicEdit To()
		{
			try
			{
				// With no loaded source, a new logic edit is created and kept, so later calls
				// reuse it.
				if (m_edit == null)
				{
					m_edit = LogicFactory.Instance.CreateILogicEdit("To");
				}
				m_edit.AspectRatio.Value = CtrlStaticInternal.Instance.EdlEnumConversionInternalStatic.ConvertAspectRatio(this.AspectRatio);
				m_edit.AudioOutputType.Value = this.AudioOutputType;
				// The list is handed over by reference, so later changes to BinIDs here also show
				// in the logic edit.
				m_edit.BinIDs = this.BinIDs;
				m_edit.CEDBID.Value = this.CEDBID;
				m_edit.ConversionType.Value = this.ConversionType;
				m_edit.CreationDate.Value = this.CreationDate;
				m_edit.Description.Value = this.Description;
				m_edit.Duration.Value = this.Duration;
				m_edit.Guid.Value = this.Guid;
				//fix for SQL to make a null guid a real null
				if (m_edit.Guid.Value == Guid.Empty)
				{
					m_edit.Guid.SetToNull();
				}
				// Assigns the same timecode object, not a clone, so both sides share it after To.
				m_edit.InitialTC.Value = this.InitialTC.TOD;
				m_edit.InterestLevel.Value = this.InterestLevel;
				m_edit.IsKeywordChange = this.IsKeywordChange;
				//keywords
				m_edit.Keywords.Clear();
				if (this.Keywords != null)
				{
					for (int i = 0; i < this.Keywords.Count; i++)
					{
						if (this.Keywords[i] != null)
						{
							m_edit.Keywords.Add((this.Keywords[i] as ICtrlKeywordInternal).To());
						}
					}
				}
				//metadata profile
				ICtrlMetaDataProfileInternal metadataProfileInternal = this.MetadataProfile as ICtrlMetaDataProfileInternal;
				if (metadataProfileInternal != null)
				{
					m_edit.MetadataProfile = metadataProfileInternal.To();
				}
				else
				{
					m_edit.MetadataProfile = null;
				}
				m_edit.Name.Value = this.Name;
				m_edit.NumberOfTracks.Value = this.NumberOfTracks;
				m_edit.Owner.Value = this.Owner;
				// Zero or negative means no profile, so the field is nulled; for example 0 is
				// stored as null, 7 as 7.
				if (this.ProfileID > 0)
				{
					m_edit.ProfileID.Value = this.ProfileID;
				}
				else
				{
					m_edit.ProfileID.SetToNull();
				}
				m_edit.PublishedGroups = this.PublishedGroups;
				m_edit.TapeID.Value = this.TapeID;
				m_edit.VarID.Value = this.VarID;
				m_edit.VideoStandard.Value = this.VideoStandard;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			// Returned even if an exception stopped the copy part-way, so fields may be partly
			// updated.
			return m_edit;

		}

		public void Set(ICtrlEdit _edit)
		{

		}

		#region IEquatable<ILogicEdit> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="_other">An object to compare with this object.</param>
		/// <returns></returns>
		public bool Equals(ILogicEdit _other)
		{
			// A logic object that carries a guid is compared by guid; anything else falls back to
			// the base comparison.
			if (_other != null && !_other.Guid.IsNull)
			{
				return this.Guid == _other.Guid.Value;
			}
			else
			{
				return base.Equals(_other);
			}
		}

		#endregion IEquatable<ILogicEdit> Members


	}//class Edit

}//namespace TORBETOR.IPDirector.Controler.CtrlData
