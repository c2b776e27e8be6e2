namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Byte input kind. Default is zero, DirectorsCut is one and Camera is two.
    /// </summary>
    public enum DirectorsCutInputType : byte
    {
        Default = 0,
        DirectorsCut,
        Camera
    }

}
