/*
 * Holds a send-to status together with target, storage and gigabit identifiers, and converts it to
 * and from the data-access representation. From reads a data-access status, translating its enum
 * through the shared FilterEnumConversion, and To builds a new data-access status through the
 * data-access factory, translating the enum back. Both log any exception under m_LogType instead
 * of throwing it.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.DataAccess.DAFilter;

using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class SendToStatus : ILogicSendToStatusInternal
    {
        #region ILogicSendToStatusInternal Members

        //---------------------------------------------------------------------
        private LogicSendToStatus m_ESendToStatus;
        public LogicSendToStatus ESendToStatus
        {
            get { return m_ESendToStatus; }
            set { m_ESendToStatus = value; }
        }
        /// <summary>
        /// The three identifiers are copied verbatim in both directions with no range checks.
        /// </summary>
        public int TargetId { get; set; }
        public int StorageID { get; set; }
        public int GigabitID { get; set; }

        //---------------------------------------------------------------------
        private string m_LogType = "LogicData";

        //---------------------------------------------------------------------
        public SendToStatus() { }

        #endregion

        #region ILogic from DA *************************************************************

        //---------------------------------------------------------------------
        public void From(IDASendToStatus _obj)
        {
            try
            {
                // The enum conversion runs first, so if it or the read of _obj throws, none of the
                // identifiers are copied and the object keeps its earlier values.
                this.ESendToStatus = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicSendToStatus(_obj.ESendToStatus);
                this.TargetId = _obj.TargetId;
                this.StorageID = _obj.StorageID;
                this.GigabitID = _obj.GigabitID;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        #endregion

        #region ILogic to DA ***************************************************************
        
        //---------------------------------------------------------------------
        public IDASendToStatus To()
        {
            IDASendToStatus _obj = null;
            try
            {
                // A factory failure makes this return null; a failure in the later enum conversion
                // returns the object with the three identifiers already set and the status left as
                // the factory created it.
                _obj = DataAccess.DAFactory.Instance.CreateFilterIDASendToStatus("LogicData.LogicSendToStatus");
                _obj.GigabitID = this.GigabitID;
                _obj.StorageID = this.StorageID;
                _obj.TargetId = this.TargetId;
                _obj.ESendToStatus= LogicStaticInternal.Instance.FilterEnumConversion.ConvertDASendToStatus(this.ESendToStatus);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return _obj;
        } 
        #endregion   
    }
}
