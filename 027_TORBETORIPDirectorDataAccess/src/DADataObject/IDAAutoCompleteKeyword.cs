/*
 * Extends the integer ID from IDAAutoCompleteItem with a read-write string value and its
 * CIPRemoteConstants keyword type.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAutoCompleteKeyword
        : IDAAutoCompleteItem
    {
        string Value { get; set; }
        CIPRemoteConstants.KeywordType Type { get; set; }
	}
}
