/*
 * Bundles an IDAIpdBasedPlaylistItem with lists of bin, published-group and uint IDs and a few
 * wrapped values, exposed through IDAIpdbasedPlaylistItemImport. Every setter is private, and the
 * class declares no constructor or method, so outside code can only read these properties.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class IpdBasedPlaylistItemImport : IDAIpdbasedPlaylistItemImport
    {
        #region IDAIpdBasedPlaylistItemImport IMPLEMENTATION

        public DataPrimitif<string> AuxTrackUmID   { get; private set; }
        public List<int> BinIds                    { get; private set; }
        public List<int> PublishedGroupIds         { get; private set; }
        public DataObject<TimeCode> TCTrack        { get; private set; }
        public DataEnum<CIPRemoteConstants.LSM_Video, byte> VideoFormat    { get; private set; }
        public DataPrimitif<bool> WithDate          { get; private set; }
        public List<uint> XtList                   { get; private set; }
        public IDAIpdBasedPlaylistItem Pl          { get; private set; }
        #endregion IDAIpdBasedPlaylistItemImport IMPLEMENTATION
    }
}
