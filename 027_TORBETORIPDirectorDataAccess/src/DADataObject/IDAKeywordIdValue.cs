/*
 * Holds a keyword id and its string value as settable properties. GetKeywordsIdValueFromAssetItem
 * returns this type, and the position variant extends it.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordIdValue
    {
        int ID
        {
            get;
            set;
        }

        String Value
        {
            get;
            set;
        }
    }
}
