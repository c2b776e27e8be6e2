/*
 * Declares send-to queries. One returns the ID and type pairs for a batch item, and the other
 * builds send-to objects from an array of full paths.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAVtrBatchItemSendToStatic
    {
        ReturnCodeGeneric<List<IDAVtrBatchItemSendToIdSendToType>> GetSendToIdSendToType(int _vtrBatchItemID);
        /// <summary>
        /// Takes the current IDAUserManager alongside the array of full paths.
        /// </summary>
        ReturnCodeGeneric<List<IDAVtrBatchItemSendTo>> GetVtrBatchItemSendTo( string[] _FullPaths, IDAUserManager _CurrentUserManager);
    }
}
