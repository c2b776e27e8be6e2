/*
 * Declares the contract of a filter token: a tree node that holds a detected format type, a value
 * and the text it came from, links up to a father and down to sons, and converts to and from the
 * DataAccess IDAToken.
 */
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    /// <summary>
    /// What Token offers through this interface.
    /// </summary>
    internal interface ILogicToken
    {
        TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType Type { get; set; }
        object Value { get; set; }
        string OriginalValue { get; set; }
        string OriginalValueFilter { get; set; }
        string OriginalValueFilterDirect { get; }
        List<TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken> Sons { get; set; }
        TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken Father { get; set; }
        LogicFilter.LogicStringOption Prefix { get; set; }
        LogicFilter.LogicStringOption Suffix { get; set; }
        bool IsRoot { get; set; }
        int Param { get; set; }
        /// <summary>
        /// Takes the son's type, source text and value as three separate arguments and hands the
        /// son back typed as this interface, so a caller can go on building the tree from it.
        /// </summary>
        TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken AddSon(LogicDetectFormatType _Type, string _OriginalValue, object _Value);
        bool ExistDirectSon(object value);
        bool ExistDirectSonFromOriginalValue(string _OriginalValue);
        bool RemoveDirectSonFromOriginalValue(string _OriginalValue);
        bool RemoveDirectSon(object value);
        bool IsEquals(TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken _token);
        /// <summary>
        /// From reads an IDAToken in, and To returns one, the DataAccess form of this token.
        /// </summary>
        void From(TORBETOR.IPDirector.DataAccess.DAFilter.IDAToken _obj);
        TORBETOR.IPDirector.DataAccess.DAFilter.IDAToken To();
        object Clone();
        int CompareTo(ILogicToken _other);
    }
}
