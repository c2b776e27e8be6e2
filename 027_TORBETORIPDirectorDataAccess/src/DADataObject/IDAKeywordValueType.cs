/*
 * Holds a keyword's type as a Byte and its value as a String, both settable.
 * GetKeywordByGridAndPos returns this type.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordValueType
    {
        Byte Type { get; set; }
        String Value { get; set; }
    }
}
