/*
 * Holds the checked state of one cell of the audio matrix. IsChecked first notifies bindings and
 * then raises eCheckChanged with the new value. Both happen only on a real change, so setting the
 * same value again raises nothing.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    class SwapCheckInfo : GfxViewModelBase
    {
        public SwapCheckInfo()
        {
            
        }
        private bool m_IsChecked;
        public bool IsChecked
        {
            get
            {
                return m_IsChecked;
            }
            set
            {
                if (m_IsChecked != value)
                {
                    m_IsChecked = value;
                    OnPropertyChanged("IsChecked");
                    // Subscribers receive this instance, which the view model uses to find the
                    // cell's position in its list.
                    m_CheckChanged.RaiseEvent(this, m_IsChecked);
                }
            }
        }

        private IPEvent<SwapCheckInfo, bool> m_CheckChanged = new IPEvent<SwapCheckInfo, bool>(false);
        public event IPEvent<SwapCheckInfo, bool>.IPEventEventHandler eCheckChanged
        {
            add { m_CheckChanged.eEvent += value; }
            remove { m_CheckChanged.eEvent -= value; }
        }

        /// <summary>
        /// Override for managed and unmanaged code clean up
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
            
        }
        /// <summary>
        /// The text is "True" or "False", following bool.ToString.
        /// </summary>
        public override string ToString()
        {
            return IsChecked.ToString();
        }
    }
}
