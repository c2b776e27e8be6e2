/*
 * Wraps a settable list of IDAClip as a single data object built on IDADataObjectBase.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAClips : IDADataObjectBase<IDAClips>
    {
        List<IDAClip> ListOfClips { get; set; }

    }
}
