/*
 * Holds one playlist column entry as a column type, a header text and an integer key. ToString
 * returns the header, so any control that displays the object through ToString shows the header
 * text.
 */
using System;
using RenlaNix;

namespace PlaylistControler
{
    public class IEPlaylistItem
    {
        #region Evelope

        #region Attribute

        CIPRemoteConstants.PlaylistColumnsType m_plColType;
        int m_PK;
        string m_Header;

        #endregion
        #region Property

        public CIPRemoteConstants.PlaylistColumnsType PlColType
        {
            get
            {
                return m_plColType;
            }
            set
            {
                m_plColType = value;
            }
        }
        public int PK
        {
            get
            {
                return m_PK;
            }
            set
            {
                m_PK = value;
            }
        }
        public string Header
        {
            get
            {
                return m_Header;
            }
            set
            {
                m_Header = value;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Chains to the three-argument constructor with -1 as the key, so an item built without a
        /// key holds -1 rather than 0.
        /// </summary>
        public IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType _plColType, string _Header): this(_plColType, _Header, -1)
        {

        }

        public IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType _plColType, string _Header, int _PK)
        {
            m_plColType = _plColType;
            m_PK = _PK;
            m_Header = _Header;
        }

        public override string ToString()
        {
            return m_Header;
        }
    }
}
