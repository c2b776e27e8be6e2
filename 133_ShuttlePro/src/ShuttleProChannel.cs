/*
 * Extends the base channel with two settable references, a ShuttlePro command and a RemoteB
 * command, so one channel object can carry either alongside the inherited fields. The select form
 * stores these objects as grid row tags and sets RemoteBCommand only for player rows, leaving it
 * null for the other rows.
 */
namespace ShuttlePro
{
    public class ShuttleProChannel : IpdDataObject.Channel
    {
        #region Constructeurs
        /// <summary>
        /// The flag is passed straight to the base class, which uses it to decide whether ToString
        /// includes the channel name.
        /// </summary>
        public ShuttleProChannel(bool _ToStringShowChannelName)
            : base(_ToStringShowChannelName)
        {
        }
        #endregion

        #region Acces aux variables membres
        public ShuttleProCommand ShuttleProCommand
        {
            get
            {
                return m_ShuttleProCommand;
            }
            set
            {
                m_ShuttleProCommand = value;
            }
        }

        public RemoteBInterface.RemoteBCommand RemoteBCommand
        {
            get
            {
                return m_RemoteBCommand;
            }
            set
            {
                m_RemoteBCommand = value;
            }
        }
        #endregion

        #region Variables membres
        private ShuttleProCommand m_ShuttleProCommand;
        private RemoteBInterface.RemoteBCommand m_RemoteBCommand;
        #endregion

    }
}
