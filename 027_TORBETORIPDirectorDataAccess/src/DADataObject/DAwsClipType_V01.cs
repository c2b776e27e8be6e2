namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DAwsClipType_V01
    {
        /// <summary>
        /// Zero means the clip type is undefined. The explicit values keep the web-service contract
        /// fixed.
        /// </summary>
        Undefined = 0,
        Xt = 1,
        File = 2,
        Stream = 3
    }
}
