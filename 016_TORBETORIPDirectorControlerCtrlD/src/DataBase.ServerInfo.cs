/*
 * Holds a database server name and machine name as properties that raise PropertyChanged, and
 * converts them to and from ILogicDataBase. From stores a clone of the source and copies both
 * names from it. To writes only Server back into the stored object, creating one if there is none,
 * so MachineName flows in one direction only. Equals compares the stored object with the argument.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Logic.LogicData;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
    using System;

    internal class DataBase : DataBase<ICtrlDataBaseInternal, ILogicDataBase>, ICtrlDataBaseInternal, ICtrlDataBase
    {
        public DataBase()
        {
        }

        public override void SetInternal(ICtrlDataBaseInternal _obj)
        {
            try
            {
                this.Server = _obj.Server;
                this.MachineName = _obj.MachineName;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(null, ex);
            }
        }

        public override void From(ILogicDataBase _obj)
        {
            try
            {
                // A null source throws on Clone, and the exception is logged with every property
                // left unchanged.
                this.SourceDataBase = _obj.Clone();
                this.Server = this.SourceDataBase.Server;
                this.MachineName = this.SourceDataBase.MachineName;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(null, ex);
            }
        }

        public override ILogicDataBase To()
        {
            try
            {
                if (this.SourceDataBase == null)
                {
                    this.SourceDataBase = LogicFactory.Instance.CreateILogicDataBase("CtrlData");
                }
                // MachineName is not written back, so it keeps whatever value the stored logic
                // object already had.
                this.SourceDataBase.Server = this.Server;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(null, ex);
            }
            return this.SourceDataBase;
        }

        private string m_MachineName;
        public string MachineName
        {
            get
            {
                return m_MachineName;
            }
            set
            {
                if (m_MachineName != value)
                {
                    m_MachineName = value;
                    OnPropertyChanged("MachineName");
                }
            }
        }
        private string m_Server;
        public string Server
        {
            get
            {
                return m_Server;
            }
            set
            {
                if (m_Server != value)
                {
                    m_Server = value;
                    OnPropertyChanged("Server");
                }
            }
        }
        public ILogicDataBase SourceDataBase { get; private set; }

        #region IEquatable<ILogicDataBase> Members

        public bool Equals(ILogicDataBase other)
        {
            try
            {
                // The cast to object calls the Equals(object) overload on the stored object. If
                // nothing is stored yet, the NullReferenceException is logged and false is
                // returned.
                return (this.SourceDataBase.Equals((object) other));
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(null, ex);
            }
            return false;
        }

        #endregion
    }
}
