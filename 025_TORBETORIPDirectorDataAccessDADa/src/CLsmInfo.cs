/*
 * Plain data holder for IDACLsmInfo. It carries a name, a serial number, a machine number and an
 * array of channel summaries, each exposed through a read-write property over a private field with
 * no checks or logic of its own.
 */
#region usings
using System;

using System.Data.SqlClient;


using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess;


#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class CLsmInfo : IDACLsmInfo
    {
        #region public properties
        private String m_Name = string.Empty;
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        
        private UInt32 m_LsmSerialNum;
        public UInt32 LsmSerialNum
        {
            get { return m_LsmSerialNum; }
            set { m_LsmSerialNum = value; }
        }
        
        private UInt32 m_RoutageMachineNum;
        public UInt32 RoutageMachineNum
        {
            get { return m_RoutageMachineNum; }
            set { m_RoutageMachineNum = value; }
        }
        
        /// <summary>
        /// Starts as an empty array rather than null, so Channels can be enumerated before anything
        /// is assigned; the setter still accepts null.
        /// </summary>
        private IDACChannelSummaryInfos[] m_Channels = new IDACChannelSummaryInfos[0];
        public IDACChannelSummaryInfos[] Channels
        {
            get { return m_Channels; }
            set { m_Channels = value; }
        }
	#endregion
     
     #region Constructors
      #endregion


    }

}
