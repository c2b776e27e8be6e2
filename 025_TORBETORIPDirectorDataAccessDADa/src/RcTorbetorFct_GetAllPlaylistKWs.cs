/*
 * Pairs a playlist keyword value string with a raw byte type code.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class RcTorbetorFct_GetAllPlaylistKWs : IDARcTorbetorFct_GetAllPlaylistKWs
    {
        private string m_Value;
        /// <summary>
        /// Stored as a byte, not an enum, so any value from 0 to 255 is accepted.
        /// </summary>
        private byte m_Type;
        
        public string Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        public byte Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }
    }
}
