// Stand-in for the sign-in library Authentication.Common (a sign-in service's client side, not
// rebuilt): the service contract 001's AuthenticationClient talks to, and the operation context
// that carries the session token of a call. Only the members 001 calls.
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Authentication.Common
{
    /// <summary>
    /// The sign-in service: a login gives a session token.
    /// </summary>
    [ServiceContract]
    public interface IAuthenticationService
    {
        [OperationContract]
        string Authenticate(string username, string password);

        [OperationContract]
        void Logout(string token);

        [OperationContract]
        int GetRemainingSessionTime();
    }

    /// <summary>
    /// The session token of the current WCF operation context; SetToken also puts it in the
    /// headers of the calls made in that context.
    /// </summary>
    public class AuthenticationOperationContext : IExtension<OperationContext>
    {
        public const string TokenHeaderName = "Token";
        public const string TokenHeaderNamespace = "urn:Authentication.Common";

        /// <summary>
        /// The context of the current operation scope; null outside any scope.
        /// </summary>
        public static AuthenticationOperationContext Current
        {
            get
            {
                OperationContext operationContext = OperationContext.Current;
                if (operationContext == null)
                {
                    return null;
                }
                AuthenticationOperationContext context = operationContext.Extensions.Find<AuthenticationOperationContext>();
                if (context == null)
                {
                    context = new AuthenticationOperationContext();
                    operationContext.Extensions.Add(context);
                }
                return context;
            }
        }

        public string Token { get; private set; }

        public void SetToken(string token)
        {
            Token = token;
            OperationContext operationContext = OperationContext.Current;
            if (operationContext != null)
            {
                MessageHeaders headers = operationContext.OutgoingMessageHeaders;
                int index = headers.FindHeader(TokenHeaderName, TokenHeaderNamespace);
                if (index >= 0)
                {
                    headers.RemoveAt(index);
                }
                headers.Add(MessageHeader.CreateHeader(TokenHeaderName, TokenHeaderNamespace, token));
            }
        }

        public void Attach(OperationContext owner) { }

        public void Detach(OperationContext owner) { }
    }
}
