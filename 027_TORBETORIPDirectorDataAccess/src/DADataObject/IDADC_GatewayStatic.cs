using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// interface for DADC_Gateway
    /// </summary>
    internal interface IDADC_GatewayStatic
    {
        #region methods
        /// <summary>
        /// Get notifications from a given gateway
        /// </summary>
        /// <param name="_gatewayID">Gateway ID from which we want to retrieve notifications</param>
        /// <returns>A list of notifications</returns>
        ReturnCodeGeneric<List<IDADC_GatewayNotif>> GetLastNotif(int _gatewayID);

        /// <summary>
        /// Get the last notification of a given gateway
        /// </summary>
        /// <param name="_gatewayID">ID of the gateway to retrieve the last notification from</param>
        /// <returns>The last notification of the gateway</returns>
        ReturnCodeGeneric<TimeCode> GetLastNotifReceived(int _gatewayID);

        /// <summary>
        /// Delete the notification before a certain timecode
        /// </summary>
        /// <param name="_timeCode">Timecode to which delete the notifications</param>
        /// <returns>Return code of the deletion</returns>
        ReturnCode DeleteNotificationsBeforeTC(TimeCode _timeCode);

        /// <summary>
        /// Retrieve the last notification received by a given production
        /// </summary>
        /// <param name="_prodID">ProductionID of the production</param>
        /// <returns>The timecode when the notification was recieved</returns>
        ReturnCodeGeneric<TimeCode> GetLastNotifReceivedByProdID(int _prodID);

        /// <summary>
        /// Retrieve notifications received for a given take
        /// </summary>
        /// <param name="_take">the take for which to retrieve notifications</param>
        /// <returns>The timecode when the notifications were recieved</returns>
        ReturnCodeGeneric<List<IDADCCutData>> GetNotif(IDADC_Take _take);

        /// <summary>
        /// Add inputs on dummy gateway because some configurations of directors show 5 inputs instead of 4
        /// </summary>
        /// <returns>Operation success</returns>
        ReturnCode AddInputOnDummyGateway();

        /// <summary>
        /// Delete inputs on dummy gateway <see cref="AddInputOnDummyGateway"/>
        /// </summary>
        /// <returns>Operation success</returns>
        ReturnCode DeleteInputOnDummyGateway();
        #endregion
    }
}
