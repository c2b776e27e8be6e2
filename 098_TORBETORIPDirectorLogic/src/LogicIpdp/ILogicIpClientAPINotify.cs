/*
 * Declares broadcasts about user changes, each returning a ReturnCode for its outcome.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un ILogicIpClientAPINotify 
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicIpClientAPINotify
    {
        /// <summary>
        /// A single call carries the user's ID, token and expiry date along with an error type,
        /// description and date.
        /// </summary>
        ReturnCode BroadCastUserUpdated(int _userID, Guid _userToken, DateTime _expiryDate, int _errorType,
                                                 string _errorDescription, DateTime _errorDate);

        /// <summary>
        /// Deletion identifies the user by token alone, not by ID.
        /// </summary>
        ReturnCode BroadCastUserDeleted(Guid _userToken);

        ReturnCode BroadCastUserRightChanged(int[] _ID);
    }
}
