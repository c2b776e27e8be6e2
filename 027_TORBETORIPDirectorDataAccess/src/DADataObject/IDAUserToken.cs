/*
 * Declares a token record that links a UserID to a Guid Token with an ExpiryDate, alongside its
 * own integer ID.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUserToken : IDADataObjectBase<IDAUserToken>
    {
        #region -   Properties  -

        DataPrimitif<int> ID { get; }
        DataPrimitif<int> UserID { get; }
        DataPrimitif<Guid> Token { get; }
        DataPrimitif<DateTime> ExpiryDate { get; }

        #endregion

    }
}
