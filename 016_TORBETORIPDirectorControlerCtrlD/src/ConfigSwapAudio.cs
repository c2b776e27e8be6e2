/*
 * Holds an audio swap configuration (user id, mix duration, swap string and name) as properties
 * that raise PropertyChanged, and converts it to and from ILogicConfigSwapAudio. From copies the
 * source fields and keeps the source object itself in SourceConfig. To writes the properties back
 * into that same object, creating one first if there is none, and returns it. SetInternal copies
 * from another control object and leaves SourceConfig alone. Equality is delegated to
 * SourceConfig.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Logic.LogicData;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;

    internal class ConfigSwapAudio : DataBase<ICtrlConfigSwapAudioInternal, ILogicConfigSwapAudio>, ICtrlConfigSwapAudioPrivate
    {
        public ConfigSwapAudio()
            : base()
        {
            // The two integers are set through their fields, so they raise no notification; the
            // string and the name go through their properties.
            m_UserID = 0;
            m_MixDuration = 0;
            // The default swap string lists sixteen entries, A1 to A16, separated by "*".
            this.ConfigSwapAudioStr = "A1*A2*A3*A4*A5*A6*A7*A8*A9*A10*A11*A12*A13*A14*A15*A16";
            this.ConfigName = "";
        }

        public override void SetInternal(ICtrlConfigSwapAudioInternal _obj)
        {
            try
            {
                // A null argument throws here, and the catch only logs it, leaving the object
                // unchanged.
                this.UserId = _obj.UserId;
                this.MixDuration = _obj.MixDuration;
                this.ConfigSwapAudioStr = _obj.ConfigSwapAudioStr;
                this.ConfigName = _obj.ConfigName;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(null, ex);
            }
        }

        public override void From(ILogicConfigSwapAudio _obj)
        {
            try
            {
                // A null source is ignored and leaves every property and SourceConfig as they
                // were.
                if (_obj != null)
                {
                    this.UserId = (int) _obj.UserId;
                    this.MixDuration = (int) _obj.MixDuration;
                    this.ConfigSwapAudioStr = (string) _obj.ConfigSwapAudioStr;
                    this.ConfigName = (string) _obj.ConfigName;
                    // This keeps the caller's object itself, not a copy, so a later To writes
                    // straight into the object that was passed to From.
                    this.SourceConfig = _obj;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(null, ex);
            }
        }

        public override ILogicConfigSwapAudio To()
        {
            try
            {
                // Without an earlier From, To creates a fresh logic object and keeps it, so
                // repeated calls update and return that same object.
                if (this.SourceConfig == null)
                {
                    this.SourceConfig = LogicFactory.Instance.CreateILogicConfigSwapAudio("swapAudio.To");
                }
                
                this.SourceConfig.ConfigName.Value = this.ConfigName;
                this.SourceConfig.ConfigSwapAudioStr.Value = this.ConfigSwapAudioStr;
                this.SourceConfig.MixDuration.Value = this.MixDuration;
                this.SourceConfig.UserId.Value = this.UserId;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(null, ex);
            }
            return this.SourceConfig;
        }

        #region ICtrlConfigSwapAudio Members

        private int m_UserID;
        public int UserId
        {
            get
            {
                return m_UserID;
            }
            set
            {
                if (m_UserID != value)
                {
                    m_UserID = value;
                    OnPropertyChanged("UserId");
                }
            }
        }

        private int m_MixDuration;
        public int MixDuration
        {
            get
            {
                return m_MixDuration;
            }
            set
            {
                if (m_MixDuration != value)
                {
                    m_MixDuration = value;
                    OnPropertyChanged("MixDuration");
                }
            }
        }

        private string m_ConfigSwapAudioStr;
        public string ConfigSwapAudioStr
        {
            get
            {
                return m_ConfigSwapAudioStr;
            }
            set
            {
                if (m_ConfigSwapAudioStr != value)
                {
                    m_ConfigSwapAudioStr = value;
                    OnPropertyChanged("ConfigSwapAudioStr");
                }
            }
        }

        private string m_ConfigName;
        public string ConfigName
        {
            get
            {
                return m_ConfigName;
            }
            set
            {
                if (m_ConfigName != value)
                {
                    m_ConfigName = value;
                    OnPropertyChanged("ConfigName");
                }
            }
        }

        public ILogicConfigSwapAudio SourceConfig { get; private set; }

        #endregion

        #region IEquatable<ILogicConfigSwapAudio> Membres

        public bool Equals(ILogicConfigSwapAudio other)
        {
            // This is false while SourceConfig is null, that is, before any From or To has set it.
            return (this.SourceConfig != null && this.SourceConfig.Equals(other));
        }

        #endregion

        protected override void Dispose(bool _explicit)
        {

        }
    }
}
