namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region Using

    using System.Diagnostics.CodeAnalysis;

    using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

    #endregion

    /// <summary>
    /// Internal extension of the static IPDirector contract, exposing the outgoing buffer array and
    /// sent field selector commands to the logic layer.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1600:ElementsMustBeDocumented",
        Justification = "Private implementation")]
    internal interface ILogicIpdpStaticPrivate : ILogicIpdpStatic
    {
        IInfraDataBufferOutArray DataBufferOutArray { get; }

        /// <summary>
        /// Records a sent command so its status can later be found by machine, application and
        /// ticket.
        /// </summary>
        void AddfieldSelectorCommandSend(InfoFieldSelectorCommandSend fieldSelectorCommandSend);

        /// <summary>
        /// Push data for transmission on remote IP link
        /// </summary>
        /// <param name="outData">data pushed for transmission,
        /// will be deallocated by lower IP transmission layers</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
            MessageId = "0", Justification = "_CDataBufferOut is a Logic Layer external Interface reference")]
        void EnqueueData(IInfraDataBufferOut outData);

        /// <summary>
        /// Find field selectors associated to a particular command from the list of sent field selector commands
        /// </summary>
        /// <param name="machineID">Unique ID</param>
        /// <param name="applicationID">Application ID</param>
        /// <param name="ticket">command ticket</param>
        /// <returns>A reference to a field selector object of type <see cref="InfoFieldSelector"/>
        /// holding the sending status of the associated command or null if not applicable</returns>
        InfoFieldSelectorCommandSend FindfieldSelectorCommandSend(uint machineID,
            InfraSocketStaticType applicationID, uint ticket);
    }
}
