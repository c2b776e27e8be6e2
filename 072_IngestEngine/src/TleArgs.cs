/*
 * Carries the data of timeline events (scroll limits, zoom, clicks, record control presses, mouse
 * moves, and new, moved or resized blocks) from the timeline to its handlers as EventArgs
 * subclasses. Where a constructor takes a TleTrackInstance, it stores the result of Clone() rather
 * than the caller's instance, while lists and time codes are kept as passed. MouseMoveEventArgs
 * marks its in-tracks point with TleGraphics.EmptyPoint until coordinates are set, and its Clone
 * reports failure by logging and returning null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;

using LorviDor;

using IngestObject;

using CLog = Log.CLog;
using System.Drawing;



using IpdGraphics;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
    public class LimitsChangedEventArgs : EventArgs
    {
        // Xin limits
        // Xout
        // TimeLine
        public ulong xIn = 0;
        public ulong xOut = 0;
        public List<TleTrackInstance> visibleTleTrackInstance = null;

        /// <summary>
        /// The range is stored as given; the constructor does not check that xIn is below xOut.
        /// </summary>
        public LimitsChangedEventArgs(ulong _xIn, ulong _xOut, List<TleTrackInstance> _visibleTleTrackInstance)
        {
            xIn = _xIn;
            xOut = _xOut;
            visibleTleTrackInstance = _visibleTleTrackInstance;
        }
    }

    /*      EventArgs want about the selected new Zoom coefficient     */
    public class ZoomLevelChangedEventArgs : EventArgs
    {
        // Time Line coef
        public ZoomLevel level;

        public ZoomLevelChangedEventArgs(ZoomLevel _level)
        {
            level = _level;
        }
    }

    public class ClickEventArgs : EventArgs
    {
        public List<CBlock> blocks = null;
        public Point mousePos;
        public TleTrackInstance tleTrackInstance = null;
        public MouseButtons button;
        public bool shift;
        public bool control;

        public ClickEventArgs(List<CBlock> _list, Point _p, TleTrackInstance _tleTrackInstance,
            bool _shift, bool _ctrl, MouseButtons _buttons)
        {
            blocks = _list;
            mousePos = _p;
            // The event keeps what Clone returns, so later changes to the caller's track object
            // are not read through this field.
            tleTrackInstance = _tleTrackInstance.Clone();
            shift = _shift;
            control = _ctrl;
            button = _buttons;
        }
    }

    public class DoubleClickEventArgs : EventArgs
    {
        public CBlock block = null;

        public DoubleClickEventArgs(CBlock _block)
        {
            block = _block;
        }
    }

    public class ControlButtonEventArgs : EventArgs
    {
        public TleTrackInstance tleTrackInstance = null;
        public RecControlType button;
        public bool ctrlPressed = false;

        public ControlButtonEventArgs(TleTrackInstance _tleTrackInstance, RecControlType _button, bool _ctrlPressed)
        {
            tleTrackInstance = _tleTrackInstance.Clone();
            button = _button;
            ctrlPressed = _ctrlPressed;
        }
    }

    public class MouseMoveEventArgs : EventArgs
    {
        public MouseButtons buttons;
        public TimeCode tc = null;
        public TleTrackInstance track=null;
        public Point mousePt;
        public Point mousePtInTracks;

        //Init
        public MouseMoveEventArgs()
        {
            // EmptyPoint acts as the "not yet computed" marker that MousePtInTracksInit tests
            // against.
            mousePtInTracks = TleGraphics.EmptyPoint;
        }

        public bool MousePtInTracksInit
        {
            get
            {
                // Both coordinates must differ from the marker, so a point that matches EmptyPoint
                // in only X or only Y still counts as not initialised.
                return ( (mousePtInTracks.X != TleGraphics.EmptyPoint.X) && (mousePtInTracks.Y != TleGraphics.EmptyPoint.Y) );
            }
        }

        public MouseMoveEventArgs Clone()
        {
            try
            {
                MouseMoveEventArgs mouseArgs = new MouseMoveEventArgs();
                mouseArgs.buttons = buttons;
                // Any exception here, such as one from a null tc or track, is caught below, so
                // callers must handle a null return.
                mouseArgs.tc = (TimeCode)tc.Clone();
                mouseArgs.track = track.Clone();
                // Point is a struct, so both points are copied by value into the clone.
                mouseArgs.mousePt = mousePt;
                mouseArgs.mousePtInTracks = mousePtInTracks;
                return mouseArgs;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Category number passed to CLog when Clone logs an exception.
        /// </summary>
        static int m_LogType = 17;
    }

    public class NewBlockEventArgs : EventArgs
    {
        public List<TleTrackInstance> tleTrackInstance = null;
        public TimeCode tcin;
        public TimeCode tcout;
        public bool snap;
        public bool allSubtracks;

        public NewBlockEventArgs(List<TleTrackInstance> _tleTrackInstance, TimeCode _tcin, TimeCode _tcout, bool _snap, bool _allSubtrack)
        {
            // The list is stored by reference, so adding to or removing from the caller's list
            // later changes what handlers see.
            tleTrackInstance = _tleTrackInstance;
            tcin = _tcin;
            tcout = _tcout;
            snap = _snap;
            allSubtracks = _allSubtrack;
        }
    }

    public class MoveBlockEventArgs : EventArgs
    {
        public CBlock block=null;
        public TleTrackInstance oldTrack = null;
        public TleTrackInstance newTrack = null;
        public TimeCode newTC = null;
        public bool snap;
        public List<SourceCtrlSourceItem> DestinationSourceItems = null;

        public MoveBlockEventArgs(CBlock _block, TleTrackInstance _oldTrack,
            TleTrackInstance _newTrack, TimeCode _newTC, bool _snap,
            List<SourceCtrlSourceItem> _DestinationSourceItems)
        {
            block = _block;
            // Both track instances go through Clone, while the block, newTC and the destination
            // list are kept as the caller's objects.
            oldTrack = _oldTrack.Clone();
            newTrack = _newTrack.Clone();
            newTC = _newTC;
            snap = _snap;
            DestinationSourceItems = _DestinationSourceItems;
        }
    }

    public class ResizeBlockEventArgs : EventArgs
    {
        public CBlock block = null;
        public TleTrackInstance tleTrackInstance = null;
        public TimeCode tcin = null;
        public TimeCode tcout = null;

        public ResizeBlockEventArgs(CBlock _block, TleTrackInstance _tleTrackInstance, TimeCode _tcin, TimeCode _tcout, bool _snap)
        {
            block = _block;
            // Only the track goes through Clone; tcin and tcout are kept as the caller's TimeCode
            // objects.
            tleTrackInstance = _tleTrackInstance.Clone();
            tcin = _tcin;
            tcout = _tcout;
        }
    }
}
