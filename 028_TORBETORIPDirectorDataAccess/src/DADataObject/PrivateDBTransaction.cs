/*
 * Pairs a DA transaction with IDisposable and exposes an IInfraRemoteDb instance.
 */
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface PrivateDBTransaction
        : IDADBTransaction, IDisposable
    {
        IInfraRemoteDb IPRemoteDB {get;}
    }
   
    
}
