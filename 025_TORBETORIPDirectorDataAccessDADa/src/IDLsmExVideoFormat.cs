/*
 * Pairs an LSM identity with a video format byte. The constructor creates the identity through
 * DAFactory and sets the format to 0, so a new instance has both set.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal class IDLsmExVideoFormat : IDAIDLsmExVideoFormat
    {
        public IDLsmExVideoFormat ()
        {
            IDLSMEx = DAFactory.Instance.CreateIDAIDLSMEx ("IDLsmExVideoFormat.ctor");
            VideoFormat = 0;

        }
        public IDAIDLSMEx IDLSMEx { get; set; }
        public byte VideoFormat { get; set; }
    }
}
