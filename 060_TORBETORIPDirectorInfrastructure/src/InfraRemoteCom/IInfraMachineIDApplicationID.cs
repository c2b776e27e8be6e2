namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
    /// <summary>
    /// Définit la classe InfraMachineIDApplicationID
    /// </summary>
    internal interface IInfraMachineIDApplicationID
    {
        /// <summary>
        /// Both members are settable, so the pair can be filled in after creation.
        /// </summary>
        InfraSocketStaticType ApplicationID { get; set; }
        uint MachineID { get; set; }
    }
}
