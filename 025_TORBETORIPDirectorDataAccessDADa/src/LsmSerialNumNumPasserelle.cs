/*
 * Adds a settable uint PasserelleMachineID to the members inherited from LsmSerialNumNum.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class LsmSerialNumNumPasserelle : LsmSerialNumNum, IDALsmSerialNumNumPasserelle
    {
        public uint PasserelleMachineID
        {
            get;
            set;
        }
    }
}
