/*
 * Converts between this controller element and a logic-layer ILogicDataTimelineElem in both
 * directions. From clones the logic element it is given and keeps that clone. It takes each value
 * wrapper, the colors and the extra values from the clone, while turning each of the six source
 * tag lists into a list of new controller tags. To builds a fresh logic element, copies every
 * value into it by explicit conversion, converts the track and tag lists back, and keeps that new
 * object as the held logic element. Both catch any exception, log it under m_LogType and stop,
 * leaving whatever was already assigned in place.
 */
using System;
using System.Collections.Generic;


using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;



namespace TORBETOR.IPDirector.Controler.CtrlData
{
	internal partial class DataTimelineElem : ICtrlDataBaseInternal<ILogicDataTimelineElem>
	{
		/// <summary>
		/// Holds the latest logic element: first the clone made by From, then the new object built
		/// by To, which overwrites it. To returns this same object, so a caller's edits to it also
		/// reach this field.
		/// </summary>
		private ILogicDataTimelineElem m_ILogicDataTimelineElem;

		/// <summary>
		/// Leaves every field at its initializer: empty wrappers, default colors, and a null track
		/// and null tag lists.
		/// </summary>
		public DataTimelineElem()
		{
            
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_elem">ILogicDataTimelineElem (interface logic) object</param>
		public DataTimelineElem(ILogicDataTimelineElem _elem)
		{
			// Any failure inside From is logged and swallowed, so the constructor still returns an
			// object, possibly only partly filled.
			From(_elem);
		}

		/// <summary>
		/// Delegates duplication to DuplicateElem on the shared CtrlTimelineEditStatic and wraps
		/// its result in a ReturnCodeGeneric, so the copy rules live there rather than in From or
		/// To.
		/// </summary>
		public ReturnCodeGeneric<ICtrlDataTimelineElem> Clone()
		{
			return new ReturnCodeGeneric<ICtrlDataTimelineElem>(CtrlStatic.Instance.CtrlTimelineEditStatic.DuplicateElem(this));
		}

		/// <summary>
		/// Fill class with corresponding interface logic object content
		/// </summary>
		/// <param name="_ILogicDataTimelineElem">ILogicDataTimelineElem (interface logic) object</param>
		public void From(ILogicDataTimelineElem _ILogicDataTimelineElem)
		{
			try
			{
                // The argument is cloned first and the values below are read from the clone, so
                // this element does not take the caller's wrappers directly. A null argument
                // throws here and ends up in the catch below.
                m_ILogicDataTimelineElem = _ILogicDataTimelineElem.Clone().ReturnValue;
                // If the clone yields no value, the method returns with every field unchanged
                // except m_ILogicDataTimelineElem, which is now null.
                if (m_ILogicDataTimelineElem == null)
                {
                    return;
                }

                // The assignments run in order inside the try, so an exception partway through
                // leaves the earlier fields holding the clone's wrappers and the later ones
                // holding their old values.
                m_ID = m_ILogicDataTimelineElem.ID;
                m_TimelineTrackID = m_ILogicDataTimelineElem.TimelineTrackID;
                m_LsmTimeLineNum = m_ILogicDataTimelineElem.LsmTimeLineNum;
                m_LsmTrackNum = m_ILogicDataTimelineElem.LsmTrackNum;
                m_LsmElemNum = m_ILogicDataTimelineElem.LsmElemNum;
                m_IRQIn = m_ILogicDataTimelineElem.IRQIn;
                m_ClipLouthID = m_ILogicDataTimelineElem.ClipLouthID;
                m_TCIn = m_ILogicDataTimelineElem.TCIn;
                m_TCOut = m_ILogicDataTimelineElem.TCOut;
                m_TcTypeTransmitted = m_ILogicDataTimelineElem.TcTypeTransmitted;
                m_FieldShortIn = m_ILogicDataTimelineElem.FieldShortIn;
                m_FieldShortOut = m_ILogicDataTimelineElem.FieldShortOut;
                m_SpeedN = m_ILogicDataTimelineElem.SpeedN;
                m_SpeedD = m_ILogicDataTimelineElem.SpeedD;
                m_EffectType = m_ILogicDataTimelineElem.EffectType;
                m_EffectDuration = m_ILogicDataTimelineElem.EffectDuration;
                m_EffectPos = m_ILogicDataTimelineElem.EffectPos;
                m_Synchro = m_ILogicDataTimelineElem.Synchro;
                m_Status = m_ILogicDataTimelineElem.Status;
                m_TagSize = m_ILogicDataTimelineElem.TagSize;
                m_FreezeMode = m_ILogicDataTimelineElem.FreezeMode;
                m_TLVersion = m_ILogicDataTimelineElem.TLVersion;
                m_SQLStatus = m_ILogicDataTimelineElem.SQLStatus;
                m_label = m_ILogicDataTimelineElem.ElemLabel;
                m_ClipLimitIn = m_ILogicDataTimelineElem.ClipLimitIn;
                m_ClipLimitOut = m_ILogicDataTimelineElem.ClipLimitOut;
                m_ClipTCIn = m_ILogicDataTimelineElem.ClipTCIn;
                m_ClipTCOut = m_ILogicDataTimelineElem.ClipTCOut;
                m_Black = m_ILogicDataTimelineElem.Black;
                m_ClipID = m_ILogicDataTimelineElem.ClipID;
                m_SourceTracks = m_ILogicDataTimelineElem.SourceTracks;
                m_AudioTracks = m_ILogicDataTimelineElem.AudioTracks;
                m_Muted = m_ILogicDataTimelineElem.Muted;
                m_SynchronizeGUID = m_ILogicDataTimelineElem.SynchronizeGUID;
                m_LsmID = m_ILogicDataTimelineElem.LsmID;
                m_LsmSerialNum = m_ILogicDataTimelineElem.LsmSerialNum;
                m_VideoFormat = m_ILogicDataTimelineElem.VideoFormat;
                m_PercentageCopiing = m_ILogicDataTimelineElem.PercentageCopiing;
                m_NbChannelAV = m_ILogicDataTimelineElem.NbChannelAV;
                m_ClipProtectIn = m_ILogicDataTimelineElem.ClipProtectIn;
                m_UserType = m_ILogicDataTimelineElem.UserType;
                m_ClipName = m_ILogicDataTimelineElem.ClipName;
                m_VarID = m_ILogicDataTimelineElem.VarID;
                m_DiffStatus = m_ILogicDataTimelineElem.DiffStatus;
                m_TCSourceTOD = m_ILogicDataTimelineElem.TCSourceTOD;
                m_TCSourceUSR = m_ILogicDataTimelineElem.TCSourceUSR;
                m_MSListID = m_ILogicDataTimelineElem.MSListID;
                m_IsInJobRestoreList = m_ILogicDataTimelineElem.IsInJobRestoreList;

                //CtrlDataTimelineElem
                m_ForeColor = m_ILogicDataTimelineElem.ForeColor;
                // Colors come from the clone like the wrappers. The track is not read here, so
                // m_Track keeps its earlier value.
                m_BackColor = m_ILogicDataTimelineElem.BackColor;

                // Unlike the values above, each tag list is read from the original argument, not
                // the clone. A non-null source list replaces the field with a new list, and a null
                // one leaves the field as it was. For example, a source with two GPI tags and a
                // null TagsSwap gives m_TagsGPI two new controller tags and keeps m_TagsSwap
                // unchanged.
                if (_ILogicDataTimelineElem.TagsSwap != null)
                {
                    m_TagsSwap = new List<ICtrlDataTimelineTag>();
                    foreach (ILogicDataTimelineTag i in _ILogicDataTimelineElem.TagsSwap)
                    {
                        // Each logic tag gets its own new controller tag from the factory, which
                        // is passed this method's name as a string. From on that tag then copies
                        // the logic tag's content, so the controller list never holds the logic
                        // tags themselves.
                        ICtrlDataTimelineTagInternal t = CtrlFactoryInternal.Instance.CreateICtrlDataTimelineTagInternal("DataTimelineElem.From()");
                        t.From(i);
                        m_TagsSwap.Add(t);
                    }
                }
                if (_ILogicDataTimelineElem.TagsGPI != null)
                {
                    m_TagsGPI = new List<ICtrlDataTimelineTag>();
                    foreach (ILogicDataTimelineTag i in _ILogicDataTimelineElem.TagsGPI)
                    {
                        ICtrlDataTimelineTagInternal t = CtrlFactoryInternal.Instance.CreateICtrlDataTimelineTagInternal("DataTimelineElem.From()");
                        t.From(i);
                        m_TagsGPI.Add(t);
                    }
                }
                if (_ILogicDataTimelineElem.TagsLevelOut != null)
                {
                    m_TagsLevelOut = new List<ICtrlDataTimelineTag>();
                    foreach (ILogicDataTimelineTag i in _ILogicDataTimelineElem.TagsLevelOut)
                    {
                        ICtrlDataTimelineTagInternal t = CtrlFactoryInternal.Instance.CreateICtrlDataTimelineTagInternal("DataTimelineElem.From()");
                        t.From(i);
                        m_TagsLevelOut.Add(t);
                    }
                }
                if (_ILogicDataTimelineElem.TagsLevelIn != null)
                {
                    m_TagsLevelIn = new List<ICtrlDataTimelineTag>();
                    foreach (ILogicDataTimelineTag i in _ILogicDataTimelineElem.TagsLevelIn)
                    {
                        ICtrlDataTimelineTagInternal t = CtrlFactoryInternal.Instance.CreateICtrlDataTimelineTagInternal("DataTimelineElem.From()");
                        t.From(i);
                        m_TagsLevelIn.Add(t);
                    }
                }
                if (_ILogicDataTimelineElem.TagsEffectGPI != null)
                {
                    m_TagsEffectGPI = new List<ICtrlDataTimelineTag>();
                    foreach (ILogicDataTimelineTag i in _ILogicDataTimelineElem.TagsEffectGPI)
                    {
                        ICtrlDataTimelineTagInternal t = CtrlFactoryInternal.Instance.CreateICtrlDataTimelineTagInternal("DataTimelineElem.From()");
                        t.From(i);
                        m_TagsEffectGPI.Add(t);
                    }
                }
                if (_ILogicDataTimelineElem.Locators != null)
                {
                    m_Locators = new List<ICtrlDataTimelineTag>();
                    foreach (ILogicDataTimelineTag i in _ILogicDataTimelineElem.Locators)
                    {
                        ICtrlDataTimelineTagInternal t = CtrlFactoryInternal.Instance.CreateICtrlDataTimelineTagInternal("DataTimelineElem.From()");
                        t.From(i);
                        m_Locators.Add(t);
                    }
                }
                // These four come last and are read from the clone; an exception in any tag
                // conversion above skips them.
                m_TypeMachine = m_ILogicDataTimelineElem.TypeMachine;
                m_IRQDuration = m_ILogicDataTimelineElem.IRQDuration;
                m_MediaItemID = m_ILogicDataTimelineElem.MediaItemID;
                m_UseClipName = m_ILogicDataTimelineElem.UseClipName;
			}
            
			catch (Exception _e)
			{
				// The exception is logged, not rethrown, so the caller of From gets no sign of
				// failure beyond the log entry and the partly updated fields.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
			}
		}
		

		/// <summary>
		/// Encode class's contents to corresponding interface logic object
		/// </summary>
		/// <returns>ILogicDataTimelineElem (interface logic) object</returns>
		public ILogicDataTimelineElem To()
		{
			try
			{
				// A new logic element is created on every call and stored in
				// m_ILogicDataTimelineElem. This drops the clone kept by From, and two calls
				// return two distinct objects.
				m_ILogicDataTimelineElem = LogicFactory.Instance.CreateILogicDataTimelineElem("DataTimelineElem.To()");
				// Each wrapper is read with an explicit conversion to its value type and written
				// into the Value of the matching wrapper on the new object, so the logic element
				// receives values, not this element's wrappers.
				m_ILogicDataTimelineElem.ID.Value = (int)m_ID;
				m_ILogicDataTimelineElem.TimelineTrackID.Value = (int)m_TimelineTrackID;
				m_ILogicDataTimelineElem.LsmTimeLineNum.Value = (ushort)m_LsmTimeLineNum;
				m_ILogicDataTimelineElem.LsmTrackNum.Value = (ushort)m_LsmTrackNum;
				m_ILogicDataTimelineElem.LsmElemNum.Value = (uint)m_LsmElemNum;
				m_ILogicDataTimelineElem.IRQIn.Value = (uint)m_IRQIn;
				m_ILogicDataTimelineElem.ClipLouthID.Value = (string)m_ClipLouthID;
                m_ILogicDataTimelineElem.TCIn.Value = (TimeCode)m_TCIn;
                m_ILogicDataTimelineElem.TCOut.Value = (TimeCode)m_TCOut;
				m_ILogicDataTimelineElem.TcTypeTransmitted.Value = (CIPRemoteConstants.TC_PRIMARY)m_TcTypeTransmitted;
				m_ILogicDataTimelineElem.FieldShortIn.Value = (uint)m_FieldShortIn;
				m_ILogicDataTimelineElem.FieldShortOut.Value = (uint)m_FieldShortOut;
				m_ILogicDataTimelineElem.SpeedN.Value = (short)m_SpeedN;
				m_ILogicDataTimelineElem.SpeedD.Value = (ushort)m_SpeedD;
				m_ILogicDataTimelineElem.EffectType.Value = (byte)m_EffectType;
				m_ILogicDataTimelineElem.EffectDuration.Value = (ushort)m_EffectDuration;
				m_ILogicDataTimelineElem.EffectPos.Value = (ushort)m_EffectPos;
				m_ILogicDataTimelineElem.Synchro.Value = (uint)m_Synchro;
				m_ILogicDataTimelineElem.Status.Value = (ushort)m_Status;
				m_ILogicDataTimelineElem.TagSize.Value = (ushort)m_TagSize;
				m_ILogicDataTimelineElem.FreezeMode.Value = (byte)m_FreezeMode;
				m_ILogicDataTimelineElem.TLVersion.Value = (byte)m_TLVersion;
				m_ILogicDataTimelineElem.SQLStatus.Value = (CIPRemoteConstants.SQLStatus)m_SQLStatus;
				m_ILogicDataTimelineElem.ElemLabel.Value = (string)m_label;
                m_ILogicDataTimelineElem.ClipLimitIn.Value = (TimeCode)m_ClipLimitIn;
                m_ILogicDataTimelineElem.ClipLimitOut.Value = (TimeCode)m_ClipLimitOut;
                m_ILogicDataTimelineElem.ClipTCIn.Value = (TimeCode)m_ClipTCIn;
                m_ILogicDataTimelineElem.ClipTCOut.Value = (TimeCode)m_ClipTCOut;
				m_ILogicDataTimelineElem.Black.Value = (bool)m_Black;
				m_ILogicDataTimelineElem.ClipID.Value = (int)m_ClipID;
				m_ILogicDataTimelineElem.SourceTracks.Value = (ushort)m_SourceTracks;
				m_ILogicDataTimelineElem.AudioTracks.Value = (ushort)m_AudioTracks;
				m_ILogicDataTimelineElem.Muted.Value = (byte)m_Muted;
				m_ILogicDataTimelineElem.SynchronizeGUID.Value = (string)m_SynchronizeGUID;
				m_ILogicDataTimelineElem.LsmID.Value = (string)m_LsmID;
				m_ILogicDataTimelineElem.LsmSerialNum.Value = (uint)m_LsmSerialNum;
				m_ILogicDataTimelineElem.VideoFormat.Value = (byte)m_VideoFormat;
				m_ILogicDataTimelineElem.PercentageCopiing.Value = (ushort)m_PercentageCopiing;
				m_ILogicDataTimelineElem.NbChannelAV.Value = (CIPRemoteConstants.AssetItemSLSMType)m_NbChannelAV;
				m_ILogicDataTimelineElem.ClipProtectIn.Value = (int)m_ClipProtectIn;
				m_ILogicDataTimelineElem.UserType.Value = (byte)m_UserType;
				m_ILogicDataTimelineElem.ClipName.Value = (string)m_ClipName;
				m_ILogicDataTimelineElem.VarID.Value = (string)m_VarID;
				m_ILogicDataTimelineElem.DiffStatus.Value = (byte)m_DiffStatus;
				m_ILogicDataTimelineElem.TCSourceTOD.Value = (TimeCode)m_TCSourceTOD;
				m_ILogicDataTimelineElem.TCSourceUSR.Value = (TimeCode)m_TCSourceUSR;	
				m_ILogicDataTimelineElem.MSListID.Value = (int)m_MSListID;
				m_ILogicDataTimelineElem.IsInJobRestoreList.Value = (bool)m_IsInJobRestoreList;

                //ILogicDataTimelineElem
                m_ILogicDataTimelineElem.ForeColor = m_ForeColor;
                m_ILogicDataTimelineElem.BackColor = m_BackColor;
                // A null track is skipped, leaving the new logic element's Track as the factory
                // created it; otherwise the track is converted with its own To.
                if (m_Track != null)
                {
                    m_ILogicDataTimelineElem.Track = m_Track.To();
                }
                // Null tag lists are skipped the same way. A non-null list, even an empty one,
                // becomes a new logic list with one converted tag per entry, in the same order.
                if (m_TagsSwap != null)
                {
                    m_ILogicDataTimelineElem.TagsSwap = new List<ILogicDataTimelineTag>();
                    // The foreach casts each entry to ICtrlDataTimelineTagInternal. An entry that
                    // does not implement it throws InvalidCastException, which is caught below,
                    // and To returns null.
                    foreach (ICtrlDataTimelineTagInternal i in m_TagsSwap)
                    {
                        m_ILogicDataTimelineElem.TagsSwap.Add(i.To());
                    }
                }
                if (m_TagsGPI != null)
                {
                    m_ILogicDataTimelineElem.TagsGPI = new List<ILogicDataTimelineTag>();
                    foreach (ICtrlDataTimelineTagInternal i in m_TagsGPI)
                    {
                        m_ILogicDataTimelineElem.TagsGPI.Add(i.To());
                    }
                }
                if (m_TagsLevelOut != null)
                {
                    m_ILogicDataTimelineElem.TagsLevelOut = new List<ILogicDataTimelineTag>();
                    foreach (ICtrlDataTimelineTagInternal i in m_TagsLevelOut)
                    {
                        m_ILogicDataTimelineElem.TagsLevelOut.Add(i.To());
                    }
                }
                if (m_TagsLevelIn != null)
                {
                    m_ILogicDataTimelineElem.TagsLevelIn = new List<ILogicDataTimelineTag>();
                    foreach (ICtrlDataTimelineTagInternal i in m_TagsLevelIn)
                    {
                        m_ILogicDataTimelineElem.TagsLevelIn.Add(i.To());
                    }
                }
                if (m_TagsEffectGPI != null)
                {
                    m_ILogicDataTimelineElem.TagsEffectGPI = new List<ILogicDataTimelineTag>();
                    foreach (ICtrlDataTimelineTagInternal i in m_TagsEffectGPI)
                    {
                        m_ILogicDataTimelineElem.TagsEffectGPI.Add(i.To());
                    }
                }
                if (m_Locators != null)
                {
                    m_ILogicDataTimelineElem.Locators = new List<ILogicDataTimelineTag>();
                    foreach (ICtrlDataTimelineTagInternal i in m_Locators)
                    {
                        m_ILogicDataTimelineElem.Locators.Add(i.To());
                    }
                }
                // These last four are read through their properties rather than the fields, and
                // those properties return the same objects.
                m_ILogicDataTimelineElem.TypeMachine = TypeMachine;
                m_ILogicDataTimelineElem.IRQDuration.Value = (uint)IRQDuration;
                m_ILogicDataTimelineElem.MediaItemID.Value = (int)MediaItemID;
                m_ILogicDataTimelineElem.UseClipName.Value = (bool)UseClipName;

                // The returned object is the one stored in m_ILogicDataTimelineElem, not a copy.
                return m_ILogicDataTimelineElem;
			}
			catch (Exception _e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
				// Callers get null on any failure and have to check for it. If the failure came
				// after the factory call, m_ILogicDataTimelineElem already points to the partly
				// filled new object.
				return null;
			}
		}
	}
	
}
