/*
 * Clips decodes a byte buffer into a list of clip objects. FromByte walks the buffer one marker
 * byte at a time and hands each clip's bytes to a new Clip to parse. It stops at an end marker, at
 * an unknown marker or on any exception. The resulting list is exposed through ListOfClips. The
 * binding dictionaries and table name are static fields shared by every instance.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("NO_TABLE")]
    class Clips : DataObjectBase<IDAClips, Clips>, IDAClips
    {
        #region Attributes
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        static private string s_TableName = string.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion

        public Clips()
            : base("Clips", 0, 0)     //0, 0 if no index
        {

        }

        #region Public

        private const int INFO_ABOUT_CLIP = 16;
        private const int END_OF_FRAME = 255;

        private List<IDAClip> m_Clips = new List<IDAClip>();
        /// <summary>
        /// The setter replaces the list outright, so a list handed in by a caller is the very one
        /// FromByte later clears and fills.
        /// </summary>
        public List<IDAClip> ListOfClips
        {
            set { m_Clips = value; }
            get { return m_Clips; }
        }


        /// <summary>
        /// From actual class content to byte[]
        /// </summary>
        /// <returns></returns>
        public override byte[] ToByte()
        {
            return null;
        }

        /// <summary>
        /// From byte[] to actual class content, only if byte is 'correct'
        /// </summary>
        /// <param name="_ByteData"></param>
        /// <returns>Count of byte read</returns>
        public override int FromByte(params byte[] _ByteData)
        {
            // Parses from the first byte of the buffer.
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // The value returned is the absolute index where parsing stopped, not a count from the
            // start position; with a start of 0 the two agree.
            int counter = _StartCounterSource;
            try
            {
                m_UnicodeFlag = new byte[] { 0 };   //We won't transmit this info, so we initialize it

                // Clearing first means earlier contents are lost even if parsing fails; clips read
                // before a bad marker or an exception stay in the list.
                m_Clips.Clear();

                // An empty buffer, or a start at or past its end, skips the loop and returns the
                // start unchanged.
                while (counter < _ByteData.Length)
                {
                    if (_ByteData[counter] == INFO_ABOUT_CLIP)
                    {
                        counter++;
                        Clip _clip = new Clip();
                        _clip.CodageStyle = DACodageStyle.SE7EN_INFO;
                        // The Clip continues from the byte after the marker and returns the index
                        // just past what it read, which becomes the next marker position.
                        counter = _clip.FromByte(counter, _ByteData);
                        m_Clips.Add((IDAClip)_clip);
                    }
                    else if (_ByteData[counter] == (byte)END_OF_FRAME)
                    {
                        // The index is left on the end marker itself, not past it: for a marker
                        // 16, one clip's bytes, then 255, the result is the position of the 255.
                        break;
                    }
                    else
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Clips>Invalid header found at index " + counter + " and has a value of " + _ByteData[counter]);
                        // Moving to the buffer length both ends the loop and reports the whole
                        // buffer as consumed.
                        counter = _ByteData.Length;     //Invalid data received
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                counter = _ByteData.Length;     //Invalid data received
            }
            return counter;
        }

        #endregion
    }
}
