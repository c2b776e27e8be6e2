/*
 * Fixes a keyword ID and its KeywordType when the object is built. The setters are private, so
 * neither value can change afterwards.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class KeywordIDType : IDAKeywordIDType
    {
        public int ID
        {
            get;
            private set;
        }

        public CIPRemoteConstants.KeywordType Type
        {
            get;
            private set;
        }

        public KeywordIDType(int _id, CIPRemoteConstants.KeywordType _type)
        {
            this.ID = _id;
            this.Type = _type;
        }
    }
}
