/*
 * Remotable close command that forwards to a shared close service and exits the Windows Forms
 * application if that call throws.
 */
using System;
using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure.InfraRemoting;

namespace RemotingManager
{
    public class CCloseApp : System.MarshalByRefObject, ICloseApp
    {
        /// <summary>
        /// Static, so instances built by the public constructor reuse the service given to the
        /// internal one.
        /// </summary>
        private static IInfraCloseApp_V2 s_closeApp_V2;

        public CCloseApp()
        {
        }

        internal CCloseApp(IInfraCloseApp_V2 _closeApp_V2)
        {
            s_closeApp_V2 = _closeApp_V2;

        }

        public void CloseApp()
        {
            try
            {
                s_closeApp_V2.CloseAllApp();
            } 
            catch
            {
                Application.Exit();
            }
        }

        private delegate void D_Close();
    }
}
