/*
 * Settings for an as-will-run log: the most elements in one file, a refresh interval and a root
 * folder, each read through a DataPrimitif.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.Objects.DataClasses;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAsWillRunLogParameters : IDADataObjectBase<IDAAsWillRunLogParameters>
    {
        DataPrimitif<Int32> MaxNbElemInFile { get; }
        DataPrimitif<Int32> RefeshInterval { get; }
        DataPrimitif<String> RootFolder { get; }
    }
}
