/*
 * Declares token lifecycle operations. It issues a token for a user, finds or deletes one by Guid,
 * lists tokens with or without expired ones and touches a batch of tokens by Guid.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUserTokenStatic
    {
        IDAUserToken GetNewToken( int _UserID );
        IDAUserToken GetByToken( Guid _token );
        bool DeleteByToken( Guid _Token );
        List<IDAUserToken> GetAllTokens( bool _withExpired );
        List<Tuple<IDAUserToken, string, bool>> GetAllTokensWithUserName();
        bool TouchTokens( List<Guid> _tokenIds );
    }
}
