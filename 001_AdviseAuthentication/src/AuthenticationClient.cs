/*
 * Wraps a WCF channel to the authentication service behind the same service interface, so callers
 * use it like the service itself. Create builds a ChannelFactory from the endpoint configuration
 * named "authenticationServiceEndpoint", opens a channel proxy, and keeps both. Authenticate,
 * Logout and GetRemainingSessionTime forward straight to that proxy. Close must be called when
 * finished to release the channel and then the factory.
 */
using System;
using System.ServiceModel;
using Auth=Authentication.Common;

namespace Advise.Authentication
{
    public class AuthenticationClient : Auth.IAuthenticationService
    {
        private ChannelFactory<Auth.IAuthenticationService> ChannelFactory { get; set; }
        private Auth.IAuthenticationService  Service { get; set; }

        public static Auth.IAuthenticationService  Create()
        {
            try
            {
                AuthenticationClient instance = new AuthenticationClient();
                instance.ChannelFactory = new ChannelFactory<Auth.IAuthenticationService>("authenticationServiceEndpoint");
                instance.Service = instance.ChannelFactory.CreateChannel();
                return instance;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        public void Close()
        {
            try
            {
                // The cast yields null when the proxy does not implement IClientChannel, and then
                // only the factory is closed.
                var client = Service as IClientChannel;
                if (client != null)
                {
                    client.Close();
                    client.Dispose();
                    client = null;
                }
                if (ChannelFactory != null)
                {
                    // The channel is closed before the factory that created it.
                    ChannelFactory.Close();
                }
                ChannelFactory = null;
            }
            catch(Exception ex)
            {
                ChannelFactory.Abort();
            }
        }

        public string Authenticate(string username, string password)
        {
            return Service.Authenticate(username, password);
        }

        public void Logout(string token)
        {
            Service.Logout(token);
        }

        public int GetRemainingSessionTime()
        {
            return Service.GetRemainingSessionTime();
        }
    }
}
