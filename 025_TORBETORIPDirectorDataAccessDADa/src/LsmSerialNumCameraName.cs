/*
 * Plain settable holder for an ID, a single-character camera value, a name and an unsigned serial
 * number.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class LsmSerialNumCameraName : IDALsmSerialNumCameraName
    {

        #region IDALsmSerialNumCameraName Members

        public int ID { get; set; }
        public char Camera { get; set; }
        public string Name { get; set; }
        public uint LsmSerialNum { get; set; }

        #endregion


    }
}
