/*
 * Holds a keyword ID and its text, and two keywords are treated as equal when their text matches.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class KeywordIdValue:IDAKeywordIdValue
    {
        public Int32 ID 
        {
            get;
            set;
        }

        public String Value 
        {
            get;
            set;
        }

        /// <summary>
        /// Any IDAKeywordIdValue with the same Value counts as equal, whatever its ID; for example,
        /// ID 3 "Goal" equals ID 7 "Goal". Any other object falls back to reference equality.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            if (obj is IDAKeywordIdValue)
            {
                return ((IDAKeywordIdValue)obj).Value.Equals(Value);
            }
            else
            {
                return base.Equals(obj);
            }

        }

        /// <summary>
        /// Hashes Value only, which matches Equals. Value must therefore be non-null before the
        /// object is hashed or compared.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return Value.GetHashCode();
        }
    }
}
