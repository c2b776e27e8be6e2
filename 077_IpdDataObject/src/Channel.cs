/*
 * Holds one channel's columns as DataPrimitif wrappers exposed through read-only properties tagged
 * with FieldDBName, while the binding dictionaries and table name sit in static fields shared by
 * every Channel and reached only through the base-class overrides. The full constructor fills the
 * columns in one pass, trims the two name strings and blanks Name when it equals "PGM" plus the
 * channel number. GetCamera, ConvertCamera and GetSync derive display values from those columns
 * and fall back to "" or 0 instead of throwing, and ToString switches to the channel name only
 * when the bool constructor asked for it.
 */
using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;
using System.Runtime.CompilerServices;
using RenlaNix;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable()]
    public class Channel : DataObjectBase
    {
        #region Champs privés
        /// <summary>
        /// Set only by the Channel(bool) constructor; every other constructor leaves it false, so
        /// ToString falls back to the base implementation.
        /// </summary>
        private bool m_ToStringMustShowChannelName;
        //Variables statiques qui ne doivent être initialisées qu'une seule fois
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Static, so one dictionary serves every Channel instance; the base class reads and writes
        /// it only through the DBPropertiesBinding override below.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Starts empty and is changed through the TableName setter, which changes it for every
        /// Channel at once since the field is static.
        /// </summary>
        private static string s_TableName = "";
        //Fin variables statiques
        #endregion

        #region Properties redéfinies

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            // Getter and setter both go to the static field, so a value assigned through any
            // instance is seen by all of them.
            get { return Channel.s_PropertiesBinding; }
            set { Channel.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return Channel.s_DBPropertiesBinding; }
            set { Channel.s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return Channel.s_TableName; }
            set { Channel.s_TableName = value; }
        }
        #endregion
        #region Propriétés
        /// <summary>
        /// NumUser, LsmSerialNumber, Type and Num are the only Channel columns with true in the
        /// sixth attribute argument, and Name alone joins them in the seventh; keep these flags
        /// aligned when adding columns.
        /// </summary>
        [FieldDBName(false, "", false, false, false, true, true)]
        public DataPrimitif<byte> NumUser
        {
            get { return this.m_NumUser; }
        }

        [FieldDBName(false, "", false, false, false, true, true)]
        public DataPrimitif<int> LsmSerialNumber
        {
            get { return this.m_LsmSerialNumber; }
        }

        [FieldDBName(false, "", false, false, false, true, true)]
        public DataPrimitif<byte> Type
        {
            get { return this.m_Type; }
        }

        [FieldDBName(false, "", false, false, false, true, true)]
        public DataPrimitif<byte> Num
        {
            get { return this.m_Num; }
        }

        [FieldDBName(false, "", false, false, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return this.m_Name; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> ActiveState
        {
            get { return this.m_ActiveState; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<int> PlayerLiveTrainLsmSN
        {
            get { return this.m_PlayerLiveTrainLsmSN; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> PlayerLiveTrainCamera
        {
            get { return this.m_PlayerLiveTrainCamera; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> XTName
        {
            get { return this.m_XTName; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<int> MSListID
        {
            get { return this.m_MSListID; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> MSListPos
        {
            get { return this.m_MSListPos; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> MSListType
        {
            get { return this.m_MSListType; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> Expanded
        {
            get { return this.m_Expanded; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> Selected
        {
            get { return this.m_Selected; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> IsActiveNode
        {
            get { return this.m_IsActiveNode; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<int> LockRoutageMachineNum
        {
            get { return this.m_LockRoutageMachineNum; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> Lock
        {
            get { return this.m_Lock; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> PgmPrvMode
        {
            get { return this.m_PgmPrvMode; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> CanBeControled
        {
            get { return this.m_CanBeControled; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> RoutageMachineNum
        {
            get { return this.m_RoutageMachineNum; }
        }
        /// <summary>
        /// RollGroup is the only Channel column given an explicit column name and true in the
        /// fourth argument, and the full constructor never sets it, so it keeps whatever a new
        /// DataPrimitif holds.
        /// </summary>
        [FieldDBName(false, "RollGroup", false, true, false, false, false)]
        public DataPrimitif<byte> RollGroup
        {
            get { return this.m_RollGroup; }
        }
        #endregion

        #region Champs protégés
        //Colonnes de la table
        protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_LsmSerialNumber = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Num = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_ActiveState = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_PlayerLiveTrainLsmSN = new DataPrimitif<int>();
        protected DataPrimitif<string> m_PlayerLiveTrainCamera = new DataPrimitif<string>();
        protected DataPrimitif<string> m_XTName = new DataPrimitif<string>();
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_MSListType = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_Expanded = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_Selected = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_IsActiveNode = new DataPrimitif<bool>();
        protected DataPrimitif<int> m_LockRoutageMachineNum = new DataPrimitif<int>();
        protected DataPrimitif<bool> m_Lock = new DataPrimitif<bool>();
        protected DataPrimitif<byte> m_PgmPrvMode = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_CanBeControled = new DataPrimitif<bool>();
        protected DataPrimitif<uint> m_RoutageMachineNum = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_RollGroup = new DataPrimitif<byte>();
        //Fin Colonnes de la table
        #endregion
        #region Constructeurs
        public Channel() : base("Channel",0,0)
        {
        }

        /// <summary>
        /// Instancie un objet Channel avec la possibilité d'afficher le nom de la chaine dans la fonction ToString()
        /// /!\ cela nécessite que le champ "Name" soit différent de null
        /// </summary>
        /// <param name="_ToStringMustShowChannelName">True si la fonction ToString doit retourner le Nom ou false si la fonction ToString doit retourner la classe</param>
        public Channel(bool _ToStringMustShowChannelName) : this()
        {
            // this() runs first, so base initialisation with "Channel" is done before the flag is
            // stored.
            m_ToStringMustShowChannelName = _ToStringMustShowChannelName;
        }
        /// <summary>
        /// Name and XTName are trimmed when given; a null for either leaves that field unset while
        /// the other fields are still filled.
        /// </summary>
        public Channel(byte _numUser, int _lsmSerialNumber, byte _type, byte _num, string _Name, byte _activeState, string _xtName, int _msListID, byte _msListPos, byte _msListType, int _PlayerLiveTrainLsmSN, string _PlayerLiveTrainCamera, int _lockRoutageMachineNum, bool _Lock, byte _pgmprvMode, uint _RoutageMachineNum) : this()
        {
            // The catch is empty, so if any setter throws, the remaining assignments are skipped
            // silently and those fields stay unset with nothing logged.
            try
            {
                NumUser.Value = _numUser;
                LsmSerialNumber.Value = _lsmSerialNumber;
                Type.Value = _type;
                Num.Value = _num;
                // A null Name is left unset rather than stored, and a non-null one is trimmed, so
                // " Cam A " is kept as "Cam A".
                if (_Name != null) Name.Value = _Name.Trim();
                ActiveState.Value = _activeState;
                if (_xtName != null) XTName.Value = _xtName.Trim();
                MSListID.Value = _msListID;
                MSListPos.Value = _msListPos;
                MSListType.Value = _msListType;
                // Expanded, Selected, IsActiveNode and CanBeControled are always forced to false
                // here, whatever the caller's state.
                Expanded.Value = false;
                Selected.Value = false;
                IsActiveNode.Value = false;
                PlayerLiveTrainLsmSN.Value = _PlayerLiveTrainLsmSN;
                // Unlike Name and XTName, the camera string is neither trimmed nor null-checked
                // before assignment.
                PlayerLiveTrainCamera.Value = _PlayerLiveTrainCamera;
                LockRoutageMachineNum.Value = _lockRoutageMachineNum;
                Lock.Value = _Lock;
                PgmPrvMode.Value = _pgmprvMode;
                CanBeControled.Value = false;
                RoutageMachineNum.Value = _RoutageMachineNum;

                // Exact, case-sensitive comparison after trimming: with Num 3, a Name of "PGM3" or
                // " PGM3 " becomes "", while "PGM03", "pgm3" or "PGM 3" are kept.
                if (Name.Value == "PGM" + Num.Value.ToString())
                {
                    Name.Value = "";
                }
            }
            catch { }
        }
        #endregion
        #region Accesseurs
        /// <summary>
        /// Retourne la Camera d'un channel
        /// </summary>
        /// <returns></returns>
        public string GetCamera()
        {
            // The camera name is looked up from the channel number, not from
            // PlayerLiveTrainCamera; any exception, including an unset Num, yields "".
            try
            {
                return CUtilities.GetCameraName(Num.Value).ToString();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Converti la caméra d'un channel de chaine à int
        /// </summary>
        /// <returns></returns>
        public byte ConvertCamera()
        {
            try
            {
                // Only the first character of PlayerLiveTrainCamera is mapped, so "A1" and "A"
                // give the same ID; a null or empty string throws here and ends up returning 0.
                return CUtilities.GetCameraID(PlayerLiveTrainCamera.Value[0]);
            }
            catch { }
            return 0;
        }
        /// <summary>
        /// Retourne la synchro d'un player
        /// </summary>
        /// <returns></returns>
        public string GetSync()
        {
            try
            {
                string sync = "";

                // An MSListID of 0 or below means no synchronisation and returns "".
                if (MSListID.Value > 0)
                {
                    // Built from the trimmed XTName and the wrappers' own ToString; if these print
                    // their values, XTName "XT1 ", ID 12 and position 4 give "XT1 - 12(4)". A null
                    // XTName throws on Trim and the method returns "".
                    sync = XTName.Value.Trim() + " - " + MSListID.ToString() + "(" + MSListPos.ToString() + ")";
                }

                return sync;
            }
            catch { }

            return "";
        }
        #endregion
        #region Méthodes redéfinies
        /// <summary>
        /// Redéfinition de la méthode ToString pour afficher le champs Name si le constructeur utilisé est Channel(bool _ToStringMustShowChannelName)
        /// avec _ToStringMustShowChannelName qui vaut TRUE
        /// ATTENTION cela nécessite que le champ Name doit être différent de null.
        /// Sinon la méthode ToString de base est utilisée de manière à retourner le FullName de la classe
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Both conditions are needed: the flag must have been set by Channel(true) and Name
            // must not be null, otherwise base.ToString is used.
            if (m_ToStringMustShowChannelName && !m_Name.IsNull)
            {
                return m_Name.ToString();
            }
            else
            {
                return base.ToString();
            }
        }

        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
