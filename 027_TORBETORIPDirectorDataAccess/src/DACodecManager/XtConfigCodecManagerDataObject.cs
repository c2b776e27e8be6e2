namespace TORBETOR.IPDirector.DataAccess.DACodecManager
{
    /// <summary>
    /// An XT server's configuration handed to the codec manager (GetFromXtConfig), which reads its codec fields;
    /// the reference is kept, not a copy.
    /// </summary>
    internal class XtConfigCodecManagerDataObject : IDAXtConfigCodecManagerDataObject
    {
        public DADataObject.IDAXtServerConfigInfo XtConfigInfo { get; set; }

        public XtConfigCodecManagerDataObject()
        {
        }

        public XtConfigCodecManagerDataObject(DADataObject.IDAXtServerConfigInfo _xtConfigInfo)
        {
            XtConfigInfo = _xtConfigInfo;
        }
    }
}
