namespace TORBETOR.IPDirector.DataAccess.DACodecManager
{
    /// <summary>
    /// An XT server's clip record handed to the codec manager (GetFromXt), which reads the clip's
    /// codec fields; the reference is kept, not a copy.
    /// </summary>
    internal class XtCodecManagerDataObject : IDAXtCodecManagerDataObject
    {
        public DADataObject.IDAClip Clip { get; set; }

        public XtCodecManagerDataObject()
        {
        }

        public XtCodecManagerDataObject(DADataObject.IDAClip _clip)
        {
            Clip = _clip;
        }
    }
}
