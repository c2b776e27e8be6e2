/*
 * Declares user, group and profile lookups. They convert among IDs, logins, names and Guids, find
 * which groups can see an element and who owns it, and check login credentials. Every member
 * except CheckPublishedGroups returns a ReturnCodeGeneric; that one returns a plain ReturnCode.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUsersStatic
    {
        ReturnCodeGeneric<string> GetName( int _id );
        /// <summary>
        /// Name lookups can match several users, so this returns a list. Callers may leave out
        /// _maxResultsCount, which then defaults to null.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetIDs( string _name, int? _maxResultsCount = null );
        /// <summary>
        /// The result is a nullable int, so a login with no matching user can be reported as null.
        /// GetActiveUserID below has the same shape.
        /// </summary>
        ReturnCodeGeneric<int?> GetUserID( string _login );
        /// <summary>
        /// Guid-to-ID lookups come in User, Group and Profile variants, and each has a reverse or
        /// list form. Pick the variant that matches the kind of entity the Guid names.
        /// </summary>
        ReturnCodeGeneric<int> GetIDByGuidForUser( Guid _Guid );
        ReturnCodeGeneric<int> GetIDByGuidForGroup( Guid _Guid );
        ReturnCodeGeneric<List<int>> GetIDsByGuidsForUser( List<Guid> _Guid );
		ReturnCodeGeneric<Guid> GetGuidByIDForUser( int _ID );
        ReturnCodeGeneric<int> GetIDByGuidForProfile(Guid _Guid);
        ReturnCodeGeneric<List<int>> GetIDsByGuidsForProfile(List<Guid> _Guid);
        ReturnCodeGeneric<Guid> GetGuidByIDForProfile(int _ID);
        /// <summary>
        /// Unlike GetUserID and GetActiveUserID, this login lookup returns a non-nullable int.
        /// </summary>
        ReturnCodeGeneric<int> GetIDByLoginForUser(string _Login);
        ReturnCodeGeneric<int?> GetActiveUserID( string _login );
        ReturnCodeGeneric<string> GetLogin( int _id );
        ReturnCodeGeneric<List<IDAUsers>> GetGroupsOfVisibilityForElement( DAElements _Element, int _ID );
        ReturnCodeGeneric<IDAUsers> GetOwnerOfElement( DAElements _Element, int _ID );
        ReturnCodeGeneric<List<string>> GetUsersNameOfElement( int _ProprioID );

        ReturnCode CheckPublishedGroups( DAElements _Element, List<int> _IDs );
        /// <summary>
        /// Takes IDAUsers entries and returns them as int and string tuples.
        /// </summary>
        ReturnCodeGeneric<List<Tuple<int, string>>> GetUserIDFromGroupList( List<IDAUsers> _listUser );
        ReturnCodeGeneric<List<Tuple<Guid, string>>> GetGroupListFromUserID( int _userID );
        /// <summary>
        /// Returns an int inside ReturnCodeGeneric rather than a bool.
        /// </summary>
        ReturnCodeGeneric<int> IsLoginPasswordValid( string _Login, string _Password );
        ReturnCodeGeneric<List<int>> GetUsersChanged();
        ReturnCodeGeneric<List<IDAUsers>> GetGroupFromUser( int _userID );
    }
}
