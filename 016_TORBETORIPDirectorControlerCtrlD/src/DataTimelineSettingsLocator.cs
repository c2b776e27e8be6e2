using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Timeline locator settings. Each field has a "not set" value that the Has methods test for.
    /// </summary>
    internal class DataTimelineSettingsLocator : ICtrlDataTimelineSettingsLocator
    {
        /// <summary>
        /// The default is fully transparent black, the value HasColor treats as unset, so a new
        /// locator reports that it has no color.
        /// </summary>
        private System.Windows.Media.Color m_Color = System.Windows.Media.Color.FromArgb(0, 0, 0, 0);
        /// <summary>
        /// -1 means no track. Any value of 0 or more counts as set.
        /// </summary>
        private int m_Track = -1;
        private string m_Description;
        /// <summary>
        /// Locator color.
        /// </summary>
        public System.Windows.Media.Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
        /// <summary>
        /// Locator description.
        /// </summary>
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        /// <summary>
        /// Evaluates if the locator color was setted or not.
        /// </summary>
        /// <returns>True if the locator color was setted, false else.</returns>
        public bool HasColor()
        {
            // Only fully transparent black counts as unset. A different alpha or channel value
            // counts as set.
            return m_Color != System.Windows.Media.Color.FromArgb(0, 0, 0, 0);

        }
        /// <summary>
        /// Evaluates if the locator description was setted or not.
        /// </summary>
        /// <returns>True if the locator description was setted, false else.</returns>
        public bool HasDescription()
        {
            return !string.IsNullOrEmpty(m_Description);
        }
        /// <summary>
        /// Evaluates if the locator track was setted or not.
        /// </summary>
        /// <returns>True if the locator track was setted, false else.</returns>
        public bool HasTrack()
        {
            return m_Track > -1;
        }
        /// <summary>
        /// Locator track.
        /// </summary>
        public int Track
        {
            get { return m_Track; }
            set { m_Track = value; }
        }

    }
}
