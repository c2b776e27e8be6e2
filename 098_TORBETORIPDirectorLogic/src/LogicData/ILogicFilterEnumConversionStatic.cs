/*
 * Converts filter, column and grid enums between their logic and data-access forms, with one
 * method per direction. ConvertDA... methods return the data-access value and ConvertLogic...
 * methods return the logic value. The last two pairs map to CIPRemoteConstants types instead, and
 * their names follow a different pattern.
 */
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    ///	<summary>
    ///	Responsable to link logic enum to dataaccess enum
    ///	</summary>
    ///	<remarks>
    ///	</remarks>
    internal interface ILogicFilterEnumConversionStatic
    {
        /// <summary>
        /// The date format pair maps LogicGeneralDateFormat to DADetectFormatMode, not to a
        /// data-access type with a matching name.
        /// </summary>
        DADetectFormatMode ConvertDAGeneralDateFormat(LogicGeneralDateFormat _enum);
        LogicGeneralDateFormat ConvertLogicGeneralDateFormat(DADetectFormatMode _enum);

        DAGridContainerType ConvertDAGridContainerType(LogicGridContainerType _enum);
        LogicGridContainerType ConvertLogicGridContainerType(DAGridContainerType _enum);

        DADataGridDisplayMode ConvertDADataGridDisplayMode(LogicDataGridDisplayMode _enum);
        LogicDataGridDisplayMode ConvertLogicDataGridDisplayMode(DADataGridDisplayMode _enum);

        /// <summary>
        /// From here on the parameter is named _daFilter in both directions; its type, not its
        /// name, tells which side the value comes from.
        /// </summary>
        DASendToStatus ConvertDASendToStatus(LogicSendToStatus _daFilter);
        LogicSendToStatus ConvertLogicSendToStatus(DASendToStatus _daFilter);

        DAElementType ConvertDAElementType (LogicElementType _daFilter);
        LogicElementType ConvertLogicElementType(DAElementType _daFilter);
        
        DAColumnName ConvertDAColumnName(LogicColumnName _daFilter);
        LogicColumnName ConvertLogicColumnName(DAColumnName _daFilter);

        DAColumnOrigin ConvertDAColumnOrigin(LogicColumnOrigin _daFilter);
        LogicColumnOrigin ConvertLogicColumnOrigin(DAColumnOrigin _daFilter);

        DAColumnType ConvertDAColumnType(LogicColumnType _daFilter);
        LogicColumnType ConvertLogicColumnType(DAColumnType _daFilter);

        DATokenOperator ConvertDATokenOperator(LogicTokenOperator _daFilter);
        LogicTokenOperator ConvertLogicTokenOperator(DATokenOperator _daFilter);

        DADetectFormatType ConvertDADetectFormatType(LogicDetectFormatType _daFilter);
        LogicDetectFormatType ConvertLogicDetectFormatType(DADetectFormatType _daFilter);

        DAStringOption ConvertDAStringOption(LogicStringOption _daFilter);
        LogicStringOption ConvertLogicStringOption(DAStringOption _daFilter);

        DAAssetItemResumeStatus ConvertDAAssetItemResumeStatus(LogicAssetItemResumeStatus _daFilter);
        LogicAssetItemResumeStatus ConvertLogicAssetItemResumeStatus(DAAssetItemResumeStatus _daFilter);

        DADateConstant ConvertDADateConstant(LogicDateConstant _daFilter);
        LogicDateConstant ConvertLogicDateConstant(DADateConstant _daFilter);

        /// <summary>
        /// Takes a LogicColumnOrigin and returns a CIPRemoteConstants.ColumnSavedType, and the next
        /// method maps a ColumnSavedType back to a LogicColumnOrigin, so the return type, not the
        /// name, shows the direction.
        /// </summary>
        CIPRemoteConstants.ColumnSavedType ConvertSaveColumnTypeToLogic(LogicColumnOrigin _daFilter);
        LogicColumnOrigin ConvertLogicColumnTypeToSave(CIPRemoteConstants.ColumnSavedType _daFilter);

        /// <summary>
        /// Likewise, this takes a LogicFilterType and returns a CIPRemoteConstants.PluginGridType,
        /// and the next method converts back.
        /// </summary>
        CIPRemoteConstants.PluginGridType ConvertPluginGridTypeToLogicFilterType(LogicFilterType _daFilter);
        LogicFilterType ConvertLogicFilterTypeToPluginGridType(CIPRemoteConstants.PluginGridType _daFilter);
    }
}
