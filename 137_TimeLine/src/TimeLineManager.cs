/*
 * Runs timeline edit commands and playback requests, catching and logging every error so that
 * callers never receive an exception. Each edit method calls the command's XTCommand with three
 * values: the connection's pAVSP, the user ID read from UserManager at call time, and the route
 * value the caller passed in. Play, Pause and Cue choose their path from the model's TimeLineMode.
 * XT mode goes to the XTTimeLineManager singleton, TTL mode does nothing, and any other mode
 * raises an exception that the same method catches and logs. One shared instance, built by the
 * static constructor, also keeps the last selected XT number and bin list for other code to read
 * and write.
 */
using System;
using System.Collections.Generic;
using IpdConnection;
using IpdContextMenu;
using IpdDataObject;
using LorviDor;
using LanlaVo;
using TimeLineObjects;
using TimeLineObjects.Commands;
using UndoManager;
using IpdClientDB;
using PlayerControler;

namespace TimeLine
{
    /// <summary>
    /// A singleton whose edit methods carry no state of their own, so the outcome of each call
    /// depends only on its arguments and the current user ID.
    /// </summary>
    class TimeLineManager
    {
        /// <summary>
        /// Assigned once by the static constructor. Because the constructor is private, this field
        /// is the only way to reach a manager.
        /// </summary>
        public static TimeLineManager TimeLineMgr;

        /// <summary>
        /// Built once in the private constructor from fixed arguments.
        /// </summary>
        private CAVSP.CAVSP m_AVSP;

        private int m_lastSelectedXT;

        /// <summary>
        /// Plain storage with no range check. It holds whatever value a caller last set.
        /// </summary>
        public int LastSelectedXT
        {
          get { return m_lastSelectedXT; }
          set { m_lastSelectedXT = value; }
        }

        /// <summary>
        /// The log category passed with every caught exception in this class, so all of its
        /// failures are logged under one type.
        /// </summary>
        int m_LogType = 89;

        //------------------------------------------------------------
        // Constructor
        //------------------------------------------------------------
        static TimeLineManager()
        {
            // The runtime runs this before TimeLineMgr is first read, so readers never see null.
            // If the constructor throws, the runtime wraps the error in a
            // TypeInitializationException, and every later use of the class fails the same way.
            TimeLineMgr = new TimeLineManager();
        }
        
        private TimeLineManager()
        {
            // The CAVSP arguments are constants, so every run builds an identical object.
            m_AVSP = new CAVSP.CAVSP(new IpdDataObject.Version((byte)1, (byte)1, (byte)1),
                                false,
                                (byte)3,
                                new[] { 1, 4, 6 });
            
        }


        /// <summary>
        /// Starts as an empty list, not null. The setter below replaces the whole list and accepts
        /// null, so readers cannot count on a list being there.
        /// </summary>
        private System.Collections.Generic.List<int> m_lastSelectedBin = new System.Collections.Generic.List<int>();

        public System.Collections.Generic.List<int> lastSelectedBin
        {
          get { return m_lastSelectedBin; }
          set { m_lastSelectedBin = value; }
        }

      /// <summary>
      /// Begin Insert a clip
      /// </summary>
        public void InsertClip(InsertElemCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
        {
          // Every edit wrapper below uses the same pattern: one call to XTCommand inside a try
          // block, with any exception logged and swallowed.
          try
          {
            // The user ID is read on every call, so a change of user takes effect on the next
            // command. A null _command or _ipdConnection causes a NullReferenceException, which
            // the handler below catches.
            _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                         _rout);
          }
          catch (Exception e)
          {
            // The exception is logged, not rethrown, so the caller gets no signal that the insert
            // failed.
            Log.CLog.Log.AddException(m_LogType, e);
          }
        }

      /// <summary>
      /// Resize clip
      /// </summary>
        public void ResizeClip(ResizeElemCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
        {
            try
            {
              // Same three arguments as InsertClip. _rout is passed through unchanged.
              _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                            _rout);
            }
            catch (Exception e)
            {
              Log.CLog.Log.AddException(m_LogType, e);
            }
        }

