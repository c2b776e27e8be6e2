/*
 * Part of the partial resource manager class, fixing its default language as English.
 */
using CIpRemoteDb;

namespace RessourceManager
{
    public partial class RessourceManager : JallaDex.IRessourceManager
    {
        private const string m_DefaultLanguage = "English";
    }
}
