using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    // ReSharper disable once IdentifierTypo
    /// <summary>
    /// Data used in engine2clients communication to identify LSM in terms of machines and recorders
    /// </summary>
    // ReSharper disable once UnusedTypeParameter
    public interface ICtrlIDLSM
    {
        /// <summary>
        /// event used to notify that the LSM id has changed
        /// </summary>
        event IPEvent<ICtrlIDLSM, short>.IPEventEventHandler eLsmIdChanged;
// ReSharper disable InconsistentNaming

        char Camera { get; set; }

        /// <summary>
        /// field used to store machine ID
        /// </summary>
        short LsmID { get; set; }

// ReSharper restore InconsistentNaming

        /// <summary>
        /// determines whether the current identifier check is valid or not
        /// </summary>
        /// <returns></returns>
        // ReSharper disable once IdentifierTypo
        bool IsValid();
    }
}
