/*
 * Lets a hosted control ask the form that contains it to change its label, icon, size, region,
 * minimum size and title-bar style, or to close; the per-control methods take the control itself
 * as m_this.
 */
using System.Windows.Forms;
using System.Drawing;

namespace RenlaNix
{
    public interface IParentForm
    {
        void SetParentLabel(Control m_this, string m_Label);
        void SetParentIcon(Control m_this, Icon m_Icon);
        void SetParentSize(Control m_this, Size m_Size);
        void Close(Control m_this);
        void VerifyLayout();
        void SetFocusToParent();

        /// <summary>
        /// Title-bar setters switch the frame's appearance for playlist, ganged, edit, fill-and-key
        /// and program/preview panels.
        /// </summary>
        void SetAsActivePlaylistTitleBar();
        void SetAsInActivePlaylistTitleBar();
        void SetAsGangedPanelTitleBar(int _Position);
        void SetAsUngangedPanelTitleBar();
        void SetAsIPEditPanelTitleBar(bool _IsSet);
        void SetAsFillAndKeyPanelTitleBar(CIPRemoteConstants.SyncType _Type);
        void SetAsPGMPrvPanelTitleBar(CIPRemoteConstants.PgmPrvType _Type);

        bool IsTitleBarVisible { get; }

        Region region { set; get; }

        Size MinSize { set; get; }
    }
}
