/*
 * Declares a mutable record that tracks one media item by ID, with its remaining retry count and
 * the time of its last try.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUpdateXmlFileInfo
    {
        #region -   Properties  -

        int MediaItemID { get; set; }
        int RetryLeft { get; set; }
        DateTime LastTry { get; set; }

        #endregion

    }
}
