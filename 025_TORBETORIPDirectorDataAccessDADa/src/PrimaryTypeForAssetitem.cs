/*
 * Associates an asset item with its primary timecode type and two starting timecodes, time-of-day
 * and user.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class PrimaryTypeForAssetitem : IDAPrimaryTypeForAssetitem
    {
        /// <summary>
        /// An uninitialized enum field holds the member whose value is 0.
        /// </summary>
        private CIPRemoteConstants.TC_PRIMARY m_type;
        /// <summary>
        /// The timecode fields have no initializer, so they stay at their type's default until set.
        /// </summary>
        private TimeCode m_todTcIn;
        private TimeCode m_userTcIn;

        public CIPRemoteConstants.TC_PRIMARY Type
        {
            get
            {
                return m_type;
            }
            set
            {
                m_type = value;
            }
        }

        public TimeCode TodTcIn
        {
            get
            {
                return m_todTcIn;
            }
            set
            {
                m_todTcIn = value;
            }
        }

        public TimeCode UserTcIn
        {
            get
            {
                return m_userTcIn;
            }
            set
            {
                m_userTcIn = value;
            }
        }
    }
}
