using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary class="pcs_c_internal">
    /// Class that implements method and properties for XtServerConfig List object
    /// </summary>
    internal class XTServerConfigList : ILogicXTServerConfigList
    {
        #region Properties

        /// <summary>
        /// Property for XTServerConfigInfoList 
        /// </summary>
        private List<ILogicXTServerConfigInfo> m_XTServerConfigInfoList;
        /// <summary>
        /// XTServerConfigInfoList property of type List<ILogicXTServerConfigInfo>
        /// </summary>
        public List<ILogicXTServerConfigInfo> XTServerConfigInfoList
        {
            get { return m_XTServerConfigInfoList; }
        }

        #endregion Properties

        protected String m_LogType = "LogicData";

        /// <summary>
        /// Constructor for XTServerConfigList 
        /// </summary>
        public XTServerConfigList()
        {
            // The list is created before the source is read, so it is never null even when filling
            // it fails.
            m_XTServerConfigInfoList = new List<ILogicXTServerConfigInfo>();
        }
        /// <summary>
        /// Constructor takes in source of IDAXtServerConfigInfoList 
        /// </summary>
        public XTServerConfigList(IDAXtServerConfigList _source)
            :
            this()
        {
            try
            {
                // Each entry is unwrapped from its DataObject and turned into a logic object one
                // at a time; if one throws, the items before it stay in the list and the rest are
                // skipped.
                foreach (DataObject<IDAXtServerConfigInfo> item in _source.XtServerConfigLst)
                {
                    m_XTServerConfigInfoList.Add(
                        LogicFactoryInternal.Instance.CreateILogicXTServerConfigInfo(
                        m_LogType, item.Value));
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
    }
}
