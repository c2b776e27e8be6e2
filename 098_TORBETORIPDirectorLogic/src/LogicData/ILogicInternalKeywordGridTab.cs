/*
 * Describes a keyword grid tab that holds its cells in an int-keyed dictionary. Reset, Save,
 * ToIDA, Clone and a typed Equals complete the set.
 */
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What KeywordGridTab offers through this interface.
    /// </summary>
    internal interface ILogicInternalKeywordGridTab : ILogicKeywordGridTab
    {
        DataPrimitif<int> KWGridID { get; set; }
        DataPrimitif<int> ID { get; set; }
        DataPrimitif<string> Name { get; set; }
        DataPrimitif<byte> Number { get; set; }
        /// <summary>
        /// Keys are unique: Dictionary.Add throws on a repeated key, while the indexer replaces the
        /// old cell.
        /// </summary>
        Dictionary<int, ILogicKeywordGridElem> KeywordGridItem { get; set; }
        void Reset();
        ReturnCodeGeneric<IDAKeywordGridTab> Save();
        bool Equals(ILogicKeywordGridTab _other);
        IDAKeywordGridTab ToIDA();
        object Clone();
    }
}
