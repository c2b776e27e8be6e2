// Stand-in for the sign-in library Authentication.Common (a sign-in service's client side, not
// rebuilt): the service contract 001's AuthenticationClient talks to, and the operation context
// that carries the session token of a call (001's UnitOfWork, the base of 094's). Only the members
// 001 calls; no sign-in service is run.
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Authentication.Common
{
    /// <summary>
    /// Contract of the authentication (sign-in) service that AuthenticationClient calls.
    /// </summary>
    [ServiceContract]
    public interface IAuthenticationService
    {
        /// <summary>Signs the user in; returns the session token.</summary>
        [OperationContract]
        string Authenticate(string username, string password);

        [OperationContract]
        void Logout(string token);

        /// <summary>Remaining time of the caller's session.</summary>
        [OperationContract]
        int GetRemainingSessionTime();
    }

    /// <summary>
    /// The session token of the current WCF operation: read from the incoming message headers, and
    /// set into the outgoing ones so that the calls of a UnitOfWork carry it.
    /// </summary>
    public class AuthenticationOperationContext
    {
        public const string TokenHeaderName = "Token";
        public const string TokenHeaderNamespace = "Authentication.Common";

        private readonly OperationContext m_Context;
        private string m_Token;

        private AuthenticationOperationContext(OperationContext _Context)
        {
            m_Context = _Context;
        }

        /// <summary>The context of the current operation; null outside an operation scope.</summary>
        public static AuthenticationOperationContext Current
        {
            get
            {
                OperationContext context = OperationContext.Current;
                return context == null ? null : new AuthenticationOperationContext(context);
            }
        }

        public string Token
        {
            get
            {
                if (m_Token != null)
                {
                    return m_Token;
                }
                MessageHeaders headers = m_Context.IncomingMessageHeaders;
                int index = headers == null ? -1 : headers.FindHeader(TokenHeaderName, TokenHeaderNamespace);
                return index < 0 ? null : headers.GetHeader<string>(index);
            }
        }

        public void SetToken(string _Token)
        {
            m_Token = _Token;
            MessageHeaders headers = m_Context.OutgoingMessageHeaders;
            int index = headers.FindHeader(TokenHeaderName, TokenHeaderNamespace);
            if (index >= 0)
            {
                headers.RemoveAt(index);
            }
            headers.Add(MessageHeader.CreateHeader(TokenHeaderName, TokenHeaderNamespace, _Token));
        }
    }
}
