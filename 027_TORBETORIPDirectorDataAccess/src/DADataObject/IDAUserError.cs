/*
 * Declares a user error data object keyed by an integer ID and a Guid Token. It carries an integer
 * error type, a description and a date, and it has its own Insert operation.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUserError : IDADataObjectBase<IDAUserError>
    {
        #region -   Properties  -

        DataPrimitif<int> ID { get; }
        DataPrimitif<Guid> Token { get; }
        DataPrimitif<int> ErrorType { get; }
        DataPrimitif<string> Description { get; }
        DataPrimitif<DateTime> Date { get; }

        #endregion

        #region -   Methods -

        /// <summary>
        /// Reports its outcome as a bool rather than a ReturnCode, and takes the _resetWasChanged
        /// flag from the caller.
        /// </summary>
        bool Insert( bool _resetWasChanged );

        #endregion
    }
}
