using System;
using System.Collections.Generic;
using Log.CLog;
namespace EdlManager
{
    public partial class EdlManager
    {
        /// <summary>
        /// Represents a portion of an EDL which is played multiple times
        /// </summary>
        public partial class CEdlLoop : CEdlItem
        {

            public const string XML_TORBETOR_LOOP_ITERATION = "iteration";

            /// <summary>
            /// Defaults to a single play, so a loop with no iteration value set plays its items
            /// once.
            /// </summary>
            private ushort m_iteration = 1;
            private Guid m_guid = Guid.Empty;
            private List<CEdlItem> m_itemList;
            /// <summary>
            /// Guid.Empty for LoopIn and LoopOut means no sub-loop boundary is set.
            /// </summary>
            private Guid m_loopIn = Guid.Empty;
            private Guid m_loopOut = Guid.Empty;

            /// <summary>
            /// Setting Type here lets track serialisation pick the loop branch and cast the item to
            /// CEdlLoop.
            /// </summary>
            public CEdlLoop()
            {
                Type = ItemType.loop;
            }

            #region Properties
            /// <summary>
            /// The number of times the loop is played. used together 
            /// with the LoopIn and LoopOut attributes to define the playback.
            /// </summary>
            public ushort Iteration
            {
                get { return m_iteration; }
                set { m_iteration = value; }
            }

            /// <summary>
            /// Global Unique ID for the CEdlLoop object (this guid is not present in the base or extended EDL version)
            /// </summary>
            public Guid Guid
            {
                get { return m_guid; }
                set { m_guid = value; }
            }
            /// <summary>
            /// list of items loop
            /// </summary>
            public List<CEdlItem> ItemList
            {
                get { return m_itemList; }
                set { m_itemList = value; }
            }
            /// <summary>
            /// id of the object positionned at the start of the loop.
            /// </summary>
            /// <remarks>
            /// used together with loopOut to define a sub-loop - one of the items must be inside the loop.
            /// </remarks>
            public Guid LoopIn
            {
                get { return m_loopIn; }
                set { m_loopIn = value; }
            }

            /// <summary>
            /// id of the object positioned at the end of the loop.
            /// </summary>
            /// <remarks>
            /// used together with loopIn to define a sub-loop - one of the items must be inside the loop.
            /// </remarks>
            public Guid LoopOut
            {
                get { return m_loopOut; }
                set { m_loopOut = value; }
            }

            #endregion
        }
    }
}
