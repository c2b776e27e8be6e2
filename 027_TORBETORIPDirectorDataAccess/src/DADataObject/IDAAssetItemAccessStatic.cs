#region USING
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

#region NAMESPACE
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{  
    /// <summary>
    /// Represents a type that abstract a static AssetItemAccess from DataBase
    /// </summary>
    internal interface IDAAssetItemAccessStatic
    {
        /// <summary>
        /// Returns the login, name and surname of the owner users for the item.
        /// </summary>
        ReturnCodeGeneric<IDAUsersLoginNameSurname> GetOwnerUsersLoginNameSurname(Int32 _AssetItemID);

        /// <summary>
        /// Several users can be linked to one item, so the result is a list.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetUserId(Int32 _AssetItemID);

        /// <summary>
        /// _isProprio selects whether the owner link or a non-owner link gets the new user.
        /// </summary>
        ReturnCode UpdateUserID(Int32 _assetItemID, Boolean _isProprio, Int32 _newUserID);
    }
}
#endregion
