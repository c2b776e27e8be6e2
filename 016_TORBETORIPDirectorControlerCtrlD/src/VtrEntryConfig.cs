/*
 * Holds a controller-side copy of one Vtr entry configuration, with serial settings kept as
 * strings plus numeric identifiers, and converts it to and from ILogicVtrEntryConfig. From stores
 * a clone of the logic object and copies its ten values into the properties. To writes the same
 * ten values back into the stored object, creating one with LogicFactory if none exists, and
 * returns it. SetInternal copies them from another controller object. Values pass through
 * unchanged, with no parsing or range check, setters notify only on change, and each method logs
 * exceptions instead of throwing.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Classe de configuration d'une entrée de lecteur
    /// </summary>
    internal class VtrEntryConfig : DataBase<ICtrlVtrEntryConfigInternal, ILogicVtrEntryConfig>, ICtrlVtrEntryConfigInternal
    {
        #region ICtrlVtrEntryConfigInternal Members

        /// <summary>
        /// Objet logic source
        /// </summary>
        public ILogicVtrEntryConfig SourceVtrEntryConfig { get; private set; }

        /// <summary>
        /// Champ BaudRate
        /// </summary>
        private string m_BaudRate;
        /// <summary>
        /// Kept as text and never converted or validated here, so "9600" and " 9600" count as
        /// different values and switching between them notifies.
        /// </summary>
        public string BaudRate
        {
            get
            {
                return m_BaudRate;
            }
            set
            {
                if (m_BaudRate != value)
                {
                    m_BaudRate = value;
                    OnPropertyChanged("BaudRate");
                }
            }
        }

        /// <summary>
        /// Champ ComPort
        /// </summary>
        private string m_ComPort;
        /// <summary>
        /// Like the other serial settings, ComPort is a free string; only an unequal string value
        /// triggers a notification.
        /// </summary>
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

        /// <summary>
        /// Champ DataBits
        /// </summary>
        private string m_DataBits;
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

        /// <summary>
        /// Champ Description
        /// </summary>
        private string m_Description;
        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                if (m_Description != value)
                {
                    m_Description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Champ ID
        /// </summary>
        private int m_ID;
        /// <summary>
        /// An int compared by value; setting 5 over 5 raises nothing, setting 6 raises one
        /// notification.
        /// </summary>
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                if (m_ID != value)
                {
                    m_ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Champ Name
        /// </summary>
        private string m_Name;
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
        /// Champ Parity
        /// </summary>
        private string m_Parity;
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

        /// <summary>
        /// Champ StopBits
        /// </summary>
        private string m_StopBits;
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

        /// <summary>
        /// Champ RecorderSerialNumber
        /// </summary>
        private int m_RecorderSerialNumber;
        /// <summary>
        /// RecorderSerialNumber is an int while RecorderNumber below is a byte, so only the latter
        /// is limited to 0 through 255.
        /// </summary>
        public int RecorderSerialNumber
        {
            get
            {
                return m_RecorderSerialNumber;
            }
            set
            {
                if (m_RecorderSerialNumber != value)
                {
                    m_RecorderSerialNumber = value;
                    OnPropertyChanged("RecorderSerialNumber");
                }
            }
        }

        /// <summary>
        /// Champ RecorderNumber
        /// </summary>
        private byte m_RecorderNumber;
        /// <summary>
        /// Being a byte, any wider value must be narrowed by the caller before it reaches this
        /// setter.
        /// </summary>
        public byte RecorderNumber
        {
            get
            {
                return m_RecorderNumber;
            }
            set
            {
                if (m_RecorderNumber != value)
                {
                    m_RecorderNumber = value;
                    OnPropertyChanged("RecorderNumber");
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'initialiser à partir d'une interface interne Controler
        /// </summary>
        /// <param name="_obj">L'objet</param>
        public override void SetInternal(ICtrlVtrEntryConfigInternal _obj)
        {
            // Properties are assigned in declaration order; if a read throws part way, the
            // exception is logged and the earlier properties keep their new values. A null _obj
            // throws on the first read and changes nothing.
            try
            {
                this.BaudRate = _obj.BaudRate;
                this.ComPort = _obj.ComPort;
                this.DataBits = _obj.DataBits;
                this.Description = _obj.Description;
                this.ID = _obj.ID;
                this.Name = _obj.Name;
                this.Parity = _obj.Parity;
                this.StopBits = _obj.StopBits;
                this.RecorderSerialNumber = _obj.RecorderSerialNumber;
                this.RecorderNumber = _obj.RecorderNumber;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        /// <summary>
        /// Méthode permettant d'initialiser à partir d'une interface logic
        /// </summary>
        /// <param name="_obj">L'objet</param>
        public override void From(ILogicVtrEntryConfig _obj)
        {
            // Storing the clone first means the reads below and any later To work on the object
            // Clone returned; a null _obj throws at Clone and leaves everything unchanged.
            try
            {
                //Initialisation de l'objet source
                this.SourceVtrEntryConfig = _obj.Clone();

                this.BaudRate = this.SourceVtrEntryConfig.BaudRate;
                this.ComPort = this.SourceVtrEntryConfig.ComPort;
                this.DataBits = this.SourceVtrEntryConfig.DataBits;
                this.Description = this.SourceVtrEntryConfig.Description;
                // ID is copied as-is; nothing here checks it for uniqueness or range.
                this.ID = this.SourceVtrEntryConfig.ID;
                this.Name = this.SourceVtrEntryConfig.Name;
                this.Parity = this.SourceVtrEntryConfig.Parity;
                this.StopBits = this.SourceVtrEntryConfig.StopBits;
                this.RecorderSerialNumber = this.SourceVtrEntryConfig.RecorderSerialNumber;
                this.RecorderNumber = this.SourceVtrEntryConfig.RecorderNumber;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        /// <summary>
        /// Méthode permettant de convertir vers une interface logic
        /// </summary>
        /// <returns>L'objet</returns>
        public override ILogicVtrEntryConfig To()
        {
            // Reuses the stored logic object when From or an earlier To set one, so every call
            // writes into and returns the same instance.
            try
            {
                //Initialisation de l'objet source
                if (this.SourceVtrEntryConfig == null)
                {
                    // The created object is kept, so the next To updates it instead of creating
                    // another.
                    this.SourceVtrEntryConfig = LogicFactory.Instance.CreateILogicVtrEntryConfig("CtrlData");
                }

                // Fields are written in declaration order: if setting Parity threw, BaudRate
                // through Name would already hold the new values while StopBits,
                // RecorderSerialNumber and RecorderNumber would keep the old ones.
                this.SourceVtrEntryConfig.BaudRate = this.BaudRate;
                this.SourceVtrEntryConfig.ComPort = this.ComPort;
                this.SourceVtrEntryConfig.DataBits = this.DataBits;
                this.SourceVtrEntryConfig.Description = this.Description;
                this.SourceVtrEntryConfig.ID = this.ID;
                this.SourceVtrEntryConfig.Name = this.Name;
                this.SourceVtrEntryConfig.Parity = this.Parity;
                this.SourceVtrEntryConfig.StopBits = this.StopBits;
                this.SourceVtrEntryConfig.RecorderSerialNumber = this.RecorderSerialNumber;
                this.SourceVtrEntryConfig.RecorderNumber = this.RecorderNumber;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
            // Returned even after a logged exception, so the result can be partly updated, or null
            // when creation failed.
            return this.SourceVtrEntryConfig;
        }

        /// <summary>
        /// Méthode permettant de comparer deux objets de type ILogicVtrEntryConfig
        /// </summary>
        /// <param name="other">L'objet à comparer</param>
        /// <returns>Retourne true si les objets sont égaux sinon false</returns>
        public bool Equals(ILogicVtrEntryConfig other)
        {
            try
            {
                // Relies on the stored logic object's Equals, so controller edits made since the
                // last To do not affect the result; with no source stored yet the exception is
                // logged and false is returned.
                return this.SourceVtrEntryConfig.Equals(other);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
            return false;
        }
        #endregion
    }
}
