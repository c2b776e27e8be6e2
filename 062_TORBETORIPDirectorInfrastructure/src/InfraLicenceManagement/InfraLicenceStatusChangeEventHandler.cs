#region using
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion // using

namespace TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement
{
    /// <summary>
    /// This delegate is used by IP Directors licence management to inform about
    /// a licence status change.
    /// </summary>
    internal delegate void InfraLicenceStatusChangeEventHandler(Object _sender, IInfraLicenceOption[] _Options);
}
