namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// This is a flag to even more idiot-proof the macro system:
    /// Playlist only macros are flagged by 10.
    /// Timeline only macros are flagged by 20.
    /// Everything else is not flagged. The result is that a playlist macro cannot be used on a timeline, but a timeline macro may be used on either a timeline or a playlist. (A macro is a macro is a macro... (as far as time is concerned)...)
    /// </summary>
    internal enum CtrlMacroType
    {
        /// <summary>
        /// Explicit codes 10 and 20 mark scope. Any other value is unscoped.
        /// </summary>
        Playlist = 10,
        Timeline = 20
    }
}
