/*
 * Describes one clip on the timeline: its in and out timecodes, ID, name, track and subtrack,
 * display element, the CBlock it belongs to, and a Virtual flag. Clips come from one of three
 * constructors: a default one whose timecodes take the current TleZoom format, one that takes
 * every field from the caller, or a copy of another clip. A static one-day TimeCode, DAY, is
 * shared by all clips, and InitStatic rebuilds it when the video format changes. ToString turns
 * the clip and its block's state into multi-line text, and the constructors and ToString log
 * exceptions under log type 17 rather than throw them.
 */
using System;
using IpdDataObject;
using IngestObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
    internal class TleClip
    {
        private static int m_LogType = 17;
        private TimeCode m_TCIn;
        private TimeCode m_TCOut;
        private int m_ID;

        private string m_Name;

        private int m_Track;
        private int m_SubTrack;

        private CBlock.SDisplayElement m_Elem;
        private CBlock m_Block;

        /// <summary>
        /// One-day span built first in the static constructor with the default TimeCode format,
        /// then replaced by InitStatic once a specific format is known.
        /// </summary>
        public static TimeCode DAY;

        static TleClip()
        {
            DAY = new TimeCode();
            DAY.AddDay(1);

        }

        /// <summary>
        /// Index of the last entry in the library colour table; with a COLORCOUNT of 8 it would be
        /// 7.
        /// </summary>
        public static int GROUPCOLOR = TleLibraryBitmaps.COLORCOUNT - 1;

        internal TimeCode TCIn
        {
            get { return m_TCIn; }
            set { m_TCIn = value; }
        }

        internal TimeCode TCOut
        {
            get { return m_TCOut; }
            set { m_TCOut = value; }
        }


        internal int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }



        internal string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }


        internal int Track
        {
            get { return m_Track; }
            set { m_Track = value; }
        }


        internal int SubTrack
        {
            get { return m_SubTrack; }
            set { m_SubTrack = value; }
        }


        internal CBlock.SDisplayElement Elem
        {
            get { return m_Elem; }
            set { m_Elem = value; }
        }

        public CBlock Block
        {
            get { return m_Block; }
            set { m_Block = value; }
        }


        private bool m_Virtual = false;
        internal bool Virtual
        {
            get { return m_Virtual; }
            set { m_Virtual = value; }
        }


        /// <summary>
        /// Needs TleZoom.instance; if that access throws, the exception is logged and both
        /// timecodes stay null. SubTrack and Elem keep their default values.
        /// </summary>
        internal TleClip()
        {
            try
            {
                m_TCIn = new TimeCode(TleZoom.instance.Format);
                m_TCOut = new TimeCode(TleZoom.instance.Format);
                m_ID = 0;
                m_Name = "";
                m_Track = 0;
                m_Block = null;

            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }



        /// <summary>
        /// Virtual is not set here and stays false.
        /// </summary>
        internal TleClip(int _id, string _name, TimeCode _tcin, TimeCode _tcout, int _track, int _subtrack, CBlock.SDisplayElement _elem, CBlock _block)
        {
            try
            {
                m_TCIn = _tcin;
                m_TCOut = _tcout;
                m_ID = _id;
                m_Name = _name;
                m_Track = _track;
                m_SubTrack = _subtrack;
                m_Elem = _elem;
                m_Block = _block;


            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }


        /// <summary>
        /// Unlike the field constructor, this also carries over Virtual. A null source is logged
        /// and leaves the new clip at its defaults.
        /// </summary>
        internal TleClip(TleClip _t)
        {
            try
            {
                m_TCIn = _t.TCIn;
                m_TCOut = _t.TCOut;
                m_ID = _t.ID;
                m_Name = _t.Name;
                m_Track = _t.Track;
                m_SubTrack = _t.SubTrack;
                m_Elem = _t.Elem;
                m_Block = _t.Block;
                m_Virtual = _t.Virtual;
            }

            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// DAY is rebuilt only when the format byte differs, so repeated calls with the same format
        /// keep the existing instance.
        /// </summary>
        public static void InitStatic(byte _format)
        {
            if ((byte)DAY.VideoFormat != _format)
            {
                DAY = new TimeCode(_format);
                DAY.AddDay(1);
            }
        }

        /// <summary>
        /// Returns "ERROR" if anything in the body throws, for example when no block is attached.
        /// </summary>
        public override string ToString()
        {
            string str = "ERROR";
            try
            {
                // An ERROR status shows the asset item's last error, and any other status shows
                // the status name. A null name leaves two leading spaces in place of the trimmed
                // name.
                if (m_Block.Status == CBlock.BlockStatus.ERROR)
                {
                    str = (m_Name == null) ? ("  (IN: " + m_TCIn.ToString() + " , OUT: " + m_TCOut.ToString() + ")\n\tError: " + m_Block.IngestBlock.AssetItem.Value.GetLastAssetItemError()) : (m_Name.Trim() + " (IN: " + m_TCIn.ToString() + " , OUT: " + m_TCOut.ToString() + ")\n\tError: " + m_Block.IngestBlock.AssetItem.Value.GetLastAssetItemError());
                
                }
                else
                    str = (m_Name == null) ? ("  (IN: " + m_TCIn.ToString() + " , OUT: " + m_TCOut.ToString() + ")\n\tStatus: " + m_Block.Status.ToString()) : (m_Name.Trim() + " (IN: " + m_TCIn.ToString() + " , OUT: " + m_TCOut.ToString() + ")\n\tStatus: " + m_Block.Status.ToString());

                // DateTime.MinValue means no purge date is set, so the line is left out.
                if (m_Block.PurgeDate != DateTime.MinValue)
                    str += "\n\tPurge on: " + m_Block.PurgeDate;

                if( m_Block.GroupId != null )
                    str += "\n\tRecurrence group: " + m_Block.GroupId ;

            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return str;
        }
    }

}