      /// <summary>
      /// Roll clip
      /// </summary>
        public void Roll(RollCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
        {
            try
            {
              // Any failure inside the roll command ends up only in the log.
              _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                         _rout);
            }
            catch (Exception e)
            {
              Log.CLog.Log.AddException(m_LogType, e);
            }
        }

      /// <summary>
      /// Slip clip
      /// </summary>
        public void Slip(SlipCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
        {
            try
            {
              // The slip work is left entirely to the command object.
              _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                         _rout);
            }
            catch (Exception e)
            {
              Log.CLog.Log.AddException(m_LogType, e);
            }
        }

      /// <summary>
      /// Slide clip
      /// </summary>
        public void Slide(SlideCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
        {
            try
            {
              // The slide work is left entirely to the command object.
              _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                         _rout);
            }
            catch (Exception e)
            {
              Log.CLog.Log.AddException(m_LogType, e);
            }
        }

      /// <summary>
      /// Replace clip
      /// </summary>
        public void Replace(ReplaceCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
        {
            try
            {
              // The replace work is left entirely to the command object.
              _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                            _rout);
            }
            catch (Exception e)
            {
              Log.CLog.Log.AddException(m_LogType, e);
            }
        }

      /// <summary>
      /// Update transition
      /// </summary>
      public void UpdateTransition(UpdateTransitionCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
      {
        try
        {
          // Sends the transition change the same way as the clip edits.
          _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
            _rout);
        }
        catch (Exception e)
        {
          Log.CLog.Log.AddException(m_LogType, e);
        }
      }

      /// <summary>
      /// Works like the other edit wrappers, this time with a speed command.
      /// </summary>
      public void UpdateSpeed(UpdateSpeedCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
      {
        try
        {
          _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
            _rout);
        }
        catch (Exception e)
        {
          Log.CLog.Log.AddException(m_LogType, e);
        }
      }

      /// <summary>
      /// Cut a clip
      /// </summary>
        public void CutElem(CutElemCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
        {
            try
            {
              // Any exception from the cut command is logged and swallowed.
              _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                        _rout);
            }
            catch (Exception e)
            {
              Log.CLog.Log.AddException(m_LogType, e);
            }
        }

      /// <summary>
      /// Remove a clip
      /// </summary>
        public void RemoveClip(RemoveElemCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
        {
            try
            {
              // Removal failures are only logged, so callers that update their own state after
              // this call can fall out of step with the server.
              _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                         _rout);
            }
            catch (Exception e)
            {
              Log.CLog.Log.AddException(m_LogType, e);
            }
        }

      /// <summary>
      /// Move a clip
      /// </summary>
        public void MoveClip(MoveElemCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
        {
            try
            {
              // Sends the move command with the current user ID.
              _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                         _rout);
            }
            catch (Exception e)
            {
              Log.CLog.Log.AddException(m_LogType, e);
            }
        }

      /// <summary>
      /// Tag edits use the same wrapper pattern as the clip edits.
      /// </summary>
      public void InsertTag(InsertTagCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
        {
            try
            {
              _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                         _rout);
            }
            catch (Exception e)
            {
              Log.CLog.Log.AddException(m_LogType, e);
            }
        }

      public void UpdateTag(UpdateTagCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
        {
            try
            {
              // Update failures are logged under m_LogType only.
              _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                         _rout);
            }
            catch (Exception e)
            {
              Log.CLog.Log.AddException(m_LogType, e);
            }
        }

      public void RemoveTag(RemoveTagCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
        {
            try
            {
              // Sends the tag removal with the current user ID.
              _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                         _rout);
            }
            catch (Exception e)
            {
              Log.CLog.Log.AddException(m_LogType, e);
            }
        }

      public void OffsetTag(OffsetTagCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
        {
            try
            {
              // Sends the tag offset with the current user ID.
              _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                        _rout);
            }
            catch (Exception e)
            {
              Log.CLog.Log.AddException(m_LogType, e);
            }
        }

