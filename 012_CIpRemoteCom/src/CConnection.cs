namespace CIpRemoteCom
{
    /// <summary>The machines behind AVSP machine IDs, as the logs name them.</summary>
    public static class CConnection
    {
        /// <summary>
        /// The machine of an AVSP machine ID: the ID stands for the machine (a pseudo Guid) and is
        /// its serial number (see CIpRemoteCom.GetSerialNumberFromMachineID).
        /// </summary>
        public static string MachineGuidFromPseudoGuid(uint _MachineID)
        {
            return "SN " + (int)_MachineID;
        }
    }
}
