namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// MXF_TORBETOR is 0. Default is last (8) and is a real member, not the zero value.
    /// </summary>
    public enum CtrlFormatType
    {
        MXF_TORBETOR = 0,
        MXF_OP1A,
        QT_MOV,
        QT_REF,
        MXF_OP_ATOM,
        /// <summary>
        ///  backward compatibility only. Cannot be used 
        /// </summary>
        DV_DIFF,
        MXF_OP1A_SMPTE,
        BWAVE,
        Default
    }
}
