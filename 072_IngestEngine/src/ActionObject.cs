using System;
using LorviDor;
using System.Windows.Forms;
using IpdDataObject;
using IngestController;
using IngestObject;
using RenlaNix;

using CLog = Log.CLog;

using IpdGraphics;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
    /// <summary>
    /// State of one clip action, holding the mouse position where it started and where it is now.
    /// </summary>
    class ActionObject
    {
        public TleClip clip = null;

        public MouseMoveEventArgs start = null;             // Scheduling position { tcIn , track }
        public TimeCode offsetInTC = null;
        public bool snap = false;
        
        public MouseMoveEventArgs current = null;            // Current position (during d&d scheduling or clip movement
        public bool createInAllSubTrack = false;
        public bool forceVerticaly = false;

        // Save new adding clip when the other one is selected
        public RenlaNix.CExchangeObjects exchangeObjects = null;

        static int m_LogType = 17;
        

        public ActionObject(TleClip _c)
        {
            clip = _c;
            start = new MouseMoveEventArgs();
            current = new MouseMoveEventArgs();
            createInAllSubTrack = false;
            forceVerticaly = false;

            exchangeObjects = null;

        }


        /// <summary>
        /// Snaps the start or current position down to a multiple of _units; for the current (end)
        /// position it then moves up one unit. Example: units=10, tc=37 gives 30 at the start and
        /// 40 at the end. An exact multiple still moves up at the end, so 40 becomes 50. The chosen
        /// args are changed in place.
        /// </summary>
        public void Magnetize(ulong _units, bool _start, bool _withOffsetInTC)
        {
            try
            {
                MouseMoveEventArgs mArgs;
                if (_start == true)
                {
                    mArgs = start;
                }
                else
                {
                    mArgs = current;
                }
                
                // with offsetInTC
                // tc - offsetInTC + _units = next unit tc
                // ex : tc=5 , offset = 4.5 , TCMin = 1 - offsetInTC
                // 5-4.5= 0.5 + 1 = 1.5
                // without offsetInTC
                // tc + _units = next unit tc
                if (_withOffsetInTC == true && offsetInTC != null)
                {
                    // This overwrites the stored tc, so the offset is already removed from the
                    // position kept in mArgs before snapping.
                    mArgs.tc = TimeCode.SubTimeCode(mArgs.tc, offsetInTC);
                }

                ulong nu = mArgs.tc.Units;
                // _units must not be zero, or the modulo throws; the catch below then logs it and
                // leaves mArgs as it was.
                nu -= ( nu % _units );

                if (_start == false)
                {
                    // _start == false => _end == true
                    // at the end
                    nu += _units;
                }
                // create a new tc with the next unit or the difference 
                TimeCode newTC = new TimeCode(TleZoom.instance.Format);
                newTC.SetUnits(nu);
                mArgs.tc = newTC;
                // The screen X has to include the left panel width so that GetCoords can work out
                // the track point and track from the snapped position.
                mArgs.mousePt.X = (int)TleZoom.instance.WorldXToScreenX(newTC) + (int)TleGraphics.instance.LeftPanelWidth;
                TleMouseManager.GetCoords(mArgs.mousePt, out mArgs.mousePtInTracks, out mArgs.track);
            }

            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        
    }
}
