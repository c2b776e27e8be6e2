using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicCheckDB
{
    /// <summary>
    /// Identifies which integrity check runs against the database.
    /// </summary>
    internal enum LogicCheckName
    {
        CheckClip,
        CheckFileMaster,
        CheckPlaylist,
        CheckTree,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        CheckDB = 4,
        CheckDBSchema = 5,
        ConvertDB = 6,
        FixMissingData = 7,
    }
    /// <summary>
    /// Whether a check applies to one named object, to all, or can do either.
    /// </summary>
    internal enum LogicCheckType
    {
        One,
        All,
        Both,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        ALL = 3,
        ONE = 4,
        UNDEFINED = 5,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        IPDClientOffline = 6,
        IPDMobileOffline = 7,
        IPDServerOffline = 8,
    }
    /// <summary>
    /// Description of one available database check, comparable for equality so it can be looked up
    /// in lists.
    /// </summary>
    interface ILogicCheckDB : IEquatable<ILogicCheckDB>
    {
        string Name { get; }
        string Version { get; }
        string Description { get; }
        LogicCheckType Type { get; }
        LogicCheckName NameType { get; }
    }
    /// <summary>
    /// Name picks the object to check; it may be empty, which is the default in
    /// CreateCheckDBAction.
    /// </summary>
    interface ILogicCheckDBParams: ILogicActionParamsBase
    {
        LogicCheckName NameType { get; set; }
        string Name { get; set; }
    }
    /// <summary>
    /// CheckSucceeds false comes with ErrorMessage and the list of individual errors found.
    /// </summary>
    interface ILogicCheckDBExecute : ILogicActionExecuteBase<ILogicCheckDBParams, ILogicCheckDBCheck, ILogicCheckDB>
    {
        bool CheckSucceeds { get; set; }
        string ErrorMessage { get; set; }
        List<string> ErrorList { get; }
    }
    interface ILogicMngtCheckDB : ILogicMngtActionBase
    {
        List<ILogicCheckDB> GetAllCheckDB();
        /// <summary>
        /// Builds the check for one check kind. _name defaults to an empty string.
        /// </summary>
        ReturnCodeGeneric<ILogicCheckDBCheck> CreateCheckDBAction(LogicCheckName _nameType, string _name = "");
        ReturnCodeGeneric<ILogicCheckDBExecute> Execute(ILogicCheckDBCheck _checkParams);
    }
}
