/*
 * Adds an Int16 position to KeywordIdValue. The inherited Equals and GetHashCode still ignore the
 * position and compare Value only.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class KeywordIdValuePosition : KeywordIdValue, IDAKeywordIdValuePosition
    {
        public Int16 Position 
        {
            get;
            set;
        }
    }
}
