namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    /// <summary>
    /// Slots of a data notification's payload (element 1 of the event's Parameters), as IpdpEncoder.Decode fills it:
    /// the machine number, then the requested data (the field selector takes no slot).
    /// </summary>
    internal enum ParamServerGetData
    {
        MACHINE_NUM = 0,
        REQUEST_RESULT = 1
    }
}
