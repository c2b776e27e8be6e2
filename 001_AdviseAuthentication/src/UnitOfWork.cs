/*
 * Holds one WCF ClientBase client for the span of a using block and runs calls on it with an
 * authentication token attached. The constructors build the client in one of three ways: from a
 * named endpoint configuration, from a binding and address pair, or through T's parameterless
 * constructor. Init then picks the token and opens an OperationContextScope on the client's
 * channel. ExecuteOnServer sets the token on the authentication context before each action, and
 * Dispose ends the scope and closes or aborts the client.
 */
using System;
using System.ServiceModel;
using Auth=Authentication.Common;

namespace Advise.Authentication
{
    public class UnitOfWork<T, I> : IDisposable where T : ClientBase<I>, new() where I : class
    {
        private OperationContextScope scope;
        protected string token;
        private T Client { get; set; }

        public UnitOfWork() : this(null)
        { }

        public UnitOfWork(string token):this(token, null, null)
        {
        }

        public UnitOfWork(string _token, string endpointConfigurationName)
        {
            Client = (T)Activator.CreateInstance(typeof(T), endpointConfigurationName);
            Init(_token);
        }

        public UnitOfWork(string _token, System.ServiceModel.Channels.Binding binding, EndpointAddress endpoint)
        {
            // Binding and endpoint must be given together or not at all; passing only one of them
            // throws.
            if (binding == null && endpoint == null)
            {
                Client = Activator.CreateInstance<T>();
            }
            else if (binding != null && endpoint != null)
            {
                Client = (T)Activator.CreateInstance(typeof(T), binding, endpoint);
            }
            else
            {
                throw new Exception("Cannot instanciate Client");
            }
            Init(_token);
        }

        private void Init(string _token)
        {
            // A non-empty token passed in takes precedence; otherwise the current authentication
            // context's token is used. With neither, no scope is opened and token stays null.
            if (string.IsNullOrEmpty(_token) && Auth.AuthenticationOperationContext.Current != null)
            {
                token = Auth.AuthenticationOperationContext.Current.Token;

                scope = new OperationContextScope((IContextChannel)Client.InnerChannel);
            }
            else if(!string.IsNullOrEmpty(_token))
            {
                token = _token;

                scope = new OperationContextScope((IContextChannel)Client.InnerChannel);
            }
        }

        public string Token
        {
            get { return token; }
            set { token = value; }
        }

        public void ExecuteOnServer(Action<T> action)
        {
            // With a null or empty token, the action still runs but no token is set.
            if (!string.IsNullOrEmpty(token))
            {
                Auth.AuthenticationOperationContext.Current.SetToken(token);
            }
            action(Client);
        }

        public void Dispose()
        {
            if (scope != null)
            {
                scope.Dispose();
            }

            if (Client != null)
            {
                // A faulted channel is aborted instead of closed, and a close that fails with a
                // communication or timeout error falls back to Abort as well.
                if (Client.State == CommunicationState.Faulted)
                {
                    Client.Abort();
                }
                else
                {
                    try
                    {
                        Client.Close();
                    }
                    catch (CommunicationException)
                    {
                        Client.Abort();
                    }
                    catch (TimeoutException)
                    {
                        Client.Abort();
                    }
                }
            }
        }
    }
}
