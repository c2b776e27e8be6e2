/*
 * Declares a VTR batch list record owned by a UserID. It holds a name, description, date and a
 * VtrBatchStatus enum, and it offers a Reset method.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAVtrBatchList : IDADataObjectBase<IDAVtrBatchList>
    {
        #region -   Properties  -

        DataPrimitif<int> ID { get; }
        DataPrimitif<int> UserID { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<string> Description { get; }
        DataPrimitif<DateTime> Date { get; }
        DataEnum<CIPRemoteConstants.VtrBatchStatus, byte> Status { get; }

        #endregion

        #region -   Methods -

        /// <summary>
        /// Takes no arguments and returns nothing; the implementing class decides what it clears.
        /// </summary>
        void Reset();

        #endregion
    }
}
