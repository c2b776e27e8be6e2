/*
 * Wraps the name of a video display device, and ToString returns that name so the object shows as
 * its name wherever it is turned to text.
 */
using System;

namespace RemoteProtocol
{
    public class VideoDisplayInformation
    {
        private string m_Name;
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        public VideoDisplayInformation(string _Name)
        {
            m_Name = _Name;
        }
        /// <summary>
        /// Empty name instead of null.
        /// </summary>
        public VideoDisplayInformation()
        {
            m_Name = "";
        }

        public override String ToString()
        {
            return m_Name;
        }
    }
}