      public void AudioLevelRange(AudioLevelRangeCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
      {
        try
        {
          // Sends the audio level range command with the current user ID.
          _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                    _rout);
        }
        catch (Exception e)
        {
          Log.CLog.Log.AddException(m_LogType, e);
        }

      }

      /// <summary>
      /// Despite its name, this method sends an AudioLevelRemoveCommand.
      /// </summary>
      public void RemoveRangeTag(AudioLevelRemoveCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
      {
        try
        {
          _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                     _rout);
        }
        catch (Exception e)
        {
          Log.CLog.Log.AddException(m_LogType, e);
        }
      }

      public void AudioLevelReset(AudioLevelResetCommand _command, IpdConnection.IpdConnection _ipdConnection, uint _rout)
      {
        try
        {
          // Sends the audio level reset command with the current user ID.
          _command.XTCommand(_ipdConnection.pAVSP, UserManager.CUserManager.UserManager.UserID,
                                     _rout);
        }
        catch (Exception e)
        {
          Log.CLog.Log.AddException(m_LogType, e);
        }

      }

      #region Play / Pause / Cue

      /// <summary>
      /// The model stores its mode as an int, so each comparison casts the ETimeLineMode value to
      /// int.
      /// </summary>
      public void Play(TimeLineModel _model, CPlayerControler _PlayerControler)
      {
        try
        {
          // Only XT mode starts playback. TTL mode falls through with no action and no error.
          if (_model.TimeLineMode == (int) TimeLineModel.ETimeLineMode.XT)
          {
            XTTimeLineManager.XTTimeLineMgr.Play(_PlayerControler);
          }
          else if (_model.TimeLineMode != (int) TimeLineModel.ETimeLineMode.TTL)
            throw new Exception("TimeLineManager - Play - TimeLine Mode not supported");
        }
        catch (Exception e)
        {
          // This also catches the unsupported-mode exception thrown just above, so an unknown mode
          // leaves only a log entry.
          Log.CLog.Log.AddException(m_LogType, e);
        }

      }

      public void Pause(TimeLineModel _model, CPlayerControler _PlayerControler)
      {
        try
        {
          // Same dispatch as Play: XT pauses, TTL does nothing, and any other mode is logged as
          // unsupported.
          if (_model.TimeLineMode == (int)TimeLineModel.ETimeLineMode.XT)
          {
            XTTimeLineManager.XTTimeLineMgr.Pause(_PlayerControler);
          }
          else if (_model.TimeLineMode != (int)TimeLineModel.ETimeLineMode.TTL)
            throw new Exception("TimeLineManager - Pause - TimeLine Mode not supported");
        }
        catch (Exception e)
        {
          Log.CLog.Log.AddException(m_LogType, e);
        }
      }

      public void Cue(TimeLineModel _model, CPlayerControler _PlayerControler)
      {
        try
        {
          // Returns without cueing when there is no timeline, no tracks, or no elements on the
          // first track. Only track 0 is checked: with an empty first track and a clip on the
          // second, nothing is cued.
          if (_model.TimeLine == null || _model.TimeLine.Tracks == null || _model.TimeLine.Tracks.Count == 0 ||
              _model.TimeLine.Tracks[0].Elems == null || _model.TimeLine.Tracks[0].Elems.Count == 0)
            return;

          if (_model.TimeLineMode == (int)TimeLineModel.ETimeLineMode.XT)
          {
            // LsmTimeLineNum is cast to short, which wraps in C#'s default unchecked context. For
            // example, 40000 becomes -25536.
            XTTimeLineManager.XTTimeLineMgr.Cue(_PlayerControler, (short)_model.TimeLine.LsmTimeLineNum);
          }
          else if (_model.TimeLineMode != (int)TimeLineModel.ETimeLineMode.TTL)
            throw new Exception("TimeLineManager - Cue - TimeLine Mode not supported");
        }
        catch (Exception e)
        {
          // Errors from the cue call and from an unsupported mode are both logged here.
          Log.CLog.Log.AddException(m_LogType, e);
        }
      }

      #endregion Play / Pause / Cue

    }
}
