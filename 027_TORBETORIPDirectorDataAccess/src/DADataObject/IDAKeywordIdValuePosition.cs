/*
 * Adds a settable 16-bit Position to the id and value pair.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordIdValuePosition : IDAKeywordIdValue
    {
        Int16 Position
        {
            get;
            set;
        }
    }
}
