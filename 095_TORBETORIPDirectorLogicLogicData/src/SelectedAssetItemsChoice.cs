
namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Class that defines what to send for the selected items
    /// </summary>
    internal class SelectedAssetItemsChoice : ILogicSelectedAssetItemsChoice
    {
        private bool m_LRClip;
        private bool m_HRClip;
        private bool m_LRFile;
        private bool m_HRFile;

        /// <summary>
        /// LRClip getter/setter
        /// </summary>
        public bool LRClip
        {
            get { return m_LRClip; }
            set { m_LRClip = value; }
        }

        /// <summary>
        /// HRClip getter/setter
        /// </summary>
        public bool HRClip
        {
            get { return m_HRClip; }
            set { m_HRClip = value; }
        }

        /// <summary>
        /// LRFile getter/setter
        /// </summary>
        public bool LRFile
        {
            get { return m_LRFile; }
            set { m_LRFile = value; }
        }

        /// <summary>
        /// HRFile getter/setter
        /// </summary>
        public bool HRFile
        {
            get { return m_HRFile; }
            set { m_HRFile = value; }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SelectedAssetItemsChoice()
        {
            // By default all four kinds are selected: low and high resolution, as both clip and
            // file.
            m_LRClip = true;
            m_HRClip = true;
            m_LRFile = true;
            m_HRFile = true;
        }
    }
}
