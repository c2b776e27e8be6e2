/*
 * Decodes a stream of mixed timeline records into a flat list. Each record starts with a one-byte
 * type tag (0 timeline, 1 track, 2 element, 3 tag) that picks which class parses the bytes after
 * it. Reading continues from the index that parser returns until a 0xFF tag ends the list. Only
 * decoding is supported: ToByte asserts in debug builds and returns null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using CConvert = RenlaNix.CConvert;

namespace IpdDataObject
{
    [Serializable]
    public class Timelines : DataObjectBase
    {
        
        /// <summary>
        /// Type tag values expected at the start of each record. The 0xFF terminator is handled
        /// separately in FromByte.
        /// </summary>
        public static readonly Int32 TYPE_TIMELINE  = 0;
        public static readonly Int32 TYPE_TRACK     = 1;
        public static readonly Int32 TYPE_ELEM      = 2;
        public static readonly Int32 TYPE_TAG       = 3;

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "";

        #region fields
        /// <summary>
        /// Null until FromByte runs, and each call replaces it with a new list.
        /// </summary>
        private List<TimelineElemTransfert> m_TLElems;
        #endregion

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
               return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return Timelines.s_DBPropertiesBinding; }
            set { Timelines.s_DBPropertiesBinding = value; }
        }
        public override String TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #region properties
        public List<TimelineElemTransfert> TLElems
        {
            get { return m_TLElems; }
            set { m_TLElems = value; }
        }
        #endregion

        #region constructors
        public Timelines()
            : base("Timelines",0,0)
        {
            
        }
        #endregion

        #region IDataObject Members

        public override byte[] ToByte()
        {
            // Debug.Assert(false) fires only in debug builds, and release builds just return null.
            Debug.Assert(false,"Method not inhibited");

            return null;
        }
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0,_ByteData);
        }
        /// <summary>
        /// Returns the absolute index after the terminator, or the array length when the buffer
        /// ends early, an exception occurs or an unknown tag is met.
        /// </summary>
        public override int FromByte(Int32 _StartCounterSource,byte[] _ByteData)
        {
           

            Int32 liCounterRead = _StartCounterSource;
            bool lbReadNext = true;
            try
            {
                m_UnicodeFlag = new Byte[1];
                m_TLElems = new List<TimelineElemTransfert>();

                // Each pass consumes one type byte and one record. For example, the bytes 00
                // <timeline> 02 <element> FF yield three entries, the last of which is the
                // terminator.
                while (lbReadNext)
                {
                    TimelineElemTransfert ltelem = new TimelineElemTransfert();

                    ltelem.Type = _ByteData[liCounterRead];
                    liCounterRead++;
                    // The terminator is kept in the list as an entry with no TLObject, so
                    // consumers see it as the last element.
                    if (ltelem.Type == 0xFF)
                    {
                        m_TLElems.Add(ltelem);
                        lbReadNext = false;
                    }
                    else
                    {
                        if (ltelem.Type == TYPE_TIMELINE)
                        {
                            ltelem.TLObject = new Timeline();
                            // Each nested FromByte is expected to return the absolute index past
                            // its record, since its result replaces the position rather than being
                            // added to it.
                            liCounterRead = ((Timeline)ltelem.TLObject).FromByte(liCounterRead, _ByteData);
                        }
                        else if (ltelem.Type == TYPE_TRACK)
                        {
                            ltelem.TLObject = new TimelineTrack();
                            liCounterRead = ((TimelineTrack)ltelem.TLObject).FromByte(liCounterRead, _ByteData);
                        }
                        else if (ltelem.Type == TYPE_ELEM)
                        {
                            ltelem.TLObject = new TimelineElem();
                            liCounterRead = ((TimelineElem)ltelem.TLObject).FromByte(liCounterRead, _ByteData);
                        }
                        else if (ltelem.Type == TYPE_TAG)
                        {
                            ltelem.TLObject = new TimelineTag();
                            liCounterRead = ((TimelineTag)ltelem.TLObject).FromByte(liCounterRead, _ByteData);
                        }
                        else
                        {
                            // An unknown tag stops decoding without adding that entry, and the
                            // entries read so far stay in the list.
                            global::Log.CLog.Log.AddCritical(m_LogType, "TimeLines>Invalid header found at index " + liCounterRead + " and has a value of " + _ByteData[liCounterRead]);
                            liCounterRead = _ByteData.Length;
                            break;
                        }
		                m_TLElems.Add(ltelem);
	                }
                }
            }
            catch (System.Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // A buffer that ends before a 0xFF tag lands here, and the list keeps the entries
                // completed before the failure.
                liCounterRead = _ByteData.Length;
            }

            return liCounterRead;
        }

        #endregion
    }
}
