/*
 * Declares a view contract with a channel-update callback and its owning Windows Forms form.
 */
using System.Windows.Forms;
using IpdConnection;
using IpdDataObject;

namespace ChannelManager
{
	public interface IChannelExplorerView
	{
        void ChannelUpdated();
        Form ParentForm { get; }
    }
}
