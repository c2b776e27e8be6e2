/*
 * Internal language view: it adds a settable Name, ColumnName and Culture to ILogicLanguage. From
 * takes an IDALanguage and To returns one.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What Language offers through this interface.
    /// </summary>
    internal interface ILogicLanguageInternal : ILogicLanguage
    {
        string Name { get; set; }
        string ColumnName { get; set; }
        string Culture { get; set; }
        void From(IDALanguage _obj);
        IDALanguage To();
    }
}
