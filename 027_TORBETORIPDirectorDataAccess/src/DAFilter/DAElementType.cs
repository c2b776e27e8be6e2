namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Backed by byte, so a new element type must stay within 0 to 255.
    /// </summary>
    enum DAElementType : byte
    {
        None = 0,
        Asset = 1,
        AssetItem = 2,
        Log = 3,
        Bin = 4,
		PlayList = 5,
		Logsheet = 6, 
        Timeline = 7,
        Media = 8,
        TransfertMonitoringElement = 9,
		Edit = 10
    }
}
