/*
 * Serializable data holders for dragged items, plus two interfaces that hand out a PlayerLsmID.
 * PlayerLsmID names a clip source by serial number, a numeric ID and a camera letter limited to
 * A–F, and joins them into one text key. DragDropGrid and DDClipList each wrap a fixed-size array.
 * Its length is set at construction, its slots start empty, and callers fill every slot before
 * reading it. The ToString of both reports only the count. DragDropVDR carries channel and clip
 * numbers, starting its unset integer fields at -1.
 */
using System;
using System.Windows.Forms;



namespace RenlaNix
{
    [Serializable]
    public class PlayerLsmID
    {
        #region MEmbers
            private int m_LsmSerialNum;
            private Int16 m_LsmID;
            /// <summary>
            /// Once set through the property this holds only an upper-case letter from 'A' to 'F'.
            /// </summary>
            private Char m_Camera;
            private System.DateTime m_ClipDate;
        #endregion
        #region Properties
            public int LsmSerialNum
            {
                get{return m_LsmSerialNum;} 
                set{m_LsmSerialNum = value;}
            }
            public Int16 LsmID
            {
                get{return m_LsmID;} 
                set{m_LsmID = value;}
            }
            /// <summary>
            /// Joins the serial, a slash, the ID padded to at least three digits and the camera
            /// letter; for example serial 1234, ID 7 and camera 'B' give "1234/007B". IDs of four
            /// or more digits are not cut short, and a negative ID keeps its sign, so -7 gives
            /// "-007".
            /// </summary>
            public string GetValue()
            {
                try
                {
                    String val;

                    val = this.LsmSerialNum.ToString() + "/" 
                        + this.LsmID.ToString("000") 
                        + this.Camera;
                    return val;
                }
                catch
                {
                    return "";
                }
            }
            public Char Camera
            {
                get { return m_Camera;}
                // Lower-case input is upper-cased first, so 'c' stores 'C'. Any letter outside A–F
                // leaves the previous value in place rather than replacing it.
                set
                {
                    try
                    {
                        Char l = Char.ToUpper(value);
                        if ((l >= 'A') && (l <= 'F'))
                        {
                            m_Camera = l;
                        } 
                    }
                    catch (Exception)
                    {
                        m_Camera = 'A';
                    }
                }
            }
            public DateTime ClipDate
            {
                get { return m_ClipDate;} 
                set { m_ClipDate = value;}
            }
        #endregion
        #region Constructors
        /// <summary>
        /// Gives every field a fixed default, so a fresh instance, such as the one each
        /// DragDropGrid creates, formats as "0/000A".
        /// </summary>
        public PlayerLsmID()
        {
            LsmSerialNum    = 0;
            LsmID           = 0;
            Camera          = 'A';
            ClipDate        = new DateTime (1970,1,1);
        }
        public PlayerLsmID(int _LsmSerialNum, Int16 _LsmID, Char _Camera, 
            DateTime _ClipDate)
        {
            LsmSerialNum    = _LsmSerialNum;
            LsmID           = _LsmID;
            // An out-of-range letter here is silently dropped, leaving the camera at 'A'.
            Camera          = 'A';
            Camera          = _Camera;
            ClipDate        = _ClipDate;
        }
        #endregion
    }

    /// <summary>
    /// One grid cell: its position, a key, and visibility and cursor flags;
    /// DragDropGrid.GetCursorPK reads isCursor and PK.
    /// </summary>
    [Serializable]
    public class GridElement
    {
        public int index, PK;
        public bool isVisible, isCursor;

        public GridElement(int _index, int _PK, bool _isVisible, bool _isCursor)
        {
            index = _index;
            PK = _PK;
            isVisible = _isVisible;
            isCursor = _isCursor;
        }
    }

