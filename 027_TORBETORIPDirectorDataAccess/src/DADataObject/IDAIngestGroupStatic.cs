/*
 * Group-level lookups keyed by a guid string: fetch a group, count its clips, list them.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDAIngestGroupStatic
    {
        /// <summary>
        /// Takes a group guid string and returns the IDAIngestGroup record for it.
        /// </summary>
        IDAIngestGroup GetGroup(string _guid);
        int GetNbClipInGroup(string _groupGuid);
        /// <summary>
        /// The boolean chooses whether clips that are still recording are included in the returned
        /// list.
        /// </summary>
        List<IDAClip> GetClipFromGroup(string _group, bool _withRecordingClip);
    }
}
