/*
 * Carries a timeline replace-tag record on the controller side and converts it to and from the
 * logic-layer interface. From clones the logic object, takes the clone's track, IRQ, offset and
 * type fields, and copies its parameter bytes into a new array of TAG_MAX_PARAM_SIZE. To builds a
 * new logic object through the factory and writes the same values back. Both catch and log any
 * exception, so a failed From keeps whatever fields it had already replaced and a failed To
 * returns null.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	internal class DataTimelineReplaceTag : ICtrlDataTimelineReplaceTagInternal
	{
		#region Class members
		protected string m_LogType = "CtrlData";

		private ILogicDataTimelineReplaceTag m_ILogicDataTimelineReplaceTag;

		#endregion

		#region Access on Data
		protected DataPrimitif<UInt16> m_TagTrack = new DataPrimitif<UInt16>();
		public DataPrimitif<UInt16> TagTrack
		{
			get { return m_TagTrack; }
		}

		protected DataPrimitif<UInt32> m_IRQIn = new DataPrimitif<UInt32>();
		public DataPrimitif<UInt32> IRQIn
		{
			get { return m_IRQIn; }
		}

		protected DataPrimitif<UInt32> m_Offset = new DataPrimitif<UInt32>();
		public DataPrimitif<UInt32> Offset
		{
			get { return m_Offset; }
		}

		protected DataPrimitif<Byte> m_Type = new DataPrimitif<Byte>();
		public DataPrimitif<Byte> Type
		{
			get { return m_Type; }
		}

		/// <summary>
		/// Starts at the maximum parameter size, so Param is non-null until a caller assigns null
		/// through the setter.
		/// </summary>
		private Byte[] m_Param = new Byte[(Int32)LogicTimelineConstants.TAG_MAX_PARAM_SIZE];
		public Byte[] Param
		{
			get { return m_Param; }
			set { m_Param = value; }
		}
		#endregion

		#region ICtrlDataBaseInternal Members

		public void From(ILogicDataTimelineReplaceTag _ILogicDataTimelineReplaceTag)
		{
			try
			{
				m_ILogicDataTimelineReplaceTag = (ILogicDataTimelineReplaceTag)_ILogicDataTimelineReplaceTag.Clone();
				m_TagTrack = m_ILogicDataTimelineReplaceTag.TagTrack;
				m_IRQIn = m_ILogicDataTimelineReplaceTag.IRQIn;
				m_Offset = m_ILogicDataTimelineReplaceTag.Offset;
				m_Type = m_ILogicDataTimelineReplaceTag.Type;
				// A null source Param keeps the previous bytes. Otherwise the bytes go into a
				// zeroed array of the maximum size, so a shorter source ends zero-padded; a longer
				// one throws inside the loop and is logged.
				if (_ILogicDataTimelineReplaceTag.Param != null)
				{
					m_Param = new Byte[(Int32)LogicTimelineConstants.TAG_MAX_PARAM_SIZE];
					int i = 0;
					foreach (byte iParam in _ILogicDataTimelineReplaceTag.Param)
					{
						m_Param[i] = iParam;
						i++;
					}
				}
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		public ILogicDataTimelineReplaceTag To()
		{
			try
			{
				// Each call builds a new logic object and overwrites the clone stored by From.
				m_ILogicDataTimelineReplaceTag = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicDataTimelineReplaceTag("DataTimelineReplaceTag.To()");
				m_ILogicDataTimelineReplaceTag.TagTrack.Value = this.TagTrack;
				m_ILogicDataTimelineReplaceTag.IRQIn.Value = this.IRQIn;
				m_ILogicDataTimelineReplaceTag.Offset.Value = this.Offset;
				m_ILogicDataTimelineReplaceTag.Type.Value = this.Type;
				if (m_Param != null)
				{
					m_ILogicDataTimelineReplaceTag.Param = new Byte[(Int32)LogicTimelineConstants.TAG_MAX_PARAM_SIZE];
					int i = 0;
					foreach (byte iParam in m_Param)
					{
						m_ILogicDataTimelineReplaceTag.Param[i] = iParam;
						i++;
					}
				
				}
				return m_ILogicDataTimelineReplaceTag;

			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return null;
		}

		#endregion

	}

}
