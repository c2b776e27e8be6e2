/*
 * Declares search filter operations that take no filter instance, or take one only as the source
 * of a copy. Queries return ReturnCodeGeneric with a typed value, and the copy returns a plain
 * ReturnCode.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASearchFilterStatic
    {
        #region Public Methods

        ReturnCodeGeneric<Dictionary<int, List<string>>> GetListSearchFilterNameByUserAndType(List<IDAUsers> _listUser, CIPRemoteConstants.PluginGridType _type);

        ReturnCodeGeneric<bool> IsExistSearchFilterName(string _name, CIPRemoteConstants.PluginGridType _pluginType, int _userID);

        ReturnCode CopySearchFilter(IDASearchFilter _originalSearchFilter, string _newName, int _newUserID, string _newUserLogin, int _oldUserID, string _oldUserLogin);

        #endregion Public Methods
    }
}
