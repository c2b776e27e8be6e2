/*
 * Holds a source name and an XT name for the controller layer. From keeps a clone of the logic
 * object and copies both names; To writes them back into that clone and returns it. Because the
 * clone is taken before the try block, a null argument to From throws to the caller, and To called
 * before From logs the failure and returns null.
 */
using TORBETOR.IPDirector.Logic.LogicPlayer;
using TORBETOR.IPDirector.Infrastructure;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class SourceInfo : DataBase<ILogicSourceInfo>, ICtrlSourceInfoInternal
    {
        private const string LogType = "SourceInfo";
        private ILogicSourceInfo m_ILogicSourceInfo;

        private string m_XTName;
        private string m_SourceName;
        public string SourceName
        {
            get { return m_SourceName; }
            set
            {
                if (m_SourceName != value)
                {
                    m_SourceName = value;
                    OnPropertyChanged("SourceName");
                }
            }
        }
        public string XTName
        {
            get { return m_XTName; }
            set
            {
                if (m_XTName != value)
                {
                    m_XTName = value;
                    OnPropertyChanged("XTName");
                }
            }
        }
        public override void From(ILogicSourceInfo _obj)
        {
            // The clone is what To later updates and returns, so the object passed in is never
            // changed by this class.
            m_ILogicSourceInfo = _obj.Clone() as ILogicSourceInfo;
            try
            {
                SourceName = _obj.SourceName;
                XTName = _obj.XTName;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LogType, ex);
            }
        }
        public override ILogicSourceInfo To()
        {
            try
            {
                // m_ILogicSourceInfo is still null if From has not run, so this line throws and is
                // logged.
                m_ILogicSourceInfo.SourceName = SourceName;
                m_ILogicSourceInfo.XTName = XTName;

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LogType, ex);
            }
            return m_ILogicSourceInfo;
        }
    }
}
