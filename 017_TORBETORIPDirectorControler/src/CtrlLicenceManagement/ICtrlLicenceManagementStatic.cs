/*
 * Licence checks reporting whether the IPDirector and playlist options are valid, plus a way to
 * show licence expiration warnings.
 */
namespace TORBETOR.IPDirector.Controler.CtrlLicenceManagement
{
	internal interface ICtrlLicenceManagementStatic
	{
		bool IsOptionValidForIPDirector();

		bool IsOptionValidForPlaylist();

        void DisplayLicenceExpirationsWarning(bool _onlyChanged);
	}
}
