using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using IpdDataObject;


using TleDataClasses;

using UserManager;




using TimeLineObjects;
using TimeLineObjects.Commands;

using UndoManager;

using MacroCommandes;

using CLog = Log.CLog;

using ErrorManager;

using TORVOLINMessageBox;

using Shortcut;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
	public abstract partial class TleController : IDisposable
	{

		protected static int m_LogType = 22;

		protected delegate void m_SelTagsDelegate(TleTagSelection[] tagList, string _type);

		protected delegate bool m_SetCmdDelegate(TimeLineCommand _command);

		private delegate void m_SetNowLineDelegate(TimeCode _tc, bool _refresh);

		protected delegate bool m_ShortcutDelegate(CShortcutList.CONST _shortcut);

		protected delegate void m_TCDelegate(TimeCode _tc);

		public void MarkOut()
		{

			try
			{
				// Replace mode sets no out point, and nothing is marked when the controller has no
				// channel.
				if (!m_TleModeManager.IsReplaceMode && m_ITimeLineController.HasChannel())
				{
					//Set MarkOut
					m_ITimeLineController.MarkOut((TimeCode)m_model.TimeLine.NowLineTC.Clone());

					// The view receives the live NowLineTC rather than the clone handed to MarkOut
					// above, so anything that keeps it shares the model's instance.
					PerformSetMarkOutInView(m_model.TimeLine.NowLineTC);

					//affichage du repere out sur le freeze a la repopulation
					this.ITimeLineController.OSDSetOut(m_model.TimeLine.NowLineTC.ToIRQWithDate());
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void RoundTCForProgressiveMode(ClipInfo _clipInfo)
		{
			try
			{
				if (_clipInfo.VideoFormat == 20  || _clipInfo.VideoFormat == 18 || _clipInfo.VideoFormat == 17)
				{
					// The low three bits of the format code are passed to the TimeCode
					// constructor; with formats 17, 18 and 20 this gives 1, 2 and 4, and IRQ1 is
					// then a single-field step.
					TimeCode IRQ1 = new TimeCode((byte)(_clipInfo.VideoFormat & 0x07));
					IRQ1.SetIRQ(1);

					// Il est possible que certains MXF ne respectent pas bien la convention 
					// sur les in et out de TimeCode en mode progressif i.e ils ne sont pas 
					// sur des TimeCodes ILV
					// Une rustine qui permet de tout de meme synchroniser le media 
					// est de decaler d'une trame les in et out concernes

					if (_clipInfo.TCIn.Parity)
						_clipInfo.TCIn = TimeCode.AddTimeCode(_clipInfo.TCIn, IRQ1);
					// In points move forward and out points move back, so a shifted pair only ever
					// narrows the clip and never reaches outside the source media.
					if (_clipInfo.TCOut.Parity)
						_clipInfo.TCOut = TimeCode.SubTimeCode(_clipInfo.TCOut, IRQ1);

					// Limits get the same one-field shift as TCIn and TCOut so the in and out
					// points stay within their limits after rounding.
					if (_clipInfo.LimitIn.Parity)
						_clipInfo.LimitIn = TimeCode.AddTimeCode(_clipInfo.LimitIn, IRQ1);
					if (_clipInfo.LimitOut.Parity)
						_clipInfo.LimitOut = TimeCode.SubTimeCode(_clipInfo.LimitOut, IRQ1);

				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void checkMutedTracks()
		{
			try
			{
				// Tracks are re-muted one call per muted track; unmuted tracks are left as the
				// controller has them.
				if (m_model.TimeLine != null)
				{
					foreach (TleTrack track in m_model.TimeLine.TrackList)
					{
						if (track.Muted)
							m_ITimeLineController.MuteTrack(true, (short) (1 << track.Num));
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
	}

	/// <summary>
	/// An element of a track used for track management.
	/// </summary>
	public class TimeLineCommandItem
	{
		/// <summary>
		/// Premier track
		/// </summary>
		public ushort track;

		/// <summary>
		/// Seconde track si existe
		/// </summary>
		public ushort addTrack;

		/// <summary>
		/// la commande.
		/// </summary>
		public TimeLineCommand command;

		/// <summary>
		/// Default constructor for a TimeLineCommandItem
		/// </summary>
		/// <param name="_track"></param>
		/// <param name="_command"></param>
		public TimeLineCommandItem(ushort _track, TimeLineCommand _command)
		{
			track = _track;
			command = _command;
		}

		/// <summary>
		/// Constructor for a TimeLineCommandItem with 2 tracks
		/// </summary>
		/// <param name="_track"></param>
		/// <param name="_addTrack"></param>
		/// <param name="_command"></param>
		public TimeLineCommandItem(ushort _track, ushort _addTrack, TimeLineCommand _command) : this(_track, _command)
		{
			// Zero in addTrack means no second track when the single-track constructor is used.
			addTrack = _addTrack;
		}
	}

	/// <summary>
	/// An element of a track used for track management.
	/// </summary>
	public class TimeLineItemItem
	{
		/// <summary>
		/// Premier track
		/// </summary>
		public ushort track;

		/// <summary>
		/// Seconde track si existe
		/// </summary>
		public ushort addTrack;

		/// <summary>
		/// l'element.
		/// </summary>
		public TimelineMoveItem obj;


		public TimeLineItemItem(ushort _track, TimelineMoveItem _obj)
		{
			track = _track;
			obj = _obj;
		}

		/// <summary>
		/// Constructor for a TimeLineItemItem with 2 tracks
		/// </summary>
		/// <param name="_track"></param>
		/// <param name="_addTrack"></param>
		/// <param name="_obj"></param>
		public TimeLineItemItem(ushort _track, ushort _addTrack, TimelineMoveItem _obj)
			: this(_track, _obj)
		{
			// Zero in addTrack means no second track when the single-track constructor is used.
			addTrack = _addTrack;
		}
	}
}
