/*
 * Describes a read-only record built on IDADataObjectBase, with an int NumRoutage, a DateTime
 * WatchDog, four short status or mode fields and a string MachineName, each wrapped in
 * DataPrimitif. Implementers must also support cloning, equality and both comparison interfaces.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASynchroDBWatchDog : IDADataObjectBase<IDASynchroDBWatchDog>, ICloneable, IComparable, IEquatable<IDASynchroDBWatchDog>, IComparable<IDASynchroDBWatchDog>
    {
        DataPrimitif<int> NumRoutage { get; }
        DataPrimitif<DateTime> WatchDog { get; }
        DataPrimitif<short> MasterStatus { get; }
        DataPrimitif<short> XTManagementMode { get; }
        DataPrimitif<short> CydaRiaManagementMode { get; }
        DataPrimitif<short> DirectoryManagementMode { get; }	
        DataPrimitif<string> MachineName { get; }
    }
}
