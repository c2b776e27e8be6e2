/*
 * Holds a percentage and a status text for an apply operation as a bindable view model, raising a
 * property-changed notification only when a value really changes.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class ApplyProgressStatus : GfxViewModelBase, ICtrlApplyProgressStatus
    {
        protected string m_LogType = "ApplyProgressStatus";
        private int m_Percent;
        private string m_Status;

        public int Percent
        {
            get
            {
                return m_Percent;
            }
            set
            {
                if (m_Percent != value)
                {
                    m_Percent = value;
                    OnPropertyChanged("Percent");
                }
            }
        }

        public string Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                if (m_Status != value)
                {
                    m_Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        public ApplyProgressStatus()
        {
            // The values are set through the properties, not the fields. Percent is already 0, so
            // it raises no notification, but Status goes from null to "" and raises one during
            // construction.
            Percent = 0;
            Status = "";
        }

        /// <summary>
        /// Only an int and a string are held, so disposal has no work to do.
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
        }
    }
}
