/*
 * Mirrors a logic-layer ILogicRemoteConfig as a controller object whose nine properties each raise
 * OnPropertyChanged on change. From stores a clone of the logic object in SourceRemoteConfig and
 * fills every property from it. To pushes the properties back into that stored object, creating it
 * through LogicFactory when absent, and returns it. SetInternal copies field by field from another
 * controller object without touching SourceRemoteConfig. No field needs an enum conversion, so
 * every value passes through unchanged in each direction.
 */
using System;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class RemoteConfig : DataBase<ICtrlRemoteConfigInternal, ILogicRemoteConfig>, ICtrlRemoteConfigInternal
    {
        #region Properties

        /// <summary>
        /// BaudRate, DataBits, Parity and StopBits are stored as strings and passed through
        /// unparsed by all three copy methods, so no format or range check happens in this class.
        /// </summary>
        private string m_Type;
        private string m_StopBits;
        private string m_Parity;
        private int m_Num;
        private int m_NbChannels;
        private string m_Name;
        private string m_DataBits;
        private string m_ComPort;
        private string m_BaudRate;
        public string BaudRate 
        { 
            get
            {
                return m_BaudRate;
            }
            set
            { 
                // The string != operator compares contents, so assigning an equal string from
                // another instance raises no notification; a change from null to empty does raise
                // one.
                if(m_BaudRate != value)
                {
                    m_BaudRate = value;
                    OnPropertyChanged("BaudRate");
                }
            }
        }
        public string ComPort
        {
            get
            {
                return m_ComPort;
            }
            set
            {
                if (m_ComPort != value)
                {
                    m_ComPort = value;
                    OnPropertyChanged("ComPort");
                }
            }
        }
        public string DataBits
        {
            get
            {
                return m_DataBits;
            }
            set
            {
                if (m_DataBits != value)
                {
                    m_DataBits = value;
                    OnPropertyChanged("DataBits");
                }
            }
        }
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// A count held as a plain int; nothing here rejects zero or negative values.
        /// </summary>
        public int NbChannels
        {
            get
            {
                return m_NbChannels;
            }
            set
            {
                if (m_NbChannels != value)
                {
                    m_NbChannels = value;
                    OnPropertyChanged("NbChannels");
                }
            }
        }
        public int Num
        {
            get
            {
                return m_Num;
            }
            set
            {
                if (m_Num != value)
                {
                    m_Num = value;
                    OnPropertyChanged("Num");
                }
            }
        }
        public string Parity
        {
            get
            {
                return m_Parity;
            }
            set
            {
                if (m_Parity != value)
                {
                    m_Parity = value;
                    OnPropertyChanged("Parity");
                }
            }
        }
        public string StopBits
        {
            get
            {
                return m_StopBits;
            }
            set
            {
                if (m_StopBits != value)
                {
                    m_StopBits = value;
                    OnPropertyChanged("StopBits");
                }
            }
        }
        public string Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    OnPropertyChanged("Type");
                }
            }
        }
        /// <summary>
        /// Null until From or To runs; To creates it on demand, but Equals expects it to be set
        /// already.
        /// </summary>
        public ILogicRemoteConfig SourceRemoteConfig { get; private set; }
        #endregion //properties

        #region constructor
        public RemoteConfig()
            : base()
        {
        }
        #endregion //constructor
        #region ICtrlDataBaseInternal Members

        public override void SetInternal(ICtrlRemoteConfigInternal _obj)
        {
            try
            {
                // Each assignment raises its own notification in this order; if one throws, the
                // fields before it keep their new values and the rest keep their old ones.
                Type = _obj.Type;
                StopBits = _obj.StopBits;
                Parity = _obj.Parity;
                Num = _obj.Num;
                NbChannels = _obj.NbChannels;
                Name = _obj.Name;
                DataBits = _obj.DataBits;
                ComPort = _obj.ComPort;
                BaudRate = _obj.BaudRate;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
            }
        }
        public override void From(ILogicRemoteConfig _obj)
        {
            try
            {
                // The clone is kept as the source, so To later writes into this object rather than
                // into the caller's _obj.
                SourceRemoteConfig = _obj.Clone();
                // Every field is copied as-is, with no conversion, from the clone just taken.
                Type = SourceRemoteConfig.Type;
                StopBits = SourceRemoteConfig.StopBits;
                Parity = SourceRemoteConfig.Parity;
                Num = SourceRemoteConfig.Num;
                NbChannels = SourceRemoteConfig.NbChannels;
                Name = SourceRemoteConfig.Name;
                DataBits = SourceRemoteConfig.DataBits;
                ComPort = SourceRemoteConfig.ComPort;
                BaudRate = SourceRemoteConfig.BaudRate;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
            }
        }
        public override ILogicRemoteConfig To()
        {
            try
            {
                // Only when From never ran is a new logic object created, tagged "CtrlData"; later
                // calls reuse it.
                if (SourceRemoteConfig == null)
                {
                    SourceRemoteConfig = LogicFactory.Instance.CreateILogicRemoteConfig("CtrlData");
                }
                SourceRemoteConfig.Type = Type;
                SourceRemoteConfig.StopBits = StopBits;
                SourceRemoteConfig.Parity = Parity;
                SourceRemoteConfig.Num = Num;
                SourceRemoteConfig.NbChannels = NbChannels;
                SourceRemoteConfig.Name = Name;
                SourceRemoteConfig.DataBits = DataBits;
                SourceRemoteConfig.ComPort = ComPort;
                SourceRemoteConfig.BaudRate = BaudRate;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
            }  
            // The same stored instance is returned on every call; if the factory call threw, this
            // returns null.
            return SourceRemoteConfig;
        }
        #endregion //ICtrlDataBaseInternal Members

        #region IEquatable<ILogicRemoteConfig> Members
        /// <summary>
        /// /!\ do not call directly, use Equal(object) from CtrlFactory.ItemEquals
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ILogicRemoteConfig other)
        {
            try
            {
                // With SourceRemoteConfig still null the call throws a NullReferenceException,
                // which is logged and turned into false.
                return (SourceRemoteConfig.Equals((object)other));
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, e);
                return false;
            }
        }
        #endregion

    }
}
