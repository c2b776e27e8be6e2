/*
 * Holds one media entry of an EDL as plain properties: an id, whether it is virtual and of which
 * virtual type, lists of media items, markers and log entries, a camera id, a boundary mode and a
 * VarID. Every property reads and writes its backing field directly, with no checks or
 * conversions, so a value that is set is returned unchanged.
 */
using System.Collections.Generic;
using RenlaNix;
using IpdDataObject;

namespace EdlManager
{
    public partial class EdlManager
    {
        public partial class CEdlMedia
        {
            /// <summary>
            /// Starts at 0, unlike the -1 that CEdlMarker uses for an unset id.
            /// </summary>
            private int m_id;
            /// <summary>
            /// This defaults to false, so media not marked virtual are treated as physical.
            /// </summary>
            private bool isVirtual = false;        
            /// <summary>
            /// Kept apart from isVirtual; nothing here makes the two agree, so a physical media can
            /// still carry a virtual type.
            /// </summary>
            private virtuelTypeEnum m_virtualType;
            private List<CEdlMediaItem> m_mediaItem;
            private List<CEdlMarker> m_marker;
            private List<IpdDataObject.Log> m_log;
            private CIPRemoteConstants.BoundariesMode m_boundaryMode;
            private string m_cameraId;
            /// <summary>
            /// A separate value from the VarID that CEdlMediaItem parsing stores on each item's
            /// AssetItem; nothing here copies one into the other.
            /// </summary>
            private string m_varID;

            public int Id
            {
                get { return m_id; }
                set { m_id = value; }
            }

            public bool IsVirtual
            {
                get { return isVirtual; }
                set { isVirtual = value; }
            }

            public virtuelTypeEnum VirtualType
            {
                get { return m_virtualType; }
                set { m_virtualType = value; }
            }

            /// <summary>
            /// The lists are null until they are assigned. Nothing in this class creates them.
            /// </summary>
            public List<CEdlMediaItem> MediaItem
            {
                get { return m_mediaItem; }
                set { m_mediaItem = value; }
            }

            public List<CEdlMarker> Marker
            {
                get { return m_marker; }
                set { m_marker = value; }
            }

            public List<IpdDataObject.Log> Log
            {
                get { return m_log; }
                set { m_log = value; }
            }

            public string CameraId
            {
                get { return m_cameraId; }
                set { m_cameraId = value; }
            }

            public CIPRemoteConstants.BoundariesMode BoundaryMode
            {
                get { return m_boundaryMode; }
                set { m_boundaryMode = value; }
            }
            /// <summary>
            /// Returns m_varID as stored, which is null until it is set.
            /// </summary>
            public string VarID
            {
                get { return m_varID; }
                set { m_varID = value; }
            }            
        }
    }
}
