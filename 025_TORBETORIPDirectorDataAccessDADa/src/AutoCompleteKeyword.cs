/*
 * Extends AutoCompleteItem with a keyword string value and its keyword type; both are plain
 * get/set properties.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class AutoCompleteKeyword : AutoCompleteItem, IDAAutoCompleteKeyword
    {


        #region IDAAutoCompleteKeyword Members

        public string Value { get; set; }
        public CIPRemoteConstants.KeywordType Type { get; set; }

        #endregion

    }
}
