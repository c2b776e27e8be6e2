/*
 * Declares the full user data object. It holds identity (ID, Guid, Login, Password), a UserType
 * and a UsersStatus enum, an admin flag, a language and a set of office and private contact
 * fields.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUsers : IDADataObjectBase<IDAUsers>
    {
        #region -   Properties  -
        DataPrimitif<int> ID { get; }
        /// <summary>
        /// Typed as a DataEnum with byte as its second type argument, the same form Status uses
        /// below.
        /// </summary>
        DataEnum<CIPRemoteConstants.UserType, byte> Type { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<string> Login { get; }
        DataPrimitif<string> Password { get; }
        /// <summary>
        /// Admin rights are held as their own bool, apart from the Type enum.
        /// </summary>
        DataPrimitif<bool> IsAdmin { get; }
        DataPrimitif<string> Language { get; }
        DataEnum<CIPRemoteConstants.UsersStatus, byte> Status { get; }
        DataPrimitif<string> Surname { get; }
        DataPrimitif<string> Job { get; }
        DataPrimitif<string> OfficePhone { get; }
        DataPrimitif<string> OfficeExt { get; }
        DataPrimitif<string> OfficeLocation { get; }
        DataPrimitif<string> PrivatePhone { get; }
        DataPrimitif<string> PrivateMobile { get; }
        DataPrimitif<string> PrivateAddress { get; }
        DataPrimitif<string> AdditionnalInfo { get; }
        DataPrimitif<string> Email { get; }
        /// <summary>
        /// This property shares its name with its type, System.Guid. IDAUsersStatic converts
        /// between user IDs and Guids.
        /// </summary>
        DataPrimitif<Guid> Guid { get; }
        #endregion
    }
}
