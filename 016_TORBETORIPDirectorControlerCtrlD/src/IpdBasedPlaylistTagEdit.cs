/*
 * A view-model that holds the editable state of one playlist tag: its timecodes, in and out
 * bounds, comment, tag type, video format and selection flags. Each property setter compares the
 * new value with its backing field using != and calls the base class's OnPropertyChanged with the
 * property name only when they differ, so bound views are not notified of writes that change
 * nothing. The properties are independent of each other; no setter validates or updates another
 * property, so callers keep any relation between them, such as TcIn against TcOut.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	internal class IpdBasedPlaylistTagEdit : GfxViewModelBase, ICtrlIpdBasedPlaylistTagEdit
	{

		#region ICtrlIpdBasedPlaylistTagEdit Members

		/// <summary>
		/// TC and TCOldValue have the same type and separate change notifications; nothing here
		/// copies one into the other, so callers must fill TCOldValue themselves.
		/// </summary>
		private TimeCodeGlobalInfo m_TC;
		private TimeCodeGlobalInfo m_TCOldValue;
		private Boolean m_Checked;
		private Boolean m_IsBlackClip;
		private Boolean m_IsSelected;
		private UInt32 m_CurrentField;
		private TimeCode m_TcOut;
		private TimeCode m_TcIn;
		private CtrlTagTypeEnum m_TagType;
		private ICtrlIpdBasedPlaylistTag m_Tag;

		/// <summary>
		/// The bounds are unsigned, so they cannot go below zero; no check here keeps BorneIN at or
		/// below BorneOUT.
		/// </summary>
		private UInt32 m_BorneOUT;
		private UInt32 m_BorneIN;
		private String m_Comment;
		private Byte m_VideoFormat;

		public ICtrlIpdBasedPlaylistTag Tag
		{
			get
			{
				return m_Tag;
			}
			set
			{
				// The change check makes a repeated assignment of the same value a no-op that
				// raises no PropertyChanged event.
				if (m_Tag != value)
				{
					m_Tag = value;
					OnPropertyChanged("Tag");
				}
			}
		}

		public TimeCodeGlobalInfo TC
		{
			get
			{
				return m_TC;
			}
			set
			{
				if (m_TC != value)
				{
					m_TC = value;
					OnPropertyChanged("TC");
				}
			}
		}

		public TimeCodeGlobalInfo TCOldValue
		{
			get
			{
				return m_TCOldValue;
			}
			set
			{
				if (m_TCOldValue != value)
				{
					m_TCOldValue = value;
					OnPropertyChanged("TCOldValue");
				}
			}
		}

		public Boolean Checked
		{
			get
			{
				return m_Checked;
			}
			set
			{
				if (m_Checked != value)
				{
					m_Checked = value;
					OnPropertyChanged("Checked");
				}
			}
		}
		public CtrlTagTypeEnum TagType
		{
			get
			{
				return m_TagType;
			}
			set
			{
				if (m_TagType != value)
				{
					m_TagType = value;
					OnPropertyChanged("TagType");
				}
			}
		}

		public Byte VideoFormat
		{
			get
			{
				return m_VideoFormat;
			}
			set
			{
				if (m_VideoFormat != value)
				{
					m_VideoFormat = value;
					OnPropertyChanged("VideoFormat");
				}
			}
		}

		public String Comment
		{
			get
			{
				return m_Comment;
			}
			set
			{
				if (m_Comment != value)
				{
					m_Comment = value;
					OnPropertyChanged("Comment");
				}
			}
		}

		public UInt32 BorneIN
		{
			get
			{
				return m_BorneIN;
			}
			set
			{
				if (m_BorneIN != value)
				{
					m_BorneIN = value;
					OnPropertyChanged("BorneIN");
				}
			}
		}

		public UInt32 BorneOUT
		{
			get
			{
				return m_BorneOUT;
			}
			set
			{
				if (m_BorneOUT != value)
				{
					m_BorneOUT = value;
					OnPropertyChanged("BorneOUT");
				}
			}
		}

		public TimeCode TcIn
		{
			get
			{
				return m_TcIn;
			}
			set
			{
				if (m_TcIn != value)
				{
					m_TcIn = value;
					OnPropertyChanged("TcIn");
				}
			}
		}

		public TimeCode TcOut
		{
			get
			{
				return m_TcOut;
			}
			set
			{
				if (m_TcOut != value)
				{
					m_TcOut = value;
					OnPropertyChanged("TcOut");
				}
			}
		}

		public UInt32 CurrentField
		{
			get
			{
				return m_CurrentField;
			}
			set
			{
				if (m_CurrentField != value)
				{
					m_CurrentField = value;
					OnPropertyChanged("CurrentField");
				}
			}
		}

		public Boolean IsSelected
		{
			get
			{
				return m_IsSelected;
			}
            set
            {
                if (m_IsSelected != value)
                {
                    m_IsSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
		}

		public Boolean IsBlackClip
		{
			get
			{
				return m_IsBlackClip;
			}
			set
			{
                if (m_IsBlackClip != value)
                {
				m_IsBlackClip = value;
                    OnPropertyChanged("IsBlackClip");
                }
            }
		}

		/// <summary>
		/// Overrides the base class's disposal hook with an empty body, so disposing this object
		/// releases nothing of its own.
		/// </summary>
		protected override void Dispose ( Boolean _explicit )
		{
		}

		#endregion


	}
}
