/*
 * Holds a control-layer copy of one channel: serial number, number, name, linked flag and video
 * display device. It converts that copy to and from a logic-layer channel object. From stores a
 * clone of the logic object in SourceChannelInformation and loads four values from it. To writes
 * those four values back into that same stored object, creating one through LogicFactory when From
 * has not run, and returns it. Exceptions in SetInternal, From, To and Equals are logged through
 * InfraStaticPublic rather than passed to the caller.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;
using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using System.Drawing.Imaging;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using System.Windows.Controls;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class ChannelInformation : DataBase<ICtrlChannelInformationInternal, ILogicChannelInformation>, ICtrlChannelInformationInternal
    {
        #region ICtrlChannelInformation Members
        /// <summary>
        /// Set in the constructor and replaced only by SetInternal or the property. From and To
        /// never read or write it, so it does not travel to or from the logic object.
        /// </summary>
        ICtrlVideoDisplayInformation m_VideoDisplayDevice;
        int m_SerialNum;
        byte m_Num;
        string m_Name;
        bool m_Linked;

        public bool Linked
        {
            get { return m_Linked; }
            set
            {
                // Change guard used by all five setters: assigning an equal value raises no
                // OnPropertyChanged, so bulk copies notify only the fields that differ.
                if (m_Linked != value)
                {
                    m_Linked = value;
                    OnPropertyChanged("Linked");
                }
            }
        }

        public string Name
        {
            get { return m_Name; }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public byte Num
        {
            get { return m_Num; }
            set
            {
                if (m_Num != value)
                {
                    m_Num = value;
                    OnPropertyChanged("Num");
                }
            }
        }

        public int SerialNum
        {
            get { return m_SerialNum; }
            set
            {
                if (m_SerialNum != value)
                {
                    m_SerialNum = value;
                    OnPropertyChanged("SerialNum");
                }
            }
        }

        public ICtrlVideoDisplayInformation VideoDisplayDevice
        {
            get { return m_VideoDisplayDevice; }
            set
            {
                if (m_VideoDisplayDevice != value)
                {
                    m_VideoDisplayDevice = value;
                    OnPropertyChanged("VideoDisplayDevice");
                }
            }
        }
        #endregion

        #region constructor

        public ChannelInformation()
        {
            // Gives each new instance its own display object from the factory instead of sharing
            // one.
            m_VideoDisplayDevice = CtrlFactory.Instance.CreateICtrlVideoDisplayInformation("ChannelInformation");
        }
        #endregion

        /// <summary>
        /// Property that stores the last information object this CtrlObject has been update from.
        /// </summary>
        public ILogicChannelInformation SourceChannelInformation { get; private set; }



        #region ICtrlDataBase Members

        public override void SetInternal(ICtrlChannelInformationInternal _obj)
        {
            try
            {
                // Copies the reference, so afterwards both control objects share one display
                // object. A null _obj throws here, the exception is logged and nothing changes. A
                // failure further down leaves the earlier properties already updated.
                VideoDisplayDevice = _obj.VideoDisplayDevice;
                SerialNum = _obj.SerialNum;
                Num = _obj.Num;
                Name = _obj.Name;
                Linked = _obj.Linked;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public override void From(ILogicChannelInformation _obj)
        {
            try
            {
                // The clone is stored before any value is read, so later edits to the caller's
                // object do not reach SourceChannelInformation. A null _obj throws here and is
                // logged with nothing changed.
                SourceChannelInformation = _obj.Clone();

                SerialNum = SourceChannelInformation.SerialNum;
                Num = SourceChannelInformation.Num;
                Name = SourceChannelInformation.Name;
                Linked = SourceChannelInformation.Linked;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public override ILogicChannelInformation To()
        {
            try
            {
                // Creates the target only when neither From nor an earlier To has set one. After
                // that the same stored instance is returned on every call, so callers share it and
                // each To overwrites its four values.
                if (SourceChannelInformation == null)
                {
                    SourceChannelInformation = LogicFactory.Instance.CreateILogicChannelInformation("CtrlData");
                }

                SourceChannelInformation.SerialNum = SerialNum;
                SourceChannelInformation.Num = Num;
                SourceChannelInformation.Name = Name;
                SourceChannelInformation.Linked = Linked;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Returned even after a logged failure. It may then be only partly updated, or null if
            // creating it failed.
            return SourceChannelInformation;
        }

        public bool Equals(ILogicChannelInformation other)
        {
            try
            {
                // Compares the snapshot from the last From or To, not the current property values.
                // With no snapshot the call throws, is logged and returns false. The (object) cast
                // binds the call to the Equals(object) overload.
                return SourceChannelInformation.Equals((object)other);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return false;
            }
        }
        #endregion
    }
}
