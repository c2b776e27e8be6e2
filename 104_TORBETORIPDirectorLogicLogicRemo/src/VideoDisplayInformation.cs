using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    /// <summary>
    /// class which contains the video display information
    /// </summary>
    internal class VideoDisplayInformation : ILogicVideoDisplayInformation
    {
        /// <summary>
        /// display name
        /// </summary>
        private string m_Name;

        /// <summary>
        /// Exposes the video display name
        /// </summary>
        public string Name
        {
            // No checks are made: null is stored as given.
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// constructor with data
        /// </summary>
        /// <param name="_Name">display name</param>
        public VideoDisplayInformation(string _Name)
        {
            m_Name = _Name;
        }

        /// <summary>
        /// constructor without data
        /// </summary>
        public VideoDisplayInformation()
        {
            // Defaults to an empty name, so ToString never returns null for this constructor.
            m_Name = "";
        }

        /// <summary>
        /// provides the "title" of this information
        /// </summary>
        /// <returns>video display name</returns>
        public override string ToString()
        {
            return m_Name;
        }

        /// <summary>
        /// Clone this object
        /// </summary>
        /// <returns>the cloned object</returns>
        public ILogicVideoDisplayInformation Clone()
        {
            {
                // The copy is made through the factory, so it is the type the factory registers
                // for this module, not necessarily this class.
                ILogicVideoDisplayInformation ret = LogicFactory.Instance.CreateILogicVideoDisplayInformation("LogicRemoteProtocol");
                ret.Name = this.Name;
                return ret;
            }
        }
    }
}
