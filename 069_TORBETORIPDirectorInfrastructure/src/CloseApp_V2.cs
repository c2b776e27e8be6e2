/*
 * Exposes a close-all-applications request over .NET Remoting. The constructor wraps this instance
 * in a RemotingManager.CCloseApp and asks the shared Remoting object to publish that wrapper's
 * type as a single-call well-known service named "CloseApp". CloseAllApp raises the m_CloseApp
 * event with the value false to whoever subscribed through eCloseApp. Errors in both paths are
 * logged, not thrown.
 */
using System;
using System.Runtime.Remoting;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoting
{
    internal class CloseApp_V2 : MarshalByRefObject, IInfraCloseApp_V2
    {
        private RemotingManager.CCloseApp m_CCloseApp = null;

        public event IPEvent<IInfraCloseApp_V2, bool>.IPEventEventHandler eCloseApp
        {
            // The accessors forward to m_CloseApp, which a field initializer creates before the
            // constructor runs, so subscribing never meets a null holder.
            add { this.m_CloseApp.eEvent += value; }
            remove { this.m_CloseApp.eEvent -= value; }
        }

        public CloseApp_V2()
        {
            try
            {
                this.m_CCloseApp = new RemotingManager.CCloseApp( this );

                // Publishing only happens if Remoting.Init has already succeeded; otherwise
                // nothing is registered and no error is logged.
                InfraStaticLogic.Instance.Remoting.RegisterObject( m_CCloseApp,
                                                                   "CloseApp",
                                                                   WellKnownObjectMode.SingleCall );
            }
            catch( Exception _ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, _ex );
            }
        }

        public void CloseAllApp()
        {
            try
            {
                // An exception from any handler is caught and logged, so callers are never told
                // that closing failed.
                m_CloseApp.RaiseEvent( this, false );
            }
            catch( Exception _ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, _ex );
            }
        }

        private delegate void CloseDelegate();

        private string m_LogType = "CloseApp_V2";

        private IPEvent<IInfraCloseApp_V2, bool> m_CloseApp = new IPEvent<IInfraCloseApp_V2, bool>( false );
    }
}
