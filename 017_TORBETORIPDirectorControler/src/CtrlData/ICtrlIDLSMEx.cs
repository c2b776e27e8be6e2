using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Data used in engine2clients communication to identify LSM in terms of machines and recorders
    /// </summary>
    // ReSharper disable once UnusedTypeParameter
    public interface ICtrlIDLSMEx : ICtrlIDLSM, IEquatable<ICtrlIDLSMEx>
    {
        // ReSharper disable InconsistentNaming

        /// <summary>
        /// serial number of machine contained in this ID
        /// </summary>
        uint LsmSerialNum { get; set; }

        // ReSharper restore InconsistentNaming

        /// <summary>
        /// determines whether the current identifier check is valid or not
        /// </summary>
        /// <returns></returns>
        // ReSharper disable once IdentifierTypo
        bool IsValid();

        /// <summary>
        /// determines wether the current ID is empty or not
        /// </summary>
        /// <returns></returns>
        bool IsEmpty();
    }
}
