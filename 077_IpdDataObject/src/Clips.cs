/*
 * Parses a byte frame into a list of Clip objects. FromByte walks the buffer from a start index:
 * each record begins with the 0x10 marker and is decoded by Clip.FromByte in XT_TYPE2 style, a
 * 0xFF byte ends the frame, and any other byte is logged and aborts parsing. ToByte returns null,
 * so the list only flows inward from bytes.
 */
using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;
using System.Runtime.CompilerServices;
using RenlaNix;

namespace IpdDataObject
{
    /// <summary>
    /// Container de classe Clip
    /// </summary>
    public class Clips : DataObjectBase
    {
        #region Champs privés
        const int INFO_ABOUT_CLIP = 0x10;
        const int END_OF_FRAME = 0xFF;
        /// <summary>
        /// ListOfClips can replace this list; FromByte clears whichever list is current, so a
        /// shared list passed in is emptied.
        /// </summary>
        private List<Clip> m_Clips = new List<Clip>();

        //Variables statiques qui ne doivent être initialisées qu'une seule fois
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        //Fin variables statiques
        #endregion
        #region Redéfinition des Propriétés
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return Clips.s_PropertiesBinding; }
            set { Clips.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return Clips.s_DBPropertiesBinding; }
            set { Clips.s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return Clips.s_TableName; }
            set { Clips.s_TableName = value; }
        }
        #endregion

        public Clips() : base("Clips", 0, 0) { }

        #region Accesseurs
        /// <summary>
        /// Liste de Clips associés au container
        /// </summary>
        public List<Clip> ListOfClips
        {
            get { return m_Clips; }
            set { m_Clips = value; }
        }
        #endregion
        #region Méthodes redéfinies
        public override byte[] ToByte()
        {
            return null;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int iCur = _StartCounterSource;
            try
            {
                // The base unicode flag is reset to a one-byte array before parsing.
                m_UnicodeFlag = new byte[1];
                // Cleared first so that calling FromByte again does not append to clips from an
                // earlier frame.
                m_Clips.Clear();
                while (iCur < _ByteData.Length)
                {
                    if (_ByteData[iCur] == INFO_ABOUT_CLIP)
                    {
                        // The marker byte is skipped and Clip.FromByte returns the index just past
                        // the clip it read, which becomes the next header position.
                        iCur++;
                        Clip Clip1 = new Clip();
                        Clip1.CodageStyle = CodageStyle.XT_TYPE2;
                        iCur = Clip1.FromByte(iCur, _ByteData);
                        m_Clips.Add(Clip1);
                    }
                    else
                    {
                        // For 10 clip bytes 0x10 ... 0x10 ... 0xFF, two clips are added and the
                        // returned index is that of the 0xFF byte itself, not the byte after it.
                        if (_ByteData[iCur] == END_OF_FRAME)
                            break;
                        else
                        {
                            CLog.Log.AddCritical(m_LogType, "Clips>Invalid header found at index " + iCur + " and has a value of " + _ByteData[iCur]);
                            // An unknown header aborts parsing, and returning the buffer length
                            // tells the caller that nothing is left to read.
                            iCur = _ByteData.Length;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // Any exception, including a clip that runs past the end of the buffer, is logged
                // and also returns the buffer length.
                iCur = _ByteData.Length;
            }
            return iCur;
        }
        #endregion
    }
}
