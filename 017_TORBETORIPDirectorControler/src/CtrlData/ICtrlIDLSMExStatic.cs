namespace TORBETOR.IPDirector.Controler.CtrlData
{
    // ReSharper disable once IdentifierTypo
    interface ICtrlIDLSMExStatic
    {
        /// <summary>
        /// Shared empty identifier; IsEmpty on an identifier tests it for emptiness.
        /// </summary>
        ICtrlIDLSMEx Empty { get; }
    }
}
