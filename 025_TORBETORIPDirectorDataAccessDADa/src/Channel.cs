/*
 * Channel is a data object tagged with the table name "NO_TABLE". It holds a channel's numbers,
 * names, list placement, lock and routing values, each in a DataPrimitif wrapper that callers read
 * and change through its Value. Its binding dictionaries and table name live in static fields, so
 * every Channel instance shares one copy, kept apart from the other data object classes that
 * declare their own. The long constructor fills the wrappers from raw values and tidies the name.
 * GetCamera, ConvertCamera and GetSync turn stored values into display or camera forms, and they
 * answer with an empty string or zero instead of throwing.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAFilter;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    //DataBase doesn't know this table !
    [Serializable]
    [TableDBName("NO_TABLE")]
    class Channel : DataObjectBase<IDAChannel, Channel>, IDAChannel
    {
        //Tous les attributs sont non nullable, et 'valent' leurs valeur par défaut

        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// The override reads and writes the static field, so a value assigned through any one
        /// instance is seen by all Channel instances; it stays null until something assigns it.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Shared the same way as PropertiesBinding: one dictionary for every Channel, null until
        /// assigned.
        /// </summary>
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Starts as an empty string, not the "NO_TABLE" given in the attribute; an assignment
        /// through TableName changes it for all instances at once.
        /// </summary>
        static private string s_TableName = string.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        #region Attributes
        /// <summary>
        /// Each wrapper is created once per instance, and the property has only a getter, so
        /// callers change its Value but never swap the wrapper itself.
        /// </summary>
        protected DataPrimitif<byte> m_NumUser = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        /// <summary>
        /// NumUser, LsmSerialNumber, Type and Num pass true in the last three FieldDBName
        /// arguments; Name differs only in the sixth, and every later field passes false in all
        /// three.
        /// </summary>
        [FieldDBName(false, "", false, false, false, true, true)]
        public DataPrimitif<byte> NumUser
        {
            get { return m_NumUser; }
        }

        protected DataPrimitif<UInt32> m_LsmSerialNumber = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<UInt32>();
        [FieldDBName(false, "", false, false, false, true, true)]
        public DataPrimitif<UInt32> LsmSerialNumber
        {
            get { return m_LsmSerialNumber; }
        }

        protected DataPrimitif<byte> m_Type = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        [FieldDBName(false, "", false, false, false, true, true)]
        public DataPrimitif<byte> Type
        {
            get { return m_Type; }
        }

        protected DataPrimitif<byte> m_Num = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        [FieldDBName(false, "", false, false, false, true, true)]
        public DataPrimitif<byte> Num
        {
            get { return m_Num; }
        }

        protected DataPrimitif<string> m_Name = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>();
        [FieldDBName(false, "", false, false, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        protected DataPrimitif<byte> m_ActiveState = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> ActiveState
        {
            get { return m_ActiveState; }
        }

        protected DataPrimitif<UInt32> m_PlayerLiveTrainLsmSN = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<UInt32>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt32> PlayerLiveTrainLsmSN
        {
            get { return m_PlayerLiveTrainLsmSN; }
        }

        protected DataPrimitif<string> m_PlayerLiveTrainCamera = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> PlayerLiveTrainCamera
        {
            get { return m_PlayerLiveTrainCamera; }
        }

        protected DataPrimitif<string> m_XTName = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> XTName
        {
            get { return m_XTName; }
        }

        protected DataPrimitif<Int32> m_MSListID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<Int32>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int32> MSListID
        {
            get { return m_MSListID; }
        }

        protected DataPrimitif<byte> m_MSListPos = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> MSListPos
        {
            get { return m_MSListPos; }
        }

        protected DataPrimitif<byte> m_MSListType = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> MSListType
        {
            get { return m_MSListType; }
        }

        protected DataPrimitif<bool> m_Expanded = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> Expanded
        {
            get { return m_Expanded; }
        }

        protected DataPrimitif<bool> m_Selected = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> Selected
        {
            get { return m_Selected; }
        }
        
        protected DataPrimitif<bool> m_IsActiveNode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> IsActiveNode
        {
            get { return m_IsActiveNode; }
        }

        protected DataPrimitif<int> m_LockRoutageMachineNum = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<int> LockRoutageMachineNum
        {
            get { return m_LockRoutageMachineNum; }
        }

        protected DataPrimitif<bool> m_Lock = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> Lock
        {
            get { return m_Lock; }
        }

        protected DataPrimitif<byte> m_PgmPrvMode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> PgmPrvMode
        {
            get { return m_PgmPrvMode; }
        }

        protected DataPrimitif<bool> m_CanBeControled = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> CanBeControled
        {
            get { return m_CanBeControled; }
        }

        protected DataPrimitif<UInt32> m_RoutageMachineNum = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<UInt32>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt32> RoutageMachineNum
        {
            get { return m_RoutageMachineNum; }
        }

        #endregion

        #region Attributs pour communication XML avec Plugin
        protected DataPrimitif<byte> m_RollGroup = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>(); 
        /// <summary>
        /// RollGroup is the only Channel field whose FieldDBName gives a non-empty name and a true
        /// fourth argument; the long constructor never sets it.
        /// </summary>
        [FieldDBName(false, "RollGroup", false, true, false, false, false)]
        public DataPrimitif<byte> RollGroup
        {
            get { return m_RollGroup; }
        }
        #endregion

        #region Connstructors
        public Channel()
            : base("Channel", 0, 0)     //0, 0 if no index
        {

        }

        /// <summary>
        /// Stays false unless the one-argument constructor sets it; ToString reads it to decide
        /// whether to show the name.
        /// </summary>
        bool m_ToStringMustShowChannelName;
        public Channel(bool _ToStringMustShowChannelName)
            : this()
        {
            m_ToStringMustShowChannelName = _ToStringMustShowChannelName;
        }

        /// <summary>
        /// Values are written in parameter order. Expanded, Selected, IsActiveNode and
        /// CanBeControled are always forced to false, whatever the caller wants.
        /// PlayerLiveTrainCamera is stored untrimmed, null included.
        /// </summary>
        public Channel(byte _numUser, UInt32 _lsmSerialNumber, byte _type, byte _num, string _Name, byte _activeState
                        , string _xtName, int _msListID, byte _msListPos, byte _msListType, UInt32 _PlayerLiveTrainLsmSN, string _PlayerLiveTrainCamera, int _lockRoutageMachineNum
                        , bool _Lock, byte _pgmprvMode, UInt32 _RoutageMachineNum)
            : this()
        {
            // Any failure here is swallowed, leaving the fields from that point on at their
            // defaults.
            try
            {
                NumUser.Value = _numUser;
                LsmSerialNumber.Value = _lsmSerialNumber;
                Type.Value = _type;
                Num.Value = _num;
                // A null name or XT name is left unset, and the remaining fields are still set.
                if (_Name != null)
                    Name.Value = _Name.Trim();
                ActiveState.Value = _activeState;
                if (_xtName != null)
                    XTName.Value = _xtName.Trim();
                MSListID.Value = _msListID;
                MSListPos.Value = _msListPos;
                MSListType.Value = _msListType;
                Expanded.Value = false;
                Selected.Value = false;
                IsActiveNode.Value = false;
                PlayerLiveTrainLsmSN.Value = _PlayerLiveTrainLsmSN;
                PlayerLiveTrainCamera.Value = _PlayerLiveTrainCamera;
                LockRoutageMachineNum.Value = _lockRoutageMachineNum;
                Lock.Value = _Lock;
                PgmPrvMode.Value = _pgmprvMode;
                CanBeControled.Value = false;
                RoutageMachineNum.Value = _RoutageMachineNum;

                // Runs last because it needs both the trimmed name and Num: with Num 3 and a name
                // of " PGM3 ", trimming gives "PGM3", which equals "PGM" + "3", so the name is
                // cleared to empty.
                if (Name.Value == "PGM" + Num.Value.ToString())
                    Name.Value = string.Empty;
            }
            catch
            { }
        }
        #endregion

        #region public
        public string GetCamera()
        {
            try
            {
                // The camera name comes from MulticamUtilities for the channel number; an
                // exception there, or a null result whose ToString then fails, ends in the empty
                // string below.
                return MulticamUtilities.GetCameraName(Num.Value).ToString();
            }
            catch
            { }
            return string.Empty;
        }
        public byte ConvertCamera()
        {
            try
            {
                // Only the first character of PlayerLiveTrainCamera is passed on; an empty string
                // makes the index throw, a null one fails too, and both end in 0.
                return MulticamUtilities.GetCameraID(PlayerLiveTrainCamera.Value[0]);
            }
            catch
            { }
            return 0;
        }
        public string GetSync()
        {
            try
            {
                string ret = string.Empty;
                // A list ID of zero or below gives the empty string; otherwise the text joins the
                // trimmed XT name, the list ID and the position in brackets, using the wrappers'
                // own ToString rather than their Value. A null XT name throws on Trim and also
                // ends in the empty string.
                if (MSListID.Value > 0)
                    ret = XTName.Value.Trim() + " - " + MSListID.ToString() + "(" + MSListPos.ToString() + ")";
                return ret;
            }
            catch
            { }
            return string.Empty;
            
        }
        #endregion

        public override string ToString()
        {
            // Shows the bare name only when the flag is set and the name wrapper is not null;
            // otherwise the base class decides the text.
            if (m_ToStringMustShowChannelName && !m_Name.IsNull)
                return m_Name.ToString();
            else
                return base.ToString();
        }
    }
}
