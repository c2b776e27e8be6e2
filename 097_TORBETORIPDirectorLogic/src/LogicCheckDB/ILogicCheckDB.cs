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
        CheckTree
    }
    /// <summary>
    /// Whether a check applies to one named object, to all, or can do either.
    /// </summary>
    internal enum LogicCheckType
    {
        One,
        All,
        Both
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