    [Serializable]
    public class DragDropGrid
    {
        #region Members
            private PlayerLsmID     m_PlayerLsmID;
            private GridElement[]    m_ce;
            private CIPRemoteConstants.DragDropItemType m_Type;
        #endregion
        #region Constructors
            /// <summary>
            /// Both constructors allocate the array with every slot null and attach a default
            /// PlayerLsmID. This one-argument form leaves Type at the enum's default value.
            /// </summary>
            public DragDropGrid(int _count)
            {
                m_ce = new GridElement[_count];
                m_PlayerLsmID = new PlayerLsmID();
            }
            public DragDropGrid(int _count, CIPRemoteConstants.DragDropItemType _type)
            {
                m_ce = new GridElement[_count];
                m_PlayerLsmID = new PlayerLsmID();
                m_Type = _type;
            }
        #endregion
        #region Property
            public PlayerLsmID PlayerLsmID
            {
                get{return m_PlayerLsmID;}
                set {m_PlayerLsmID = value;}
            }
            public GridElement[] GridElements
            {
                get{return m_ce;}
                set{m_ce = value;}
            }
            /// <summary>
            /// Scans in array order and returns the PK of the first element flagged as cursor. It
            /// returns -1 when none is flagged or the array is empty. Every slot must hold an
            /// element first, because the loop reads isCursor on each one it reaches.
            /// </summary>
            public int GetCursorPK()
            {
                foreach (GridElement ce in m_ce)
                {
                    if (ce.isCursor)
                    {
                        return ce.PK;
                    }
                }

                return -1;
            }
            public CIPRemoteConstants.DragDropItemType Type
            {
                get{return m_Type;}
                set{m_Type = value;}
            }
        #endregion

        #region Overrides
            /// <summary>
            /// Reports only the count: zero elements give an empty string, one gives "1 item", and
            /// three give "3 items".
            /// </summary>
            public override string ToString()
            {
                if (m_ce.Length < 1) return "";
                if (m_ce.Length > 1) return m_ce.Length + " items";
                return "1 item";
            }
        #endregion
    }

    [Serializable]
    public class DDClipListItem
    {
        public int index, PK, ClipID;
        /// <summary>
        /// Held as a plain object. Because the class is [Serializable], serializing it also
        /// serializes whatever is stored here, so the stored object's type must be serializable
        /// too.
        /// </summary>
        private object item;

        public DDClipListItem(int _index, int _PK, int _ClipID)
        {
            index = _index;
            PK = _PK;
            ClipID = _ClipID;
        }

        public void setItem(object _item)
        {
            item = _item;
        }

        public object getItem()
        {
            return item;
        }
    }

    [Serializable]
    public class DDClipList
    {
        private DDClipListItem[] m_ce;
        int m_ClipListID;

        /// <summary>
        /// The array starts with _count null slots, which callers fill through DDClipListItems.
        /// </summary>
        public DDClipList(int _count, int _ClipListID)
        {
            m_ce = new DDClipListItem[_count];
            m_ClipListID = _ClipListID;
        }

        public int ClipListID
        {
            get { return m_ClipListID; }
            set { m_ClipListID = value; }
        }

        public DDClipListItem[] DDClipListItems
        {
            get{return m_ce;}
            set{m_ce = value;}
        }

        /// <summary>
        /// Follows the same counting rule as DragDropGrid.ToString, so an empty list gives an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            if (m_ce.Length < 1) return "";
            if (m_ce.Length > 1) return m_ce.Length + " items";
            return "1 item";
        }
    }

    [Serializable]
    public class DragDropVDR
    {
        #region Members
            private int m_LsmSerialNumber;
            private byte m_ChannelNum;
            private int m_IPClipID;
            private bool m_IsATrain;
            private int m_TC;
            private byte m_VideoFormat;
        #endregion
        #region Properties
            public int LsmSerialNumber
            {
                get{return m_LsmSerialNumber;} 
                set{m_LsmSerialNumber = value;}
            }
            public byte ChannelNum
            {
                get{return m_ChannelNum;} 
                set{m_ChannelNum = value;}
            }
            public int IPClipID
            {
                get{return m_IPClipID;} 
                set{m_IPClipID = value;}
            }
            public bool IsATrain
            {
                get{return m_IsATrain;} 
                set{m_IsATrain = value;}
            }
            public int TC
            {
                get{return m_TC;} 
                set{m_TC = value;}
            }
            public byte VideoFormat
            {
                get{return m_VideoFormat;} 
                set{m_VideoFormat = value;}
            }
        #endregion
        #region Constructors
            /// <summary>
            /// -1 marks the serial number, clip ID and TC as not yet set, while the channel and
            /// video format start at 0 and IsATrain at false.
            /// </summary>
            public DragDropVDR()
            {
                try
                {
                    m_LsmSerialNumber	= -1;
                    m_ChannelNum		= 0;
                    m_IPClipID			= -1;
                    m_TC				= -1;
                    m_VideoFormat		= 0;
                    m_IsATrain			= false;
                }
                catch
                {
                }
            }
        #endregion
    }

	public interface IClientDB
	{
		/// <summary>
		/// Hands back both the ID and the name through out parameters instead of a return value.
		/// </summary>
		void GetDefaultBin(out int _ID, out string _Name);
		PlayerLsmID GetPlayerLsmID();
	}
	public interface ILogger
	{
		PlayerLsmID GetPlayerLsmID();
	}
}
