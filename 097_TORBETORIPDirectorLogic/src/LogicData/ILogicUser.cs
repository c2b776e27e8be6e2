/*
 * Declares a user as the logic layer sees it: identity, login, status and contact fields, each
 * wrapped in DataPrimitif or DataEnum, plus lists of profile IDs and layouts. From takes an
 * IDAUsers and To returns one, so data moves between this contract and the data-access object
 * through that pair. Clone and Equals cover copying and comparison.
 */
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What User offers through this interface.
    /// </summary>
    internal interface ILogicUser : IEquatable<ILogicUser>
    {
        DataPrimitif<int> ID { get; }
        /// <summary>
        /// Type and Status wrap CIPRemoteConstants enums in DataEnum with byte as the second type
        /// argument.
        /// </summary>
        DataEnum<CIPRemoteConstants.UserType, byte> Type { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<string> Login { get; }
        DataPrimitif<string> Password { get; }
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
        DataPrimitif<Guid> Guid { get; }
        DataPrimitif<int> DefaultLayoutID { get; }
        /// <summary>
        /// UserProfileIDs and UserLayouts have only getters, but they are List instances, so
        /// callers can still call Add or Remove on the list returned.
        /// </summary>
        List<int> UserProfileIDs { get; }
        List<ILogicLayout> UserLayouts { get; }
        DataPrimitif<string> DefaultLayoutPath { get; }
        void From(IDAUsers _daObject);
        IDAUsers To();
        object Clone();
        /// <summary>
        /// Equals(ILogicUser) is declared here and also comes from IEquatable&lt;ILogicUser&gt;,
        /// which the interface extends.
        /// </summary>
        bool Equals(ILogicUser other);
    }
}
