namespace SourceControler
{
    /// <summary>
    /// The names under which the notification code raises the controller's events: each stands
    /// for the backing delegate of the event it raises.
    /// </summary>
    public partial class CSourceControler : global::System.IDisposable
    {
        private LinkedSourceChangedHandler c { get { return m_LinkedSourceChanged; } }
        private ClipIngestingHandler o { get { return m_ClipIngesting; } }
        private ClipNotOnDiskCreatedHandler p { get { return m_ClipNotOnDiskCreated; } }
        private ClipIngestingFinishedHandler r { get { return m_ClipIngestingFinished; } }
        private SourceItemWarningChangedHandler s { get { return m_SourceItemWarningChanged; } }
        private SourceItemUpdatedHandler u { get { return m_SourceItemUpdated; } }
        private RecorderInfoChangedHandler RecorderInfoUpdated { get { return m_RecorderInfoChanged; } }
    }
}
