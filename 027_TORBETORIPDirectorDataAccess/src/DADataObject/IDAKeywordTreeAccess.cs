/*
 * Links a user id to a keyword tree id with a bool IsProprio flag. It is a data object typed on
 * itself through IDADataObjectBase.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordTreeAccess : IDADataObjectBase<IDAKeywordTreeAccess>
    {
        DataPrimitif<Int32> UserID { get; }
        DataPrimitif<Int32> KeywordTreeID { get; }
        DataPrimitif<bool> IsProprio { get; }
    }
}
