namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// Définition d'un ILogicLsmInfo
    /// 
    /// </summary>
    internal interface ILogicLsmInfo
    {
        /// <summary>
        /// 
        /// Les channels 232 dans le terminal
        /// 
        /// </summary>
        ILogicChannelSummaryInfo[] Channels { get; set; }

        /// <summary>
        /// 
        /// le numéro de série du LSM rencontré
        /// 
        /// </summary>
        uint LsmSerialNum { get; set; }

        /// <summary>
        /// 
        /// Le nom de la machine
        /// 
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// 
        /// Le n° de la machine dans le terminal
        /// 
        /// </summary>
        uint RoutageMachineNum { get; set; }
    }
}
