/*
 * Pairs a keyword's integer id with its CIPRemoteConstants.KeywordType as read-only properties.
 * This is the shape that GetIDType returns.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordIDType
    {
        int ID { get; }
        CIPRemoteConstants.KeywordType Type { get; }
    }
}
