namespace TORBETOR.IPDirector.Logic.LogicLicenceManagement
{
    /// <summary>
    /// Contract of FloatingLicence (floating licences are taken and released by LicenceManagement).
    /// </summary>
    interface ILogicFloatingLicence
    {
    }
}
